using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LightInject;
using NordeTor.UI.Behaviors;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace NordeTor.UI.Services.NavigationService
{
    /// <summary>
    /// Tabbed navigation: the first section is the tabbed container page, the others are its tabs,
    /// all inside one NavigationPage onto which pages are pushed. View models come from the
    /// container, so a view model registered with one lifetime keeps its state between visits.
    /// </summary>
    public class NavigationService : INavigationService
    {
        private readonly Dictionary<Type, Type> _viewModelMappings = new Dictionary<Type, Type>();
        private readonly Dictionary<string, Type> _keyMappings = new Dictionary<string, Type>();
        private TabbedPage _tabbedPage;

        protected Page MainPage { get; set; }

        public INavigationService ConfigureMapping(Type viewModelType, Type pageType)
        {
            _viewModelMappings[viewModelType] = pageType;
            return this;
        }

        public INavigationService ConfigureMapping(string key, Type pageType)
        {
            _keyMappings[key] = pageType;
            return this;
        }

        public virtual INavigationService InitializeNavigation(IEnumerable<INavigationPage> navigationPages)
        {
            var sections = navigationPages.ToList();
            _tabbedPage = (TabbedPage)Activator.CreateInstance(sections[0].Page);
            _tabbedPage.BindingContext = GetViewModelInstance(sections[0].ViewModel);

            foreach (var section in sections.Skip(1))
            {
                var page = (Page)Activator.CreateInstance(section.Page);
                page.BindingContext = GetViewModelInstance(section.ViewModel);
                page.Behaviors.Add(new PageLifeCycleAwareBehavior());
                page.Title = section.Title;
                // Each tab has its own navigation bar, which shows the page's title view and toolbar
                // items; the bar of the navigation page around the tabs is hidden by the tabbed page.
                _tabbedPage.Children.Add(new NavigationPage(page) { Title = section.Title, IconImageSource = section.Icon });
            }

            _tabbedPage.CurrentPageChanged += OnCurrentTabChanged;
            MainPage = new NavigationPage(_tabbedPage);
            return this;
        }

        private void OnCurrentTabChanged(object sender, EventArgs e)
        {
            (_tabbedPage.BindingContext as ITabViewModel)?.OnPagechanged(_tabbedPage.Children.IndexOf(_tabbedPage.CurrentPage));
        }

        public Page GetMainPage()
        {
            return MainPage;
        }

        public virtual void JumpToSection(int index)
        {
            _tabbedPage.CurrentPage = _tabbedPage.Children[index];
        }

        protected object GetViewModelInstance(Type viewModelType)
        {
            return Bootstrapper.Container.GetInstance(viewModelType);
        }

        public async Task<bool> NavigateToAsync<TViewModel>(object parameter = null, DisplayType displayType = DisplayType.Page)
        {
            if (!_viewModelMappings.TryGetValue(typeof(TViewModel), out var pageType))
            {
                return false;
            }
            var viewModel = GetViewModelInstance(typeof(TViewModel));
            var page = CreatePage(pageType, parameter);
            page.BindingContext = viewModel;
            await ShowAsync(page, displayType);
            if (viewModel is IViewModel navigationViewModel)
            {
                await navigationViewModel.InitializeAsync();
            }
            return true;
        }

        public async Task<bool> NavigateToAsync(string key, DisplayType displayType, object bindingContext)
        {
            if (!_keyMappings.TryGetValue(key, out var pageType))
            {
                return false;
            }
            var page = CreatePage(pageType, bindingContext);
            if (bindingContext != null)
            {
                page.BindingContext = bindingContext;
            }
            await ShowAsync(page, displayType);
            return true;
        }

        /// <summary>
        /// Uses a constructor that takes the argument when the page has one, else the parameterless
        /// one.
        /// </summary>
        private static Page CreatePage(Type pageType, object argument)
        {
            if (argument != null && pageType.GetConstructor(new[] { argument.GetType() }) != null)
            {
                return (Page)Activator.CreateInstance(pageType, argument);
            }
            return (Page)Activator.CreateInstance(pageType);
        }

        private async Task ShowAsync(Page page, DisplayType displayType)
        {
            if (displayType == DisplayType.Popup)
            {
                await MainPage.Navigation.PushPopupAsync((PopupPage)page);
            }
            else
            {
                page.Behaviors.Add(new PageLifeCycleAwareBehavior());
                await MainPage.Navigation.PushAsync(page);
            }
        }

        /// <summary>Closes the top popup if one is open, else goes back one page.</summary>
        public async Task NavigateBack()
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await MainPage.Navigation.PopPopupAsync();
            }
            else if (MainPage.Navigation.NavigationStack.Count > 1)
            {
                await MainPage.Navigation.PopAsync();
            }
        }

        /// <summary>Closes the dialog on top (shown through the dialog service).</summary>
        public Task HideDialog()
        {
            return Bootstrapper.Container.GetInstance<DialogService.IDialogService>().Hide();
        }
    }
}
