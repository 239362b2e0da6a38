using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LightInject;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using NordeTor.BL.Helpers;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.Pages.Dashboard.SensorSelector
{
    /// <summary>
    /// The sensor selector content view.
    /// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SensorSelectorView : ContentView, ITelnotroTabView
    {
        public static BindableProperty NextCommandProperty = BindableProperty.Create(
                                                                "NextCommand",
                                                                typeof(ICommand),
                                                                typeof(SensorSelectorView),
                                                                null,
                                                                BindingMode.OneWay);

        public NordeTor.UI.ViewModels.Dashboard.SensorSelectorViewModel ViewModel
        {
            // Resolved from the container on every access rather than held by the view. Every
            // handler here goes through this property.
            get => Bootstrapper.Container.GetInstance<NordeTor.UI.ViewModels.Dashboard.SensorSelectorViewModel>();
        }

        /// <summary>
        /// Gets or sets the next command.
        /// </summary>
        /// <value>The next command.</value>
        public ICommand NextCommand 
        { 
            get => (ICommand)GetValue(NextCommandProperty); 
            set => SetValue(NextCommandProperty, value); 
        }

        /// <summary>
        /// Constructor of the sensor selector content view.
        /// </summary>
        public SensorSelectorView()
        {
            // Named elements such as pulseLoader and BottomButtonsContainer are only set after
            // this call, and OnSizeAllocated depends on them.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the parent tab view.
        /// </summary>
        /// <value>The parent tab view.</value>
        public NordeTor.UI.Controls.Components.TelnotroTabView ParentTabView { get; set; }

        /// <summary>
        /// Called when the size is allocated.
        /// </summary>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Width and Height sometimes goes below 0 when going from landscape to portrait. 
            // If this happens, these values become very very small, which can cause issues when setting the width and height of pulseLoader. So return.
            if (width < 0 || height < 0) return;

            // A square size is not portrait, so it takes the landscape branch.
            if (IsPortrait(width, height))
            {
                // Example: a height of 600 gives a 300 by 300 circle.
                pulseLoader.LoadingCircleHeightRequest = height / 2; // Equal width and height make it a perfect circle. The value is reduced because the circle also displays a loading message below it.
                pulseLoader.LoadingCircleWidthRequest = height / 2;
            }
            else
            {
                // Example: width 800 with a 60-high button row gives a circle of 340. The button
                // row's own height is subtracted, so a taller row shrinks the circle.
                var circleRadius = (width / 2) - BottomButtonsContainer.Height; // Reduce the height of the buttons from this value. This will make sure the circle does not get hidden behind buttons.
                pulseLoader.LoadingCircleHeightRequest = circleRadius;
                pulseLoader.LoadingCircleWidthRequest = circleRadius;
                pulseLoader.VerticalOptions = LayoutOptions.CenterAndExpand; // This fixes the issue where the circle goes below the buttons when coming back from portrait mode.
            }
        }

        /// <summary>
        /// Check if the phone is in portrait mode.
        /// </summary>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        bool IsPortrait(double width, double height)
        {
            return height > width;
        }

        /// <summary>
        /// Called when the Search bar text changes.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void SearchBarTextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.SearchTextChanged(e.NewTextValue);
        }

        /// <summary>
        /// Called when the the order by entry is focused.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OrderByEntryFocused(object sender, FocusEventArgs e)
        {
            ViewModel.OrderByTappedCommand.Execute(null);
        }

        /// <summary>
        /// Called when the the order by entry is focused.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OrderbyTextFocused(object sender, EventArgs e)
        {
            // This handler and the focus handler above run the same sort command.
            ViewModel.OrderByTappedCommand.Execute(null);
        }

        /// <summary>
        /// Called when the the filter entry is focused.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void FiltersEntryFocused(object sender, EventArgs e)
        {
            ViewModel.OnFilterTappedCommand.Execute(null);
        }

        void SearchBar_Focused(object sender, FocusEventArgs e)
        {

        }

        void SearchBar_Unfocused(object sender, FocusEventArgs e)
        {
            
        }

        /// <summary>
        /// Called when the next button is clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private async void NextClicked(object sender, EventArgs e)
        {
            ApplicationLogger._LogInfo(this, "Next Clicked", "NextClicked");

            // Discovery is stopped before the channels are loaded. It stays stopped even when no
            // chart data results and the jump is skipped, since nothing here restarts it.
            ViewModel.StopLoggerDiscovery();
            ViewModel.LoadEditChanneles();

            // Without chart data the view stays on this tab and gives no feedback.
            if (ViewModel.EditChannelsViewModel.ChartDataSource != null && ViewModel.EditChannelsViewModel.ChartDataSource.Count > 0)
            {
                ApplicationLogger._LogInfo(this, "IsSensorSelectorView = false", "NextClicked");
                ApplicationLogger._LogInfo(this, "Jumping to Tab 1", "NextClicked");

                // A 200 ms wait runs before the jump, and only on iOS.
                if (Device.RuntimePlatform.Equals("iOS"))
                {
                    await Task.Delay(200);
                }

                // ParentTabView must be set by the owner before Next is clicked. Tab 1 is the
                // channel editing tab.
                await ParentTabView.JumpToTab(1, true);
            }
        }
    }
}
