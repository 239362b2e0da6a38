namespace NordeTor.UI.Pages.DeploymentFiles
{
    /// <summary>
    /// A page that decides itself whether the hardware back button leaves it, also while a popup
    /// is open over it.
    /// </summary>
    public interface IBackButtonNavigationAwarePage
    {
        bool ShouldNaivgateBack();
    }
}
