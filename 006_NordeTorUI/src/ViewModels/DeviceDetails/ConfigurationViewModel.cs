using System.Collections.Generic;
using System.Linq;
using LorraVex.Devices;

namespace NordeTor.UI.ViewModels.DeviceDetails
{
    /// <summary>
    /// The configuration shown for one logger: a connected one, one in a bulk configuration group,
    /// or the logger a data file came from (file-view mode, read only).
    /// </summary>
    public class ConfigurationViewModel : BaseViewModel
    {
        private IDevice _device;
        private bool _isHoboFileViewMode;

        public IDevice Device
        {
            get => _device;
            private set => SetProperty(ref _device, value);
        }

        /// <summary>
        /// The logger's settings, by name, with their current (or changed) values.
        /// </summary>
        public IList<KeyValuePair<string, string>> Settings =>
            (Device as Device)?.DeviceProperties?.Values
                .OrderBy(entry => entry.PropertyName)
                .Select(entry => new KeyValuePair<string, string>(entry.PropertyName, entry.GetPropertyValue()?.AsString))
                .ToList() ?? new List<KeyValuePair<string, string>>();

        public bool IsHoboFileViewMode
        {
            get => _isHoboFileViewMode;
            set
            {
                SetProperty(ref _isHoboFileViewMode, value);
                ConfigViewCellViewModel.IsHoboFileViewMode = value;
            }
        }

        /// <summary>
        /// Shows the given logger's configuration.
        /// </summary>
        public void SetupDevice(IDevice device)
        {
            Device = device;
            OnPropertyChanged(nameof(Settings));
        }
    }
}
