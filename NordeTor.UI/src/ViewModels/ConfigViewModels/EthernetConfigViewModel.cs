/*
 * Lets the user view and edit the connected device's Ethernet settings: the DHCP flag, IP address,
 * subnet mask, router and three DNS entries, with the MAC address shown read-only. The constructor
 * looks up the device's property entries through DeviceService, wires the save and test commands,
 * then calls UpdateValues, which copies each property value into a bindable property and builds
 * the summary text shown in ConfigurationValue. SaveTapped runs Validate and writes the values
 * back with DeviceService.SetProperty. CLIPX devices then run a cancellable gateway save behind an
 * indeterminate dialog; other devices use the base save. The connection test uses the same
 * dialog-and-token pattern.
 */
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using LightInject;
using LorraVex.Devices;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace NordeTor.UI.ViewModels.ConfigViewModels
{
    public class EthernetConfigViewModel : InfoConfigViewCellViewModel
    {
        #region Properties

        /// <summary>
        /// Set to true only while SaveEthernetSettingsForCxGateway runs, and reset in its finally
        /// block whether the save succeeds, is cancelled or fails.
        /// </summary>
        private bool _isSaveOperation = false;
        private bool isDHCP;
        private string macAddress;
        private string ipAddress;
        private string subnetMask;
        private string router;

        /// <summary>
        /// The three DNS entries are optional: Validate accepts an empty string and checks the
        /// format only when text is present.
        /// </summary>
        private string dnsMask1;
        private string dnsMask2;
        private string dnsMask3;
        private bool isTestConnectionCommandVisible;

        public bool IsDHCP
        {
            get { return isDHCP; }
            set
            {
                SetProperty(ref isDHCP, value);
            }
        }

        public string MACAddress
        {
            get { return macAddress; }
            set
            {
                SetProperty(ref macAddress, value);
            }
        }

        public string IPAddress
        {
            get { return ipAddress; }
            set
            {
                SetProperty(ref ipAddress, value);
            }
        }

        public string SubnetMask
        {
            get { return subnetMask; }
            set
            {
                SetProperty(ref subnetMask, value);
            }
        }
        public string Router
        {
            get { return router; }
            set
            {
                SetProperty(ref router, value);
            }
        }

        public string DNSMask1
        {
            get { return dnsMask1; }
            set
            {
                SetProperty(ref dnsMask1, value);
            }
        }

        public string DNSMask2
        {
            get { return dnsMask2; }
            set
            {
                SetProperty(ref dnsMask2, value);
            }
        }

        public string DNSMask3
        {
            get { return dnsMask3; }
            set
            {
                SetProperty(ref dnsMask3, value);
            }
        }

        /// <summary>
        /// Assigned once in the constructor, so it keeps that value even if the connected device's
        /// type or network type changes later; ShouldShowTestConnection evaluates the same
        /// condition on each call.
        /// </summary>
        public bool IsTestConnectionCommandVisible
        {
            get { return isTestConnectionCommandVisible; }
            set
            {
                SetProperty(ref isTestConnectionCommandVisible, value);
            }
        }

        public System.Windows.Input.ICommand TestEthernetConnectionCommand { get; set; }
        #endregion

        #region Properties' fields

        /// <summary>
        /// Entries from DeviceService.GetProperty, fetched again on every UpdateValues so reads use
        /// the entries the service currently returns.
        /// </summary>
        private PropertyEntry isDHCPEnabledProperty;
        private PropertyEntry IPAddressProperty;
        private PropertyEntry routerAddressProperty;
        private PropertyEntry macAddressProperty;
        private PropertyEntry dnsMask1Property;
        private PropertyEntry dnsMask2Property;
        private PropertyEntry dnsMask3Property;
        private PropertyEntry subnetMaskProperty;

        #endregion

        #region Init
        /// <summary>
        /// The property entries must be looked up before UpdateValues reads them, which is why the
        /// lookups come first and UpdateValues is the last step.
        /// </summary>
        public EthernetConfigViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {

            IPAddressProperty = DeviceService.GetProperty("IPAddress");
            routerAddressProperty = DeviceService.GetProperty("RouterAddress");
            macAddressProperty = DeviceService.GetProperty("MACAddress");
            isDHCPEnabledProperty = DeviceService.GetProperty("DHCPEnabled");
            subnetMaskProperty = DeviceService.GetProperty("SubnetMask");
            dnsMask1Property = DeviceService.GetProperty("DNSMask1");
            dnsMask2Property = DeviceService.GetProperty("DNSMask2");
            dnsMask3Property = DeviceService.GetProperty("DNSMask3");


            // The network settings view model follows the progress dialogs opened here.
            Bootstrapper.Container.GetInstance<NetworkSettingsPopupViewModel>();
            // SaveCommand is replaced so that saving runs this class's SaveTapped override through
            // an AsyncCommand.
            SaveCommand = new AsyncCommand(SaveTapped);
            TestEthernetConnectionCommand = new AsyncCommand(HandleTestEthernetConnectionCommand);
            IsTestConnectionCommandVisible = DeviceService.ConnectedDevice.DeviceType == DeviceType.CLIPX && DeviceService.ConnectedDevice.NetworkType == GATEWAY_NETWORK_TYPE.ETHERNET;
            // Called with no message, so the KeyChanged early return is skipped and every value is
            // loaded.
            UpdateValues();
            #endregion

        }

        /// <summary>
        /// Uses the same test as the constructor's visibility flag, but reads the connected device
        /// at call time.
        /// </summary>
        public bool ShouldShowTestConnection()
        {
            return DeviceService.ConnectedDevice.DeviceType == DeviceType.CLIPX && DeviceService.ConnectedDevice.NetworkType == GATEWAY_NETWORK_TYPE.ETHERNET;
        }

        private async Task HandleTestEthernetConnectionCommand()
        {
            await TestEthernetConnection();
        }
        /// <summary>
        /// A message naming a single changed key is ignored; only a null message or one with an
        /// empty KeyChanged triggers a full reload. For example, KeyChanged "IPAddress" returns at
        /// once, while KeyChanged "" reloads everything.
        /// </summary>
        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            try
            {
                if ((message != null) && !string.IsNullOrEmpty(message.KeyChanged))
                    return;

                // The base view model refreshes its own state before this class overwrites the
                // Ethernet-specific fields.
                base.UpdateValues(message);

                #region Properties' update

                IPAddressProperty = DeviceService.GetProperty("IPAddress");
                routerAddressProperty = DeviceService.GetProperty("RouterAddress");
                macAddressProperty = DeviceService.GetProperty("MACAddress");
                isDHCPEnabledProperty = DeviceService.GetProperty("DHCPEnabled");
                subnetMaskProperty = DeviceService.GetProperty("SubnetMask");
                dnsMask1Property = DeviceService.GetProperty("DNSMask1");
                dnsMask2Property = DeviceService.GetProperty("DNSMask2");
                dnsMask3Property = DeviceService.GetProperty("DNSMask3");
                #endregion

                #region Properties' value fetch
                // Any exception raised during the refresh is caught below and only logged.
                // Properties assigned before the failing line keep their new values, and the rest
                // keep their old ones.
                IsDHCP = isDHCPEnabledProperty.GetPropertyValue().AsBoolean;
                MACAddress = macAddressProperty.GetPropertyValue().AsString;
                IPAddress = IPAddressProperty.GetPropertyValue().AsString;
                SubnetMask = subnetMaskProperty.GetPropertyValue().AsString;
                Router = routerAddressProperty.GetPropertyValue().AsString;
                DNSMask1 = dnsMask1Property.GetPropertyValue().AsString;
                DNSMask2 = dnsMask2Property.GetPropertyValue().AsString;
                DNSMask3 = dnsMask3Property.GetPropertyValue().AsString;
                #endregion

                #region Edit Button Bottom
                // The summary is a single label when DHCP is on. Otherwise it is two lines of the
                // form "label: value", the IP address and then the router, separated by a newline.
                var addresses = "";
                if (IsDHCP)
                {
                    addresses = AppResources.LabelDHCPEnabled;
                }
                else
                {
                    addresses = AppResources.LabelIPAddress + ": " + IPAddress + "\n" + AppResources.LabelRouterAddress + ": " + Router;
                }
                ConfigurationValue = addresses;
                #endregion
                // Refreshes IsError and Error for the loaded values; the return value is not
                // needed here.
                Validate();
            }
            catch (Exception ex)
            {
                ApplicationLogger._LogError(this, ex.Message);
            }
        }


        /// <summary>
        /// Validate returns true when the data is invalid, so the first branch is the failure path:
        /// the first error message is shown and nothing is written.
        /// </summary>
        protected override async Task SaveTapped()
        {
            if (Validate())
            {
                await DialogService.ShowMessage(AppResources.TitleInvalidData, Error, "", AppResources.ButtonOK);
                return;
            }

            // All values except the MAC address are written through DeviceService before the
            // device-specific save, so they are already set when either the gateway save or the
            // base save runs.
            DeviceService.SetProperty("DHCPEnabled", new PropertyValue(IsDHCP));
            DeviceService.SetProperty("IPAddress", new PropertyValue(IPAddress));
            DeviceService.SetProperty("SubnetMask", new PropertyValue(SubnetMask));
            DeviceService.SetProperty("RouterAddress", new PropertyValue(Router));
            DeviceService.SetProperty("DNSMask1", new PropertyValue(DNSMask1));
            DeviceService.SetProperty("DNSMask2", new PropertyValue(DNSMask2));
            DeviceService.SetProperty("DNSMask3", new PropertyValue(DNSMask3));
            

            // CLIPX devices use the cancellable gateway save in this class; every other device
            // type falls back to the base save.
            if (DeviceService.ConnectedDevice.DeviceType == DeviceType.CLIPX)
            {
                await SaveEthernetSettingsForCxGateway();               
            }
            else
            {
                await base.SaveTapped();
            }
        }

        /// <summary>
        /// Returns true on error. Only the first failing field is reported, in the order IP, subnet
        /// mask, router, then DNS 1 to 3. With DHCP on, no field is checked and it returns false.
        /// The IP, mask and router are required; for example, a valid IP with an empty mask reports
        /// the subnet mask error.
        /// </summary>
        private bool Validate()
        {
            IsError = false;
            Error = "";

            if (!IsDHCP)
            {
                IPAddress result;
                // The type is fully qualified because, inside this class, the simple name
                // IPAddress in an expression refers to the string property. IPAddress.TryParse
                // accepts both IPv4 and IPv6 text.
                if (string.IsNullOrEmpty(IPAddress) || (IPAddress.Length > 0 && !System.Net.IPAddress.TryParse(IPAddress, out result)))
                {
                    IsError = true;
                    // Each message is the field's label followed by the shared invalid-address
                    // text; the DNS messages add the entry number after the label.
                    Error = $"{ AppResources.LabelIPAddress} { AppResources.ErrorInvalidAddress}";
                }
                else if (string.IsNullOrEmpty(SubnetMask) || (SubnetMask.Length > 0 && !System.Net.IPAddress.TryParse(SubnetMask, out result)))
                {
                    IsError = true;
                    Error = $"{ AppResources.LabelSubnetMask} { AppResources.ErrorInvalidAddress}";
                }
                else if (string.IsNullOrEmpty(Router) || (Router.Length > 0 && !System.Net.IPAddress.TryParse(Router, out result)))
                {
                    IsError = true;
                    Error = $"{ AppResources.LabelRouterAddress} { AppResources.ErrorInvalidAddress}";
                }
                else if (DNSMask1.Length > 0 && !System.Net.IPAddress.TryParse(DNSMask1, out result))
                {
                    IsError = true;
                    Error = $"{ AppResources.LabelDNSMask}1 { AppResources.ErrorInvalidAddress}";
                }
                else if (DNSMask2.Length > 0 && !System.Net.IPAddress.TryParse(DNSMask2, out result))
                {
                    IsError = true;

                    Error = $"{ AppResources.LabelDNSMask}2 { AppResources.ErrorInvalidAddress}";
                }
                else if (DNSMask3.Length > 0 && !System.Net.IPAddress.TryParse(DNSMask3, out result))
                {
                    IsError = true;
                    Error = $"{ AppResources.LabelDNSMask}3 { AppResources.ErrorInvalidAddress}";
                }
            }

            // IsError and Error stay set after the call, so bound views can show the message
            // without calling Validate again.
            return IsError;
        }

        /// <summary>
        /// Shows an indeterminate dialog whose tap-to-cancel callback cancels the token passed to
        /// the gateway call. After a successful save the values are reloaded from the device. A
        /// cancellation only hides the dialog, while any other failure hides it and shows an error
        /// message.
        /// </summary>
        private async Task SaveEthernetSettingsForCxGateway()
        {
            try
            {
                _isSaveOperation = true;
                var device = DeviceService.ConnectedDevice;

                //Publish dialog message.
                var cancellationTokenSource = new CancellationTokenSource();
                // Declared before the dialog call so the cancel callback captures the variable. By
                // the time the user can tap, it holds the ID returned by ShowInderminate, and the
                // aborting message targets that dialog.
                Guid dialogId = Guid.Empty;
                dialogId = await DialogService.ShowInderminate(
                                                                    string.Empty,
                                                                    AppResources.LabelSavingEthernetConfiguration,
                                                                    AppResources.MessageTapToCancel,
                                                                    () =>
                                                        {
                                                            // The IsCancellationRequested check makes only the
                                                            // first tap publish the aborting message and cancel
                                                            // the token.
                                                            if ((cancellationTokenSource != null) && !cancellationTokenSource.IsCancellationRequested)
                                                            {
                                                                var abortingMessage = new DialogStateChangedMessage()
                                                                {
                                                                    Message = AppResources.MessageAbortingEtherConfiguration,
                                                                    Description = "",
                                                                    IsInderminate = true,
                                                                    ID = dialogId

                                                                };
                                                                GalraLio.AppMessenger.Publish(abortingMessage);
                                                                cancellationTokenSource.Cancel();
                                                                cancellationTokenSource.Dispose();
                                                            }
                                                        }
                                                                   );

                // Carries the ID of the dialog just opened, so subscribers can update that
                // specific dialog.
                GalraLio.AppMessenger.Publish(new GatewayNetworkSettingConfigurationStarted(dialogId));

                // Cancelling through the dialog surfaces here as an OperationCanceledException,
                // which is caught by the first catch block.
                await device.SetEthernetConfigForCxGateway(cancellationTokenSource.Token);
                // Runs only after the gateway call completes, so the fields show the device's
                // values after the save.
                UpdateValues();
            }
            catch (OperationCanceledException ex)
            {
                // The cancellation itself is only logged; no error dialog is shown because the
                // user requested it.
                ApplicationLogger._LogError(this, ex.Message);
                await DialogService.Hide();
            }
            catch (Exception ex)
            {
                ApplicationLogger._LogError(this, ex.Message);
                await DialogService.Hide();

                // The progress dialog is hidden first, so this message is not shown on top of it.
                await DialogService.ShowMessage(AppResources.TitleGateway,
                        AppResources.LabelEthernetConfigurationError,
                        string.Empty,
                        AppResources.ButtonNameOk);
            }
            finally
            {
                _isSaveOperation = false;
            }
        }

        /// <summary>
        /// Uses the same cancellable dialog pattern as the gateway save, but without its try/catch.
        /// Any failure, including cancellation, propagates out to the command, and the values are
        /// not reloaded afterwards.
        /// </summary>
        private async Task TestEthernetConnection()
        {
            var cancellationTokenSource = new CancellationTokenSource();
            Guid dialogId = Guid.Empty;
            dialogId = await DialogService.ShowInderminate(
                                                                    string.Empty,
                                                                    AppResources.LabelTestingEthernetConnection,
                                                                    AppResources.MessageTapToCancel,
                                                                    () =>
                                                        {
                                                            // As in the save path, only the first tap publishes
                                                            // the aborting message and cancels; this callback
                                                            // does not dispose the source.
                                                            if ((cancellationTokenSource != null) && (!cancellationTokenSource.IsCancellationRequested))
                                                            {
                                                                var abortingMessage = new DialogStateChangedMessage()
                                                                {
                                                                    Message = AppResources.MessageAbortingEthernetTestConnection,
                                                                    Description = "",
                                                                    IsInderminate = true,
                                                                    ID = dialogId

                                                                };

                                                                GalraLio.AppMessenger.Publish(abortingMessage);
                                                                cancellationTokenSource.Cancel();
                                                            }
                                                        }
                                                                   );

            // Announces the test dialog by its ID before the test starts, so subscribers can
            // follow its progress.
            GalraLio.AppMessenger.Publish(new GatewayNetworkSettingConfigurationStarted(dialogId));
            await DeviceService.ConnectedDevice.ExecuteNetworkTestCommandForEthernet(cancellationTokenSource.Token);
        }
    }
}
