using System.Threading.Tasks;
using LorraVex.Devices;
using NordeTor.BL.Interfaces;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// The details screen of the connected logger. Its device is the one the device service holds
    /// as connected; leaving the screen (or failing to open it) closes that connection.
    /// </summary>
    public class DeviceDetailsViewModel : BaseViewModel
    {
        private readonly IDeviceService _deviceService;
        private Device _device;
        private bool _isFirmwareUpdating;

        public DeviceDetailsViewModel(IDeviceService deviceService)
        {
            _deviceService = deviceService;
        }

        public Device Device { get => _device; set => SetProperty(ref _device, value); }

        public bool IsFirmwareUpdating { get => _isFirmwareUpdating; set => SetProperty(ref _isFirmwareUpdating, value); }

        /// <summary>Set once the low battery warning was shown during this connection.</summary>
        public bool HasDeviceBatteryLowMessageShownOnDialogue { get; set; }

        public override Task InitializeAsync()
        {
            Device = _deviceService.ConnectedDevice;
            HasDeviceBatteryLowMessageShownOnDialogue = false;
            return base.InitializeAsync();
        }

        /// <summary>Disconnects the connected logger, if there is one.</summary>
        public async Task CloseConnection()
        {
            var connected = _deviceService.ConnectedDevice;
            if (connected != null)
            {
                await _deviceService.Disconnect(connected);
            }
            Device = null;
        }
    }
}
