using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NordeTor.BL.Interfaces;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.Devices
{
    /// <summary>
    /// Bulk configuration mode of the device list: a long press on a tile switches the list into
    /// the mode (each tile then shows a check box) and selects that device; a second long press
    /// leaves the mode and clears the selection.
    /// </summary>
    public class DevicesBulkConfigurationViewModel : BaseViewModel
    {
        private readonly DevicesViewModel _devicesViewModel;
        private bool _isInBulkConfigurationMode;
        private ObservableCollection<IDeviceInfo> _devices;

        public DevicesBulkConfigurationViewModel(DevicesViewModel devicesViewModel)
        {
            _devicesViewModel = devicesViewModel;
            _devices = devicesViewModel.FilteredDevices;
            SwitchToToBulkConfigurationModeCommand = new Command(SwitchToBulkConfigurationMode);
        }

        public ObservableCollection<IDeviceInfo> Devices { get => _devices; set => SetProperty(ref _devices, value); }

        public bool IsInBulkConfigurationMode { get => _isInBulkConfigurationMode; set => SetProperty(ref _isInBulkConfigurationMode, value); }

        public ICommand SwitchToToBulkConfigurationModeCommand { get; set; }

        /// <summary>The devices ticked for configuration.</summary>
        public IList<IDeviceInfo> SelectedDevices => Devices?.OfType<DeviceInfoViewModel>().Where(d => d.IsSelectedForConfiguration).Cast<IDeviceInfo>().ToList() ?? new List<IDeviceInfo>();

        private void SwitchToBulkConfigurationMode(object pressedDevice)
        {
            if (IsInBulkConfigurationMode)
            {
                foreach (var device in Devices.OfType<DeviceInfoViewModel>())
                    device.IsSelectedForConfiguration = false;
                IsInBulkConfigurationMode = false;
                return;
            }
            IsInBulkConfigurationMode = true;
            if (pressedDevice is DeviceInfoViewModel deviceInfo)
                deviceInfo.IsSelectedForConfiguration = true;
        }
    }
}
