/*
 * Edits a gateway's Wi-Fi network name and password. SaveTapped rejects an empty SSID and then
 * writes both values to the device properties. A CLIPX gateway is sent the settings at once
 * through RunWithProgressDialog, which reloads the fields afterwards; other gateways go through
 * the base save. The connection test uses the same helper without the reload. The helper passes
 * one cancellation source to both the dialog's tap callback and the gateway operation, and it
 * handles a cancellation apart from other failures.
 */
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using LightInject;
using LorraVex.Devices;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NordeTor.UI.ViewModels.ConfigViewModels
{
    /// <summary>
    /// The Wi-Fi network (SSID and password) of a gateway. A CLIPX gateway takes the settings at
    /// once, behind a cancellable progress dialog, and can test its connection afterwards; other
    /// gateways keep them in the pending configuration like any other setting.
    /// </summary>
    public class WiFiConfigViewModel : InfoConfigViewCellViewModel
    {
        private string ssid;
        private string password;
        private bool isTestConnectionCommandVisible;

        public string SSID { get => ssid; set => SetProperty(ref ssid, value); }

        public string Password { get => password; set => SetProperty(ref password, value); }

        public bool IsTestConnectionCommandVisible
        {
            get => isTestConnectionCommandVisible;
            set => SetProperty(ref isTestConnectionCommandVisible, value);
        }

        /// <summary>The gateway's current network, offered to undo the edits.</summary>
        public string CurrentNetworkText => DeviceService.GetProperty("SSID")?.GetPropertyValue()?.AsString;

        /// <summary>
        /// Reloads the fields from the gateway, discarding what the user typed.
        /// </summary>
        public ICommand CurrentNetworkCommand { get; set; }

        public ICommand TestConnectionCommand { get; set; }

        public WiFiConfigViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            // The network settings view model follows the progress dialogs opened here.
            Bootstrapper.Container.GetInstance<NetworkSettingsPopupViewModel>();
            // Routes Save through this class's SaveTapped override.
            SaveCommand = new AsyncCommand(SaveTapped);
            // UpdateValues called without a message always reloads from the gateway.
            CurrentNetworkCommand = new AsyncCommand(() => { UpdateValues(); return Task.CompletedTask; });
            TestConnectionCommand = new AsyncCommand(TestWifiConnection);
            // Worked out once here, so a later change of device or network type does not update
            // it.
            IsTestConnectionCommandVisible = ShouldShowTestConnection();
            UpdateValues();
        }

        /// <summary>
        /// True only for a CLIPX device on a Wi-Fi network.
        /// </summary>
        public bool ShouldShowTestConnection()
        {
            return DeviceService.ConnectedDevice.DeviceType == DeviceType.CLIPX && DeviceService.ConnectedDevice.NetworkType == GATEWAY_NETWORK_TYPE.WIFI;
        }

        /// <summary>
        /// A message naming a single changed key is skipped so that a change to another setting
        /// does not wipe the text being typed.
        /// </summary>
        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            try
            {
                // A message naming a single changed key leaves what the user is typing alone.
                if ((message != null) && !string.IsNullOrEmpty(message.KeyChanged))
                    return;

                // Any exception while reading, such as a missing property, is logged rather than
                // thrown; fields set before it keep their new values.
                base.UpdateValues(message);
                SSID = DeviceService.GetProperty("SSID").GetPropertyValue().AsString;
                Password = DeviceService.GetProperty("WIFIPassword").GetPropertyValue().AsString;
                ConfigurationValue = SSID;
                // CurrentNetworkText is computed, so its change has to be raised by hand.
                OnPropertyChanged(nameof(CurrentNetworkText));
            }
            catch (Exception ex)
            {
                ApplicationLogger._LogError(this, ex.Message);
            }
        }

        protected override async Task SaveTapped()
        {
            // A null or empty SSID shows a message and writes nothing.
            if (string.IsNullOrEmpty(SSID))
            {
                await DialogService.ShowMessage(AppResources.TitleInvalidData, "SSID", "", AppResources.ButtonOK);
                return;
            }

            // Both values are written before the branch, so either save path carries them.
            DeviceService.SetProperty("SSID", new PropertyValue(SSID));
            // A null password is written as an empty string.
            DeviceService.SetProperty("WIFIPassword", new PropertyValue(Password ?? string.Empty));

            // reload is true so that, after the gateway accepts the settings, the fields show what
            // it now holds.
            if (DeviceService.ConnectedDevice.DeviceType == DeviceType.CLIPX)
                await RunWithProgressDialog(AppResources.LabelSavingWifiConfiguration, AppResources.MessageAbortingWifiConfiguration,
                    token => ConfigureGatewayOperation.Instance.SetWifiConfigForCxGateway(DeviceService.ConnectedDevice, token), true);
            else
                await base.SaveTapped();
        }

        /// <summary>
        /// No reload, because a test does not change the settings.
        /// </summary>
        private Task TestWifiConnection()
        {
            return RunWithProgressDialog(AppResources.LabelTestingWifiConnection, AppResources.MessageAbortingWifiTestConnection,
                token => ConfigureGatewayOperation.Instance.ExecuteNetworkTestCommandForWifi(DeviceService.ConnectedDevice, token), false);
        }

        /// <summary>
        /// Opens a progress dialog that cancels the gateway operation when tapped, announces it
        /// and runs the operation; the network settings view model closes the dialog at its end.
        /// </summary>
        private async Task RunWithProgressDialog(string message, string abortingMessage, Func<CancellationToken, Task> operation, bool reload)
        {
            // Shared by the tap callback and the operation, so a tap cancels the running gateway
            // call.
            var cancellationTokenSource = new CancellationTokenSource();
            // Empty until ShowInderminate returns; the callback captures the variable, so a later
            // tap publishes the real dialog id.
            Guid dialogId = Guid.Empty;
            try
            {
                dialogId = await DialogService.ShowInderminate(string.Empty, message, AppResources.MessageTapToCancel, () =>
                {
                    // Repeated taps publish the aborting text and cancel only once.
                    if (!cancellationTokenSource.IsCancellationRequested)
                    {
                        GalraLio.AppMessenger.Publish(new DialogStateChangedMessage
                        {
                            Message = abortingMessage,
                            Description = "",
                            IsInderminate = true,
                            ID = dialogId
                        });
                        cancellationTokenSource.Cancel();
                    }
                });
                // Tells the network settings view model which dialog it has to close.
                GalraLio.AppMessenger.Publish(new GatewayNetworkSettingConfigurationStarted(dialogId));
                await operation(cancellationTokenSource.Token);
                // Reached only if the operation finished without an exception.
                if (reload)
                    UpdateValues();
            }
            catch (OperationCanceledException ex)
            {
                // A cancellation only hides the dialog; no error message is shown.
                ApplicationLogger._LogError(this, ex.Message);
                await DialogService.Hide();
            }
            catch (Exception ex)
            {
                // Any other failure hides the dialog and then reports a Wi-Fi configuration error.
                ApplicationLogger._LogError(this, ex.Message);
                await DialogService.Hide();
                await DialogService.ShowMessage(AppResources.TitleGateway, AppResources.LabelWifiConfigurationError, string.Empty, AppResources.ButtonNameOk);
            }
        }
    }
}
