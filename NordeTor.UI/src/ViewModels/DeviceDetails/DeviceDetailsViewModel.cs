using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using LightInject;
using LorraVex;
using LorraVex.Cloud.Upload.Configuration;
using LorraVex.Devices;
using LorraVex.Devices.Calibration.Conductivity;
using LorraVex.Devices.Calibration.pH;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Properties;
using LorraVex.Sensors;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Enums;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Services.ReadoutUploadFileService;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.ConnectedServices;
using NordeTor.UI.ViewModels.DeviceDetails;
using Command = Xamarin.Forms.Command;
using Device = LorraVex.Devices.Device;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// The details screen of the connected logger. Its device is the one the device service holds
    /// as connected; leaving the screen (or failing to open it) closes that connection. While it is
    /// open it shows the readings the connection's keep-alive polls, and starts, stops and reads
    /// out the logger and changes its settings; a pH or conductivity logger is calibrated from here.
    /// </summary>
    public class DeviceDetailsViewModel : BaseViewModel
    {
        private readonly IDeviceService _deviceService;
        private Device _device;
        private bool _isFirmwareUpdating;
        private bool _isBusy;
        private string _statusText;
        private List<SensorReading> _readings = new List<SensorReading>();
        private bool _subscribed;

        public DeviceDetailsViewModel(IDeviceService deviceService)
        {
            _deviceService = deviceService;
            StartLoggingCommand = new Command(async () => await ShowStartOptions(), () => !IsBusy);
            StopOptionsCommand = new Command(async () => await ShowStopOptions(), () => !IsBusy);
            TimeZoneCommand = new Command(async () => await ShowTimeZone(), () => !IsBusy);
            StopLoggingCommand = new Command(async () => await AskToStopLogging(), () => !IsBusy);
            ReadoutCommand = new Command(async () => await Readout(), () => !IsBusy);
            CalibrateCommand = new Command(async () => await Calibrate(), () => !IsBusy);
            PasswordCommand = new Command(async () => await NavigationService.NavigateToAsync<PasswordViewModel>(null, DisplayType.Popup), () => !IsBusy);
        }

        public Device Device
        {
            get => _device;
            set
            {
                SetProperty(ref _device, value);
                OnPropertyChanged(nameof(Title));
                OnPropertyChanged(nameof(CanCalibrate));
                UpdateStatus();
            }
        }

        public string Title => Device == null ? string.Empty : $"{Device.DeviceName} {Device.SerialNumber}";

        public string StatusText { get => _statusText; set => SetProperty(ref _statusText, value); }

        /// <summary>The logger's settings, changed in place; the next launch writes them.</summary>
        public ConfigurationViewModel Configuration { get; } = new ConfigurationViewModel();

        /// <summary>The latest readings of the logger's sensors.</summary>
        public List<SensorReading> Readings { get => _readings; set => SetProperty(ref _readings, value); }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                SetProperty(ref _isBusy, value);
                (StartLoggingCommand as Command)?.ChangeCanExecute();
                (StopLoggingCommand as Command)?.ChangeCanExecute();
                (StopOptionsCommand as Command)?.ChangeCanExecute();
                (TimeZoneCommand as Command)?.ChangeCanExecute();
                (ReadoutCommand as Command)?.ChangeCanExecute();
                (CalibrateCommand as Command)?.ChangeCanExecute();
                (PasswordCommand as Command)?.ChangeCanExecute();
            }
        }

        public bool IsFirmwareUpdating { get => _isFirmwareUpdating; set => SetProperty(ref _isFirmwareUpdating, value); }

        /// <summary>Set once the low battery warning was shown during this connection.</summary>
        public bool HasDeviceBatteryLowMessageShownOnDialogue { get; set; }

        public ICommand StartLoggingCommand { get; }

        public ICommand StopLoggingCommand { get; }

        public ICommand StopOptionsCommand { get; }

        public ICommand TimeZoneCommand { get; }

        public ICommand ReadoutCommand { get; }

        public ICommand CalibrateCommand { get; }

        /// <summary>Sets or removes the connected logger's password.</summary>
        public ICommand PasswordCommand { get; }

        /// <summary>The connected logger is a pH logger (MX2501).</summary>
        private bool IsPHLogger => Device?.ModelNumber.ToString() == Utilities.Constants.MX2501PID;

        /// <summary>The connected logger is a conductivity logger (MX801, MX802).</summary>
        private bool IsConductivityLogger => Device?.ModelNumber.ToString() == Utilities.Constants.MX2800PID1 || Device?.ModelNumber.ToString() == Utilities.Constants.MX2800PID2;

        /// <summary>A connected pH or conductivity logger can be calibrated.</summary>
        public bool CanCalibrate => Device != null && Device.IsConnected && (IsPHLogger || IsConductivityLogger);

        /// <summary>The data file the last readout wrote, relative to the file service's root.</summary>
        public string LastReadoutFile { get; private set; }

        public override Task InitializeAsync()
        {
            Device = _deviceService.ConnectedDevice;
            // A logger the app has connected to is one of "my devices" (the devices filter, and
            // the settings' reset).
            if (Device != null && !Preferences.ConnectedDevices.Any(d => d.SerialNumber == Device.SerialNumber))
                Preferences.ConnectedDevices = Preferences.ConnectedDevices.Append(new Models.KnownDevice { SerialNumber = Device.SerialNumber, Name = Device.DeviceName }).ToList();
            Readings = new List<SensorReading>(Device?.SensorReadings ?? new List<SensorReading>());
            Configuration.IsHoboFileViewMode = false;
            Configuration.SetupDevice(Device);
            HasDeviceBatteryLowMessageShownOnDialogue = false;
            if (!_subscribed)
            {
                NorsaFen.Current.Subscribe<RealtimeDataMessage>(RealtimeData_Handler);
                _subscribed = true;
            }
            return base.InitializeAsync();
        }

        private void RealtimeData_Handler(RealtimeDataMessage message)
        {
            var readings = message.SensorReadings ?? Device?.SensorReadings;
            if (readings == null)
                return;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                Readings = new List<SensorReading>(readings);
                UpdateStatus();
            });
        }

        private void UpdateStatus()
        {
            if (Device == null)
                StatusText = string.Empty;
            else
                StatusText = ResourceLoader.GetResource(Device.IsLogging ? "LabelDeviceLogging" : "LabelDeviceNotLogging");
        }

        /// <summary>
        /// Opens the start options of the connected logger; choosing Done there launches it.
        /// </summary>
        public async Task ShowStartOptions()
        {
            if (Device == null)
                return;
            var viewModel = new StartLoggingPopupViewModel(new Dictionary<string, object> { { "Type", "StartLogging" } }, Entries("StartType"))
            {
                Launch = async () => await StartLogging(),
            };
            await NavigationService.NavigateToAsync("StartLoggingPopup", DisplayType.Popup, viewModel);
        }

        /// <summary>Opens the stop options, which the next launch writes to the logger.</summary>
        public async Task ShowStopOptions()
        {
            if (Device == null)
                return;
            var viewModel = new StopLoggingPopupViewModel(new Dictionary<string, object> { { "Type", "StopLogging" } }, Entries("StopType"));
            await NavigationService.NavigateToAsync("StopLoggingPopup", DisplayType.Popup, viewModel);
        }

        /// <summary>Opens the time zone the logger's times are shown in.</summary>
        public async Task ShowTimeZone()
        {
            if (Device == null)
                return;
            var viewModel = new TimeZoneLoggingPopupViewModel(new Dictionary<string, object> { { "Type", "TimeZoneLogging" } }, new List<PropertyEntry>());
            await NavigationService.NavigateToAsync("TimeZonePopup", DisplayType.Popup, viewModel);
        }

        private List<PropertyEntry> Entries(params string[] names)
        {
            return names.Select(name => _deviceService.GetProperty(name)).Where(entry => entry != null).ToList();
        }

        /// <summary>
        /// Writes the settings the logger holds now (as the configuration screens left them) and
        /// launches it with them.
        /// </summary>
        public async Task<bool> StartLogging()
        {
            var device = Device;
            if (device == null || IsBusy)
                return false;
            IsBusy = true;
            try
            {
                var status = await device.ConfigureDevice();
                bool started = status?.ConfigureState == ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY;
                if (!started)
                    await DialogService.ShowMessage(AppResources.TitleConnectionError, ResourceLoader.GetResource("MessageStartLoggingFailed"), string.Empty, AppResources.ButtonClose);
                else if (NorsaFen.Current.CloudManager.HOBOlink.Account != null)
                    await UploadConfiguration(device);
                return started;
            }
            finally
            {
                IsBusy = false;
                UpdateStatus();
            }
        }

        /// <summary>
        /// Sends a started logger's configuration to the signed-in account; one that fails to go
        /// waits in the configuration upload queue, whose retry pass sends it later.
        /// </summary>
        private static async Task UploadConfiguration(Device device)
        {
            var configuration = new PropertyDictonaryToObjectService<ConfigurationPostRequest>(NorsaFen.Current.Logger).Convert(device);
            var queue = Bootstrapper.Container.GetInstance<ConfiguraionUploadQueue>();
            try
            {
                await NorsaFen.Current.GetInstance<IConfigurationUploadService>().UploadConfiguration(configuration, device.ModelNumber.ToString(), NorsaFen.Current.CloudManager.HOBOlink);
            }
            catch (Exception)
            {
                queue.Add(configuration, device.ModelNumber.ToString());
                queue.Commit();
            }
        }

        /// <summary>Asks first; the logger is stopped when the user chooses Stop.</summary>
        public Task AskToStopLogging()
        {
            Action<StopLoggerUserChoice> answer = async choice =>
            {
                if (choice == StopLoggerUserChoice.Stop)
                    await StopLogging();
            };
            return NavigationService.NavigateToAsync<StopLoggerCmdViewModel>(answer, DisplayType.Popup);
        }

        public async Task<bool> StopLogging()
        {
            var device = Device;
            if (device == null || IsBusy)
                return false;
            IsBusy = true;
            try
            {
                bool stopped = await device.StopLogging();
                if (!stopped)
                    await DialogService.ShowMessage(AppResources.TitleConnectionError, ResourceLoader.GetResource("MessageStopLoggingFailed"), string.Empty, AppResources.ButtonClose);
                return stopped;
            }
            finally
            {
                IsBusy = false;
                UpdateStatus();
            }
        }

        /// <summary>
        /// Reads the logger's memory out and saves it as a data file in the file service's
        /// default folder, named by the logger's name (else its serial number) and readout time.
        /// With read-out uploads on, the file goes to the upload queue for the signed-in account.
        /// </summary>
        public async Task<bool> Readout()
        {
            var device = Device;
            if (device == null || IsBusy)
                return false;
            IsBusy = true;
            try
            {
                var readoutStart = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                if (!await device.OffloadDeviceMemory(CancellationToken.None))
                {
                    await DialogService.ShowMessage(AppResources.TitleConnectionError, ResourceLoader.GetResource("MessageReadoutFailed"), string.Empty, AppResources.ButtonClose);
                    return false;
                }
                var fileService = Bootstrapper.Container.GetInstance<IFileService>();
                var fileName = FileUtility.GetHoboFileName(device, DateTime.Now) + ".hobo";
                var file = fileService.CreateFile(device.DeviceMemory.GetHeaderAndDeviceData(), fileName, fileService.DetfaultLocation);
                LastReadoutFile = file?.FilePath ?? fileName;
                if (Preferences.UploadData)
                {
                    Bootstrapper.Container.GetInstance<IUploadReadoutQueueService>().AddReadoutToQueue(fileName, readoutStart, Preferences.Username, Preferences.Password);
                    // The settings' upload queue lists the queued copy until it is sent.
                    var queued = new QueuedUploadReadoutFile { FilePath = Path.Combine(fileService.DetfaultLocation, NordeTor.BL.Helpers.Constants.ReadoutUploadQueueFolderName, fileName) };
                    var queue = Bootstrapper.Container.GetInstance<UploadReadoutService>().ReadoutUploadFileService.QueuedFiles;
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        if (File.Exists(queued.FilePath) && !queue.Any(q => q.FilePath == queued.FilePath))
                            queue.Add(queued);
                    });
                }
                await DialogService.ShowToast(string.Format(ResourceLoader.GetResource("MessageReadoutSaved"), fileName), ToastType.Success);
                return true;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens the calibration of the connected logger's sensor: the pH calibration of a pH
        /// logger, the conductivity calibration of a conductivity logger.
        /// </summary>
        public async Task Calibrate()
        {
            var device = Device;
            if (!CanCalibrate || IsBusy)
                return;
            var logger = NorsaFen.Current.Logger;
            if (IsPHLogger)
                await NavigationService.NavigateToAsync<PHCalibrationPopupViewModel>(new PHCalibration(device, logger), DisplayType.Popup);
            else
                await NavigationService.NavigateToAsync<MXCTDCalibrationPopupViewModel>(new ConductivityCalibration(device, logger), DisplayType.Popup);
        }

        /// <summary>Disconnects the connected logger, if there is one.</summary>
        public async Task CloseConnection()
        {
            var connected = _deviceService.ConnectedDevice;
            if (connected != null)
            {
                await _deviceService.Disconnect(connected);
            }
            if (_subscribed)
            {
                NorsaFen.Current.Unsubscribe<RealtimeDataMessage>(RealtimeData_Handler);
                _subscribed = false;
            }
            Device = null;
        }
    }
}
