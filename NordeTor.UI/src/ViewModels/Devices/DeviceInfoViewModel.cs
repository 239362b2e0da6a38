/*
 * Each instance mirrors one discovered logger for a device-list tile. Refresh copies the device's
 * discovery state into bindable properties and takes favourite and group from the stored list of
 * connected loggers. It then derives a status from the advertisement flags, rebuilds the readings
 * text and raises notices for the computed properties. A tap goes through OnItemTapped, which
 * fills Password from the stored passwords. It then either opens the password popup for a locked
 * logger with none, or calls Connect. Connect replaces any earlier cancellation source with one
 * that cancels after ConnectionTimeout and hands device, password and token to the device service.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using LightInject;
using LorraVex.Devices;
using LorraVex.Devices.States;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Popups;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.Devices
{
    /// <summary>
    /// One tile of the device list: what the logger's advertisement tells (state, battery, signal,
    /// readings) plus what the app knows of it (group, favourite, stored password). Tapping the
    /// tile connects with the stored password; a locked logger asks for one first.
    /// </summary>
    public class DeviceInfoViewModel : BaseViewModel, IDeviceInfo
    {
        /// <summary>How long a connection attempt may take before it is cancelled.</summary>
        public static readonly TimeSpan ConnectionTimeout = TimeSpan.FromSeconds(30);

        private readonly IDeviceService _deviceService;
        /// <summary>
        /// The timeout source of the connection attempt in progress; null before the first attempt
        /// and after StopConnectionTimer.
        /// </summary>
        private CancellationTokenSource _connectionCancellation;
        private IDevice _device;
        /// <summary>
        /// Starts empty and is never null, since the setter turns null into empty;
        /// IsConnectDisabled reads its Length.
        /// </summary>
        private string _password = string.Empty;
        private bool _isFavourite, _isInRecoveryMode, _isGateway, _isAlarmed, _isSelectedForConfiguration;
        private string _group, _deviceName, _serialNumber, _sensorData;
        private PresenseState _presenceState;
        private DateTime _stateChangedTime;
        private DeviceStatus _deviceStatus;
        private int _loggersInRange, _batteryPercentage;
        private short _rssi;
        private GATEWAY_NETWORK_STATUS _networkStatus;
        private GATEWAY_NETWORK_TYPE _networkType;

        public DeviceInfoViewModel(IDevice device)
        {
            _deviceService = Bootstrapper.Container.GetInstance<IDeviceService>();
            // Closes the password popup first, then connects with whatever Password holds at that
            // moment.
            ConnectCommand = new Command(async _ =>
            {
                await HideDialog();
                Connect();
            });
            ItemTappedCommand = new Command(async _ => await OnItemTapped());
            PasswordCommand = new Command(_ => { });
            CancelCommand = new Command(async _ => await HideDialog());
            // A null device only clears Device, so every other field keeps its default.
            Refresh(device);
        }

        public IDevice Device { get => _device; set => SetProperty(ref _device, value); }

        public string Password
        {
            get => _password;
            set
            {
                // The notice for IsConnectDisabled is raised by hand because that property is
                // computed from this one.
                SetProperty(ref _password, value ?? string.Empty);
                OnPropertyChanged(nameof(IsConnectDisabled));
            }
        }

        /// <summary>A password has at least 4 characters; connecting waits for one.</summary>
        public bool IsConnectDisabled => Password.Length < 4;

        public bool IsFavourite { get => _isFavourite; set => SetProperty(ref _isFavourite, value); }
        public bool IsInRecoveryMode { get => _isInRecoveryMode; set => SetProperty(ref _isInRecoveryMode, value); }
        public bool IsGateway { get => _isGateway; set => SetProperty(ref _isGateway, value); }
        public string Group { get => _group; set => SetProperty(ref _group, value); }
        public bool IsAlarmed { get => _isAlarmed; set => SetProperty(ref _isAlarmed, value); }
        public PresenseState PresenceState { get => _presenceState; set => SetProperty(ref _presenceState, value); }
        public string DeviceName { get => _deviceName; set => SetProperty(ref _deviceName, value); }
        public string SerialNumber { get => _serialNumber; set => SetProperty(ref _serialNumber, value); }
        public string ModelNumber => Device?.ModelNumber.ToString();
        public DateTime StateChangedTime { get => _stateChangedTime; set => SetProperty(ref _stateChangedTime, value); }
        public DeviceStatus DeviceStatus { get => _deviceStatus; set => SetProperty(ref _deviceStatus, value); }
        public int LoggersInRange { get => _loggersInRange; set => SetProperty(ref _loggersInRange, value); }
        public GATEWAY_NETWORK_STATUS NetworkStatus { get => _networkStatus; set => SetProperty(ref _networkStatus, value); }
        public GATEWAY_NETWORK_TYPE NetworkType { get => _networkType; set => SetProperty(ref _networkType, value); }
        public short Rssi { get => _rssi; set => SetProperty(ref _rssi, value); }
        public int BatteryPercentage { get => _batteryPercentage; set => SetProperty(ref _batteryPercentage, value); }
        public string SensorData { get => _sensorData; set => SetProperty(ref _sensorData, value); }
        public bool IsSelectedForConfiguration { get => _isSelectedForConfiguration; set => SetProperty(ref _isSelectedForConfiguration, value); }
        /// <summary>
        /// With no device the model number is null, so the image lookup uses the empty-string key.
        /// </summary>
        public object DeviceImageSource => PIDToImageConversionHelper.PIDToImageConversionInstance[ModelNumber ?? string.Empty];
        public object NetworkStatusSource => NetworkStatusToImageHelper.NetworkHelperInstance[NetworkStatus];
        public string Status => DeviceStatus.ToString();

        public ICommand ConnectCommand { get; set; }
        public ICommand ItemTappedCommand { get; set; }
        public ICommand PasswordCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        /// <summary>Takes the latest state of the logger from its discovery update.</summary>
        public void Refresh(IDevice device)
        {
            Device = device;
            if (device == null)
                return;
            SerialNumber = device.SerialNumber;
            // A logger with no name shows its serial number in place of one.
            DeviceName = string.IsNullOrEmpty(device.DeviceName) ? device.SerialNumber : device.DeviceName;
            IsGateway = device.IsGateway;
            IsInRecoveryMode = device.IsInRecoveryMode;
            IsAlarmed = device.IsAlarmed;
            PresenceState = device.PresenceState;
            StateChangedTime = device.StateChangedTime;
            Rssi = device.Rssi;
            // A logger the app has never connected to is not a favourite and has no group.
            var known = Preferences.ConnectedDevices.FirstOrDefault(d => d.SerialNumber == device.SerialNumber);
            IsFavourite = known?.IsFavourites ?? false;
            Group = known?.GroupName;
            var advertisement = device.NativeDevice?.Advertisement;
            // Without an advertisement, battery, status and network status keep the values of the
            // previous refresh.
            if (advertisement != null)
            {
                BatteryPercentage = advertisement.BatteryMeasurement();
                // The flags are checked in this order and the first true one wins. A logger that
                // reports both logging and awaiting a delayed start shows LOGGING, and one with no
                // flag set shows IN_RANGE.
                DeviceStatus = advertisement.IsLogging() ? DeviceStatus.LOGGING
                    : advertisement.IsAwaitingDelayedStart() ? DeviceStatus.DELAY_STARTED
                    : advertisement.IsAwaitingPushButtonStart() ? DeviceStatus.WAITING
                    : advertisement.IsStoppedWithNoRestart() ? DeviceStatus.STOPPED
                    : DeviceStatus.IN_RANGE;
                // Only a gateway takes a network status; for other loggers it stays at its earlier
                // value.
                if (device.IsGateway)
                    NetworkStatus = advertisement.NetworkStatus();
            }
            RefreshData();
            // These four are computed from Device or from fields just set, so they are not
            // notified by SetProperty and are raised here.
            OnPropertyChanged(nameof(ModelNumber));
            OnPropertyChanged(nameof(DeviceImageSource));
            OnPropertyChanged(nameof(NetworkStatusSource));
            OnPropertyChanged(nameof(Status));
        }

        /// <summary>Rebuilds the readings text in the units chosen in the settings (0 = US).</summary>
        public void RefreshData()
        {
            var readings = Device?.SensorReadings;
            if (readings == null)
            {
                SensorData = string.Empty;
                return;
            }
            // One line per reading, joined by newlines: a Units value of 0 gives the US form, and
            // any other value gives the SI form.
            SensorData = string.Join(Environment.NewLine, readings.Select(r => Preferences.Units == 0 ? r.ToStringUS() : r.ToStringSI()));
        }

        public async Task ShowDevicePasswordPopup()
        {
            // Cleared so the popup opens empty, which also keeps connecting disabled until at
            // least 4 characters are typed.
            Password = string.Empty;
            await NavigationService.GetMainPage().Navigation.PushPopupAsync(new DevicePasswordPopup(this));
        }

        /// <summary>
        /// A tap connects with the password stored for this logger (none for an open one); a
        /// locked logger with none stored asks for it first.
        /// </summary>
        private Task OnItemTapped()
        {
            // A password already typed in this tile is kept. Only an empty one is looked up by
            // serial number, and a missing stored entry becomes empty.
            if (string.IsNullOrEmpty(Password))
                Password = Preferences.LoggerPassword[SerialNumber] ?? string.Empty;
            // Only a password-locked logger opens the popup; an open logger, or a locked one with
            // a stored password, connects straight away.
            if (string.IsNullOrEmpty(Password) && (Device?.NativeDevice?.Advertisement?.IsPasswordLocked() ?? false))
                return ShowDevicePasswordPopup();
            Connect();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Starts connecting; the answer comes as a connection state message. An attempt that has
        /// not finished within ConnectionTimeout is cancelled.
        /// </summary>
        private void Connect()
        {
            // Any earlier attempt's source is disposed before the new one replaces the field, so
            // only one timer is held per tile.
            StopConnectionTimer();
            // The source cancels its own token once ConnectionTimeout (30 seconds) has passed,
            // without any further call.
            _connectionCancellation = new CancellationTokenSource(ConnectionTimeout);
            _deviceService.Connect(Device, Password, _connectionCancellation.Token);
        }

        public void StopConnectionTimer()
        {
            // Disposing the source without cancelling it stops its timer, so the token already
            // handed to the device service is not cancelled at the timeout after this.
            _connectionCancellation?.Dispose();
            _connectionCancellation = null;
        }
    }
}
