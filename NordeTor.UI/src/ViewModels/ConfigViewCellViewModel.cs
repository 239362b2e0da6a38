using System.Collections.Generic;
using System.Linq;
using LightInject;
using LorraVex.Devices.Properties;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// One setting of a logger on its configuration page (the logger its rows were built for,
    /// else the connected one). Config is the setting's description from the model's
    /// configuration file (its "Type", "PropertyName" and further keys); PropertyEntry holds the
    /// logger properties it edits. The value shown (ConfigurationValue) is refreshed whenever the
    /// configuration values of the logger change.
    /// </summary>
    public class ConfigViewCellViewModel : BaseViewModel
    {
        private string _configurationValue;
        private bool _isEnabled = true;
        private string _title;
        private readonly LorraVex.Devices.Device _device = RowsDevice;

        public ConfigViewCellViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
        {
            Config = config ?? new Dictionary<string, object>();
            PropertyEntry = propertyEntry ?? new List<PropertyEntry>();
            Config.TryGetValue("Title", out var title);
            // A title is a resource key, or the text itself when no resource has that key.
            Title = title == null ? PropertyEntry.FirstOrDefault()?.PropertyName : ResourceLoader.GetResource(title.ToString()) ?? title.ToString();
            // The settings of an opened HOBO file are shown only.
            IsEnabled = !IsHoboFileViewMode;
            GalraLio.AppMessenger.Subscribe<DeviceConfigurationValuesUpdatedMessage>(OnConfigurationValuesUpdated);
        }

        /// <summary>True while the settings of an opened HOBO file are shown rather than a logger's.</summary>
        public static bool IsHoboFileViewMode { get; set; }

        /// <summary>
        /// The logger whose rows ConfigurationViewModel is building (a bulk configuration's
        /// logger, a data file's logger); a setting made meanwhile reads and writes that logger.
        /// </summary>
        public static LorraVex.Devices.Device RowsDevice { get; set; }

        /// <summary>The logger whose setting this is: the one its row was built for, else the connected one.</summary>
        protected LorraVex.Devices.Device ConfiguredDevice => _device ?? DeviceService.ConnectedDevice;

        public Dictionary<string, object> Config { get; }

        public List<PropertyEntry> PropertyEntry { get; }

        protected IDeviceService DeviceService => Bootstrapper.Container.GetInstance<IDeviceService>();

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public string ConfigurationValue { get => _configurationValue; set => SetProperty(ref _configurationValue, value); }

        public bool IsEnabled { get => _isEnabled; set => SetProperty(ref _isEnabled, value); }

        /// <summary>
        /// Reads the setting again from its logger; the base only re-reads the edited
        /// properties, the settings show their value in their own way.
        /// </summary>
        public virtual void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            for (int i = 0; i < PropertyEntry.Count; i++)
            {
                var current = ConfiguredDevice?.GetProperty(PropertyEntry[i].PropertyName);
                if (current != null)
                    PropertyEntry[i] = current;
            }
        }

        private void OnConfigurationValuesUpdated(DeviceConfigurationValuesUpdatedMessage message)
        {
            UpdateValues(message);
        }

        public override void Takedown()
        {
            GalraLio.AppMessenger.Unsubscribe<DeviceConfigurationValuesUpdatedMessage>(OnConfigurationValuesUpdated);
            base.Takedown();
        }
    }
}
