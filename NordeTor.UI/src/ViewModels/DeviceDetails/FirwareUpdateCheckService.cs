/*
 * Decides whether a firmware update should go ahead by checking the phone battery, the Wi-Fi
 * signal, the logger battery and the BLE signal strength. Each check method returns whether its
 * value is weak and, if so, appends a bullet line to a shared error buffer. ShouldUpdateFirware
 * runs all four, then joins a warning header with the collected bullets. When the phone battery is
 * low but charging, a battery event handler is also attached that updates the view model's
 * low-battery flag while an update is running.
 */
using System;
using System.Text;
using LightInject;
using NordeTor.BL.Messages;
using NordeTor.UI.Enums;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using LorraVex;
using LorraVex.Devices;
using LorraVex.Platform;
using LorraVex.Platform.Network;

namespace NordeTor.UI.ViewModels.DeviceDetails
{
    public class FirwareUpdateCheckService
    {
        /// <summary>
        /// Collects one bullet per weak check. Nothing here clears it, so bullets from repeated
        /// calls on the same instance accumulate.
        /// </summary>
        private StringBuilder _errorMessage = new System.Text.StringBuilder();

        private readonly Device _device;

        private readonly DeviceDetailsViewModel _deviceDetailsViewModel;

        private readonly DialogStateChangedMessage _readoutDialogStateChangedMessage;
        private  string _oldReadoutDialogeMessage;
        private readonly IPlatformInfo _platformInfo;

        public FirwareUpdateCheckService(Device device, DeviceDetailsViewModel deviceDetailsViewModel, DialogStateChangedMessage readoutDialogStateChangedMessage)
        {
            _device = device;
            _deviceDetailsViewModel = deviceDetailsViewModel;
            _readoutDialogStateChangedMessage = readoutDialogStateChangedMessage;
            _oldReadoutDialogeMessage = _readoutDialogStateChangedMessage.Message;
            _platformInfo = NorsaFen.Current.GetInstance<IPlatformInfo>("");
        }

        /// <summary>
        /// Returns (true, empty) when nothing is weak, otherwise (false, warning text plus
        /// bullets). All four checks run before the result is combined, so every weak condition
        /// gets its bullet.
        /// </summary>
        public Tuple<bool, string> ShouldUpdateFirware()
        {
            bool isMobileBatteryWeak = IsMobileBaterryWeakForUpdate();
            bool isWiFiSignaleWeak = false;
            if(Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.UWP)
            {
                var networkService = NorsaFen.Current.GetInstance<INetworkService>("");
                var profiles = networkService.ConnectionProfiles;
                if(profiles.Contains(NetworkProfile.WiFi))
                {
                    isWiFiSignaleWeak = IsWIFISignalWeak();
                }
            }
            else
            {
                // On non-UWP platforms the && skips the Wi-Fi check entirely on iOS, so no Wi-Fi
                // bullet can appear there.
                isWiFiSignaleWeak = _platformInfo.CurrentPlatform != Platform.Ios && IsWIFISignalWeak();
            }

            bool isLoggerBatteryWeak = IsLoggerBaterryWeak();
            bool isBleSignaleWeak = IsBLESignalWeak();

            if (isMobileBatteryWeak || isWiFiSignaleWeak || isLoggerBatteryWeak || isBleSignaleWeak)
            {
                string _message = AppResources.MessageFirmwareUpdateWarning + Environment.NewLine + Environment.NewLine;

                return new Tuple<bool, string>(false, _message + _errorMessage.ToString());
            }

            return new Tuple<bool, string>(true, string.Empty);
        }


        /// <summary>
        /// Weak means below 25 percent and not charging. A low but charging battery is not reported
        /// as weak, but it does attach the handler below.
        /// </summary>
        public bool IsMobileBaterryWeakForUpdate()
        {
            var batterService = Bootstrapper.Container.GetInstance<IDeviceBatteryService>();
            var batteryState = batterService.State;


            bool IsBatteryWeakFunc()
            {
                // ChargeLevel is scaled by 100 before the comparison, e.g. 0.2 becomes 20, which
                // counts as low.
                return batterService.ChargeLevel * 100 < 25.0;
            }

            // batteryState is read once here, while the handler below reads State again on each
            // event.
            bool iswWeak = IsBatteryWeakFunc() && batteryState != DeviceBatteryState.Charging;

            if (iswWeak)
            {
                _errorMessage.AppendLine("• " + AppResources.MessageWeakMobileBattery);
            }
            else
            {
                if (IsBatteryWeakFunc() && batteryState == DeviceBatteryState.Charging)
                {
                    // A new handler is added on every call that finds the battery low and
                    // charging.
                    batterService.BatteryInfoChanged += (sender, args) =>
                    {

                        // Only while an update runs: unplugged and still low sets the flag;
                        // charging again clears it.
                        if (_deviceDetailsViewModel.IsFirmwareUpdating)
                        {
                            if (batterService.State != DeviceBatteryState.Charging && IsBatteryWeakFunc())
                            {
                                _deviceDetailsViewModel.HasDeviceBatteryLowMessageShownOnDialogue = true;
                            }
                            else if (batterService.State == DeviceBatteryState.Charging)
                            {
                                _deviceDetailsViewModel.HasDeviceBatteryLowMessageShownOnDialogue = false;
                            }
                        }
                    };


                }
            }

            return iswWeak;
        }

        public bool IsWIFISignalWeak()
        {
            var wifiHelper = Bootstrapper.Container.GetInstance<IWIFIHelper>();
            var wifiValue = wifiHelper.GetWifiSignalStrength();
            // The boundary is inclusive, so a strength of exactly 25 counts as weak, unlike the
            // strict < 25 used by the logger and BLE checks.
            bool isWeak = wifiValue <= 25 ;
            if (isWeak) _errorMessage.AppendLine("• " + AppResources.MessageWeakWiFiSignaleStrength);
            return isWeak;
        }

        public bool IsLoggerBaterryWeak()
        {
            bool isWeak = _device.BatteryPercentage < 25;
            if (isWeak) _errorMessage.AppendLine("• " + AppResources.MessageWeakLoggerBattery);
            return isWeak;
        }

        public bool IsBLESignalWeak()
        {
            // Compares the device's Rssi value against the same 25 threshold used for the battery
            // percentages.
            bool isWeak = _device.Rssi < 25;
            if (isWeak) _errorMessage.AppendLine("• " + AppResources.MessageWeakBLESignalStrength);
            return isWeak;
        }

    }
}
