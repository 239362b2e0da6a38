/*
 * Builds a side menu from the navigation service's page list and switches sections when an entry
 * is tapped. The constructor binds the page to itself, resolves the navigation service, subscribes
 * to theme messages and fills MenuItems through Init. A tap marks one entry selected and clears
 * the rest. It then asks the navigation service and the main view model to move to that entry's
 * index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using HOBOconnect.ViewModels;
using LightInject;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace HOBOconnect.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DesktopMainPageMaster : ContentPage
    {
        private readonly IList<NavigationTabPage> _pages;
        public ListView ListView { get; private set; }
        private readonly INavigationService _navigationService;

        private ObservableCollection<INavigationPage> menuItems;

        public DesktopMainPageMaster()
        {
            InitializeComponent();

            BindingContext = this;

            _navigationService = Bootstrapper.Container.GetInstance<INavigationService>();

            GalraLio.AppMessenger.Subscribe<LoadThemeMessage>(OnThemeChanged);

            Init();
        }

        public void Init()
        {
            // Needs the resolved service to be a MasterDetailNavigationService; otherwise the as
            // cast gives null and reading NavigationPages throws.
            var iList = (_navigationService as MasterDetailNavigationService).NavigationPages;
            var res = new ObservableCollection<INavigationPage>();
            foreach (var item in iList)
            {
                res.Add(item);
            }

            // Assigning through the property rather than the field raises the change notification
            // that refreshes bindings to MenuItems.
            MenuItems = res;
        }

        public ObservableCollection<INavigationPage> MenuItems
        {
            get => menuItems;
            private set
            {
                menuItems = value;
                OnPropertyChanged(nameof(MenuItems));
            }
        }

        private void OnThemeChanged(LoadThemeMessage obj)
        {
            foreach (var menuItem in MenuItems)
            {
                if (menuItem.IsSelected)
                    menuItem.IsSelected = true;
                else
                    menuItem.IsSelected = false;
            }
        }

        private void TapGestureRecognizerTapped(object sender, EventArgs e)
        {
            if (!((sender as StackLayout).BindingContext is INavigationPage item))
                return;

            var newItemIndex = MenuItems.IndexOf(item);

            // Tapping the entry that is already selected returns here, so navigation is not
            // repeated; if no entry is selected, navigation goes ahead.
            var lastSelectedPage = MenuItems.FirstOrDefault(c => c.IsSelected);

            if (lastSelectedPage != null)
            {
                var currentIndex = MenuItems.IndexOf(lastSelectedPage);
                if (currentIndex == newItemIndex)
                    return;
            }

            item.IsSelected = true;
            foreach (var navigationPage in MenuItems)
            {
                if (item.Equals(navigationPage))
                    continue;

                navigationPage.IsSelected = false;
            }

            var mainVM = Bootstrapper.Container.GetInstance<MainViewModel>();

            var navigationService = Bootstrapper.Container.GetInstance<INavigationService>();
            // For entries A, B, C with B selected, tapping C gives index 2: C is selected, A and B
            // are cleared, then section 2 is shown and the view model is told of page 2.
            navigationService.JumpToSection(newItemIndex);

            mainVM.OnPagechanged(newItemIndex);
        }
    }
}
