/*
 * Two-tab popup for choosing sensors for a dashboard widget. The first tab shows the sensor
 * selector bound to SensorSelectorViewModel, and the second shows EditChannels bound to that view
 * model's EditChannelsViewModel. The constructor hands the widget to the view model, and the
 * popup's appearing and disappearing are forwarded to it. Where the tab scroll stops sets
 * IsSensorSelectorView.
 */
using System;
using System.Windows.Input;
using LightInject;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Dashboard;
using NordeTor.UI.Pages.DeploymentFiles;
using NordeTor.UI.Pages.Dashboard;
using NordeTor.UI.Pages.Dashboard.SensorSelector;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardSensorSelectorPopup : BasePopupPage
    {
        /// <summary>
        /// Resolved from the container on every read. The tabs and lifecycle calls share one
        /// instance only if the container registers it that way.
        /// </summary>
        public SensorSelectorViewModel ViewModel => Bootstrapper.Container.GetInstance<SensorSelectorViewModel>();
        
        private bool _isSensorSelectorView = true;
        public DashboardSensorSelectorPopup(IWidgetViewModel widgetViewModel)
        {
            InitializeComponent();

            NextCommand = new Utilities.Command(Next);
            BackCommand = new Utilities.Command(Back);
            TabsView.AddTab(new TabViewItem() { TabViewType = typeof(SensorSelectorView), TabViewViewmodel = ViewModel, MenuItem = new Models.MenuItem()}, false);
            TabsView.AddTab(new TabViewItem() { TabViewType = typeof(EditChannels), TabViewViewmodel = ViewModel.EditChannelsViewModel, MenuItem = new Models.MenuItem()}, true);
                        
            NextCommand = new Utilities.Command(Next);
            BackCommand = new Utilities.Command(Back);
            ViewModel.WidgetViewModel = widgetViewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs after the base class has applied the popup style and padding.
            ViewModel.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.OnDisappearing();
        }


        public bool IsSensorSelectorView
        {
            get
            {
                return _isSensorSelectorView;
            }

            set
            {
                _isSensorSelectorView = value;
                // Raises a change notification on every set, even when the value is unchanged.
                OnPropertyChanged();
            }
        }


        public ICommand NextCommand { get; private set; }
        public ICommand BackCommand { get; private set; }
        
        public System.Collections.Generic.List<TabViewItem> TabViewItem { get; set; }

        private void Next(object obj)
        {
        }

        private void Back(object obj)
        {
        }

        void CarouselViewCurrentItemChanged(System.Object sender, CurrentItemChangedEventArgs e)
        {
        }

        /// <summary>
        /// Ending on 1, the second tab (EditChannels), clears IsSensorSelectorView, and any other
        /// value, such as 0, sets it. The change is posted to the main thread so the notification
        /// is raised there.
        /// </summary>
        void TabsViewOnScrollEnded(object sender, int e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (e == 1)
                {
                    IsSensorSelectorView = false;
                }
                else
                {
                    IsSensorSelectorView = true;
                }
            });
        }
    }
}
