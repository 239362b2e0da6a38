using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using LorraVex.Devices;
using NordeTor.BL.Interfaces;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.Devices
{
    /// <summary>
    /// Bulk configuration mode of the device list: a long press on a tile switches the list into
    /// the mode (each tile then shows a check box) and selects that device; a second long press
    /// leaves the mode and clears the selection. The selection is kept by logger, since the list's
    /// tiles are made anew (discovery rebuilds them, leaving the tab empties the list).
    /// </summary>
    public class DevicesBulkConfigurationViewModel : BaseViewModel
    {
        private readonly DevicesViewModel _devicesViewModel;
        private bool _isInBulkConfigurationMode;
        private ObservableCollection<IDeviceInfo> _devices;
        private readonly List<IDevice> _selected = new List<IDevice>();

        public DevicesBulkConfigurationViewModel(DevicesViewModel devicesViewModel)
        {
            _devicesViewModel = devicesViewModel;
            _devices = devicesViewModel.FilteredDevices;
            SwitchToToBulkConfigurationModeCommand = new Command(SwitchToBulkConfigurationMode);
        }

        public ObservableCollection<IDeviceInfo> Devices { get => _devices; set => SetProperty(ref _devices, value); }

        public bool IsInBulkConfigurationMode { get => _isInBulkConfigurationMode; set => SetProperty(ref _isInBulkConfigurationMode, value); }

        public ICommand SwitchToToBulkConfigurationModeCommand { get; set; }

        /// <summary>The loggers ticked for configuration, in the order they were ticked.</summary>
        public IList<IDevice> SelectedDevices => _selected.ToList();

        /// <summary>
        /// A new tile shows whether its logger is selected, and its check box selects the logger.
        /// </summary>
        public void Follow(IDeviceInfo deviceInfo)
        {
            if (!(deviceInfo is DeviceInfoViewModel tile))
                return;
            tile.IsSelectedForConfiguration = IsInBulkConfigurationMode && _selected.Any(d => d.SerialNumber == tile.Device?.SerialNumber);
            tile.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != nameof(DeviceInfoViewModel.IsSelectedForConfiguration) || tile.Device == null)
                    return;
                _selected.RemoveAll(d => d.SerialNumber == tile.Device.SerialNumber);
                if (tile.IsSelectedForConfiguration)
                    _selected.Add(tile.Device);
            };
        }

        private void SwitchToBulkConfigurationMode(object pressedDevice)
        {
            if (IsInBulkConfigurationMode)
            {
                foreach (var device in Devices.OfType<DeviceInfoViewModel>())
                    device.IsSelectedForConfiguration = false;
                _selected.Clear();
                IsInBulkConfigurationMode = false;
                return;
            }
            IsInBulkConfigurationMode = true;
            if (pressedDevice is DeviceInfoViewModel deviceInfo)
                deviceInfo.IsSelectedForConfiguration = true;
        }
    }
}
