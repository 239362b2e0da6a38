/*
 * Shows a popup listing events and channels, where a checkbox change or row tap toggles an item's
 * visibility through the viewer view model given as binding context. Both handlers pass the item
 * and its new state to EventAndChannelVisibilityChanged, and the list height is recalculated
 * whenever the binding context changes.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventsAndAxesPopup : BasePopupPage
    {
        public EventsAndAxesPopup(ViewModels.HoboFileViewer.HOBOFileViewerViewModel viewModel)
        {
            InitializeComponent();
            // Setting BindingContext runs OnBindingContextChanged, which sizes channelList, so it
            // must come after InitializeComponent creates the list.
            BindingContext = viewModel;
        }

        async void OKClicked(object sender, EventArgs e)
        {
            await HideCurrentDialog();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            CalculateListViewHeight();
        }

        void CheckboxCheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            var item = sender as CheckBox;

            if (!(item.BindingContext is Models.Chart.EventAndChannelInformation info)) return;

            // Stops when Visible already matches the checkbox, so a change that is already applied
            // is not sent again.
            if (info.Visible.Equals(item.IsChecked)) return;

            var isChecked = e.Value;

            (BindingContext as ViewModels.HoboFileViewer.HOBOFileViewerViewModel).EventAndChannelVisibilityChanged(info, isChecked);
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var tappedItem = e.Item as Models.Chart.EventAndChannelInformation;

            // A tap inverts the current visibility: Visible true becomes false.
            bool isChecked = !tappedItem.Visible;

            (BindingContext as ViewModels.HoboFileViewer.HOBOFileViewerViewModel).EventAndChannelVisibilityChanged(tappedItem, isChecked);
        }

        public void CalculateListViewHeight()
        {
            // Each channel gets 35 units, capped at 200: 3 channels give 105, and 6 or more give
            // 200.
            if (channelList.ItemsSource != null)
            {
                // Height based on the number of items as we don't want to expand to the expected height (200) for a single item.
                channelList.HeightRequest = Math.Min(200, (BindingContext as ViewModels.HoboFileViewer.HOBOFileViewerViewModel).HOBODataViewModel.ChannelDataSource.Count() * 35);
            }
        }
    }
}
