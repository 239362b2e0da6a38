using System.Collections.Generic;
using System.Linq;
using LorraVex.Devices;
using NordeTor.UI.Utilities;
using NordeTor.UI.Utilities.DynamicUI;
using Xamarin.Forms;
using Device = LorraVex.Devices.Device;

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
        private List<View> _rows;

        public IDevice Device
        {
            get => _device;
            private set => SetProperty(ref _device, value);
        }

        /// <summary>
        /// The logger's setting rows, built by UIFactory from its model's layout when first shown:
        /// the rows of every category, leaving out those whose properties the logger lacks. The
        /// rows read and set the properties of this logger.
        /// </summary>
        public IList<View> Rows => _rows ?? (_rows = BuildRows());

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
            _rows = null;
            OnPropertyChanged(nameof(Rows));
        }

        private List<View> BuildRows()
        {
            var rows = new List<View>();
            if (!(Device is Device device))
                return rows;
            // Only one configuration is shown at a time: the rows of the last one are reused.
            ConfigViewCellViewModel.IsHoboFileViewMode = IsHoboFileViewMode;
            UIFactory.InvalidateCache();
            // Models with a layout of their own have "<model>.json"; the others share the base one.
            var model = device.ModelNumber.ToString();
            var own = ResourceLoader.GetEmbeddedResourceString(typeof(ConfigurationViewModel).Assembly, model + ".json") != null;
            ConfigViewCellViewModel.RowsDevice = device;
            try
            {
                foreach (var category in MetadataExtractor.GetCategories(own ? model : null).Values.OfType<List<object>>())
                {
                    foreach (var config in category.OfType<Dictionary<string, object>>())
                    {
                        var entries = ((List<object>)config["PropertyName"]).Select(name => device.GetProperty(name.ToString())).ToList();
                        var row = entries.Contains(null) ? null : UIFactory.GetView(config, entries);
                        if (row != null)
                            rows.Add(row);
                    }
                }
            }
            finally
            {
                ConfigViewCellViewModel.RowsDevice = null;
            }
            return rows;
        }
    }
}
