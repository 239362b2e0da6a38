namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>
    /// Registered by the app with the other view models; no page binds it yet, so it holds only
    /// what every view model has.
    /// </summary>
    public class LiveDataViewModel : BaseViewModel
    {
    }
}
