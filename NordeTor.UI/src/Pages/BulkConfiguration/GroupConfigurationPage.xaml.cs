/*
 * Code behind for a page that shows one configuration group. The constructor keeps the group, and
 * when the binding context is set the page hands that group to the
 * GroupConfigurationSetupViewModel. Tapping a summary item that is a Configuration opens
 * EditConfigurationViewModel as a popup, passing a summary of that item's device and the same
 * group.
 */
using System;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.BulkConfiguration;
using LorraVex.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Pages.BulkConfiguration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupConfigurationPage : ContentPage
    {
        private readonly Models.BulkConfiguration.ConfigurationGroup _group;

        public GroupConfigurationPage(Models.BulkConfiguration.ConfigurationGroup group)
        {
            InitializeComponent();
            _group = group;
        }

        GroupConfigurationSetupViewModel ViewModel => BindingContext as GroupConfigurationSetupViewModel;

        /// <summary>
        /// Runs whenever the binding context changes, after the constructor has stored _group, and
        /// gives the group to the view model each time.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            ViewModel.Group = _group;
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }

        void SummaryItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Tapped items that are not a Configuration are ignored.
            if (!(e.Item is Models.BulkConfiguration.Configuration deviceConfiguration))
            {
                return;
            }

            var device = deviceConfiguration.Device as LorraVex.Devices.Device;

            var navigationService = BaseViewModel.NavigationService;
            // The summary passed on carries only the device's name and model number.
            var deviceSummary = new DeviceSummary
            {
                DeviceName = device.DeviceName,
                ModelNumber = device.ModelNumber
            };

            navigationService.NavigateToAsync<EditConfigurationViewModel>(new
            {
                DeviceSummary = deviceSummary,
                Group = _group
            }, DisplayType.Popup);
        }

    }
}
