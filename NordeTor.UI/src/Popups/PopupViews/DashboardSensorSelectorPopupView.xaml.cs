/*
 * A popup view with two swipeable tabs: a sensor selector and a channel editor, both fed by the
 * sensor selector view model from the container. When a tab scroll ends, the tab index sets
 * IsSensorSelectorView so bindings can tell which page is showing.
 */
using System.Collections.Generic;
using LightInject;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels;
using NordeTor.UI.Pages.Dashboard.SensorSelector;
using NordeTor.UI.ViewModels.Dashboard;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.Popups.PopupViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardSensorSelectorPopupView : ContentView
    {
        /// <summary>
        /// Starts true because the sensor selector tab is added first and is shown at start.
        /// </summary>
        bool _isSensorSelectorView = true;
        public DashboardSensorSelectorPopupView()
        {
            InitializeComponent();

            // ViewModel calls the container on every read, so the binding context and both tabs
            // share one object only if the container returns the same instance.
            BindingContext = ViewModel;
            NextCommand = new Command(Next);
            BackCommand = new Command(Back);

            // The order of the AddTab calls sets the tab indexes: the sensor selector is index 0
            // and EditChannels is index 1, which TabsViewOnScrollEnded relies on.
            TabsView.AddTab(new TabViewItem
            {
                TabViewType = typeof(SensorSelectorView),
                TabViewViewmodel = ViewModel,
                MenuItem = new Models.MenuItem(),
            }, false);

            TabsView.AddTab(new TabViewItem
            {
                TabViewType = typeof(EditChannels),
                TabViewViewmodel = ViewModel.EditChannelsViewModel,
                MenuItem = new Models.MenuItem(),
            }, true);

           
            NextCommand = new Command(Next);
            BackCommand = new Command(Back);

        }




        #region EventBindings

        public bool IsSensorSelectorView
        {
            get => _isSensorSelectorView;
            set
            {
                _isSensorSelectorView = value;
                // The name string must match the property name, or bindings will not refresh.
                OnPropertyChanged("IsSensorSelectorView");
            }
        }

       

        #endregion



        #region Commands

        public SensorSelectorViewModel ViewModel => Bootstrapper.Container.GetInstance<SensorSelectorViewModel>();

        public System.Windows.Input.ICommand NextCommand
        {
            get;
            private set;
        }

        public System.Windows.Input.ICommand BackCommand
        {
            get; private set;
        }


        public List<TabViewItem> TabViewItem { get; set; }

        private void Next(object obj)
        {



        }

        private void Back(object obj)
        {

        }



        void CarouselViewCurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {

        }

        /// <summary>
        /// The value e is the tab index where scrolling stopped, and the update is posted to the
        /// main thread because it drives UI bindings. For example, 1 gives false, while 0 or any
        /// other index gives true.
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
                    IsSensorSelectorView = true;
            });
        }
    }

    #endregion
}
