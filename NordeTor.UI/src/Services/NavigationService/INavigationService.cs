using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NordeTor.UI.Services.NavigationService
{
    /// <summary>How a navigation target is shown: pushed as a page or shown as a popup.</summary>
    public enum DisplayType
    {
        Page,
        Popup
    }

    /// <summary>
    /// View-model-first navigation: pages and popups are mapped to a view model type or a key, and
    /// the service creates the page, gives it its view model and shows it.
    /// </summary>
    public interface INavigationService
    {
        INavigationService ConfigureMapping(Type viewModelType, Type pageType);
        INavigationService ConfigureMapping(string key, Type pageType);
        INavigationService InitializeNavigation(IEnumerable<INavigationPage> navigationPages);
        Page GetMainPage();
        void JumpToSection(int index);
        Task<bool> NavigateToAsync<TViewModel>(object parameter = null, DisplayType displayType = DisplayType.Page);
        Task<bool> NavigateToAsync(string key, DisplayType displayType, object bindingContext);
        Task NavigateBack();
        Task HideDialog();
    }

    /// <summary>One top-level section of the app: its page and view model types, title and icon.</summary>
    public interface INavigationPage
    {
        string Title { get; set; }
        Type Page { get; set; }
        Type ViewModel { get; set; }
        FontImageSource Icon { get; set; }
        bool IsSelected { get; set; }
    }

    /// <summary>A page marked with this is built anew on every visit instead of being kept.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DisableCacheAttribute : Attribute
    {
    }
}
