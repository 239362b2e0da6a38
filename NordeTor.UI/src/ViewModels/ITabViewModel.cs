/*
 * Lets a tabbed view model react when the selected page index changes.
 */
namespace NordeTor.UI.ViewModels
{
    public interface ITabViewModel
    {
        void OnPagechanged(int selectedPageIndex);
    }
}
