/*
 * Code-behind for a popup that lists events and channels with visibility checkboxes and passes
 * every visibility change to the HOBOFileViewerViewModel in its BindingContext. Checking a box and
 * tapping a row both end in EventAndChannelVisibilityChanged. The OK button closes the popup
 * through the navigation service. The list height is recomputed each time the binding context
 * changes.
 */
using System;
using System.Linq;
using LightInject;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.HoboFileViewer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.PopupViews
{
    public partial class EventsAndAxesPopupView : ContentView
    {
        public bool IsSyncFusionSupported { get; set; } = true;

        public EventsAndAxesPopupView()
        {
            InitializeComponent();
        }
        void OKClicked(object sender, EventArgs e)
        {
            var navigationService = Bootstrapper.Container.GetInstance<INavigationService>();
            navigationService.NavigateBack();
        }
        //Overridden Methods
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            CalculateListViewHeight();
        }

        void CheckboxCheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            var checkbox = sender as CheckBox;

            var channelInfo = checkbox.BindingContext as EventAndChannelInformation;
            if (channelInfo == null)
                return;
            // Skips the call when the model already matches the checkbox, so only a real change is
            // forwarded.
            if (channelInfo.Visible.Equals(checkbox.IsChecked))
                return;
            var status = e.Value;

            (BindingContext as HOBOFileViewerViewModel).EventAndChannelVisibilityChanged(channelInfo, status);
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var item = e.Item as EventAndChannelInformation;
            var status = !item.Visible;
            (BindingContext as HOBOFileViewerViewModel).EventAndChannelVisibilityChanged(item, status);
        }

        /// <summary>
        /// Gives each channel 35 units of height, capped at 200: 4 channels give 140, while 6
        /// channels would give 210 and are clipped to 200.
        /// </summary>
        public void CalculateListViewHeight()
        {
            if (channelList.ItemsSource != null)
                channelList.HeightRequest = Math.Min(200, (BindingContext as HOBOFileViewerViewModel).HOBODataViewModel.ChannelDataSource.Count() * 35);
        }
    }
}
