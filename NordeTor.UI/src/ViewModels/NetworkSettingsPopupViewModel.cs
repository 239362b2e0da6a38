/*
 * Tracks one gateway network run at a time through _dialogId, which the start message sets and the
 * progress handler reads. While the run is in progress, each progress message updates the dialog
 * under that id. A complete or error status clears the id, then hides the dialog and either
 * announces the success or shows the outcome. Progress that comes before any start message, or
 * after a run has ended, is ignored because the id is empty. Takedown removes both subscriptions
 * made in the constructor.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Common;
using LorraVex.Devices.Configuration;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using Status = LorraVex.Devices.Configuration.ConfigurationProgressStatus;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// Follows a gateway's Ethernet or Wi-Fi setup or network test. The network settings view
    /// models open a progress dialog and announce it (GatewayNetworkSettingConfigurationStarted);
    /// this one updates that dialog from the gateway's progress, closes it when the run ends,
    /// announces a success (GatewayNetworkConfigurationSuccess) and shows the outcome
    /// (Title, ConfigurationValue) in the network settings popup.
    /// </summary>
    public class NetworkSettingsPopupViewModel : BaseViewModel
    {
        /// <summary>
        /// Guid.Empty is the idle value; it is reset before FinishAsync runs, so later statuses of
        /// the same run return early.
        /// </summary>
        private Guid _dialogId = Guid.Empty;
        private string _title;
        private string _configurationValue;

        public NetworkSettingsPopupViewModel()
        {
            Title = AppResources.TitleGateway;
            // Save and Cancel run the same HideDialog, so the popup behaves alike whichever is
            // tapped.
            SaveCommand = new AsyncCommand(HideDialog);
            CancelCommand = new AsyncCommand(HideDialog);
            GalraLio.AppMessenger.Subscribe<GatewayNetworkSettingConfigurationStarted>(OnConfigurationStarted);
            Messenger.Current.Subscribe<ConfigurationProgressStatus>(OnConfigurationProgress);
        }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public string ConfigurationValue { get => _configurationValue; set => SetProperty(ref _configurationValue, value); }

        public ICommand SaveCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        private void OnConfigurationStarted(GatewayNetworkSettingConfigurationStarted message)
        {
            _dialogId = message.DialogId;
        }

        private void OnConfigurationProgress(ConfigurationProgressStatus status)
        {
            // Only network setups and tests that a dialog was opened for are followed.
            if ((!status.IsNetworkConfiguration && !status.IsNetworkTest) || _dialogId == Guid.Empty)
                return;

            // A gateway network status other than NONE wins; with NONE and a configure state of
            // CONFIGURE_COMPLETE, the name CONFIGURE_COMPLETE is shown.
            ConfigurationValue = status.GatewayNetworkStatus == Status.GATEWAY_NETWORK_CONFIGURATION_STATUS.NONE
                ? status.ConfigureState.ToString()
                : status.GatewayNetworkStatus.ToString();

            if (status.ProgressState == Status.PROGRESS_STATE.IN_PROGRESS)
            {
                // Reusing the stored id points the update at the dialog announced by the start
                // message, with ConfigurationValue as its description.
                GalraLio.AppMessenger.Publish(new DialogStateChangedMessage
                {
                    Message = Title,
                    Description = ConfigurationValue,
                    IsInderminate = true,
                    ID = _dialogId
                });
                return;
            }

            // Progress states other than these refresh ConfigurationValue only and leave the
            // dialog open.
            if (status.ProgressState != Status.PROGRESS_STATE.COMPLETE && status.ProgressState != Status.PROGRESS_STATE.ERROR)
                return;

            _dialogId = Guid.Empty;
            // COMPLETE alone is not enough: COMPLETE with a configure state outside these three is
            // reported through a message, the same way an ERROR is.
            var succeeded = status.ProgressState == Status.PROGRESS_STATE.COMPLETE
                && (status.ConfigureState == Status.CONFIGURE_STATUS.CONFIGURE_COMPLETE
                    || status.ConfigureState == Status.CONFIGURE_STATUS.TEST_COMPLETE
                    || status.ConfigureState == Status.CONFIGURE_STATUS.NETWORK_TEST_COMPLETE);
            // The handler is synchronous, so the hide and the outcome run as a task nobody awaits.
            _ = FinishAsync(succeeded);
        }

        private async Task FinishAsync(bool succeeded)
        {
            // Hiding comes first, so the success message or the outcome popup follows the dialog's
            // close.
            await DialogService.Hide();
            if (succeeded)
            {
                GalraLio.AppMessenger.Publish(new GatewayNetworkConfigurationSuccess());
                return;
            }
            await DialogService.ShowMessage(Title, ConfigurationValue, string.Empty, AppResources.ButtonNameOk);
        }

        public override void Takedown()
        {
            GalraLio.AppMessenger.Unsubscribe<GatewayNetworkSettingConfigurationStarted>(OnConfigurationStarted);
            Messenger.Current.Unsubscribe<ConfigurationProgressStatus>(OnConfigurationProgress);
            base.Takedown();
        }
    }
}
