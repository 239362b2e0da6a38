namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// View model of the desktop menu pane; the pane binds its own menu items, so this holds only
    /// what every view model has.
    /// </summary>
    public class MasterViewModel : BaseViewModel
    {
    }
}
