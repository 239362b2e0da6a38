using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using LorraVex.Common;
using LorraVex.Devices.Properties;

namespace NordeTor.UI.Models.BulkConfiguration
{
    /// <summary>
    /// A named set of loggers that are configured together: each logger has its Configuration,
    /// and the settings changed on one are applied to the others of the same model.
    /// </summary>
    public class ConfigurationGroup : ObservableObject
    {
        private string _name;

        public ConfigurationGroup(string name)
        {
            _name = name;
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public ObservableCollection<Configuration> Configurations { get; } = new ObservableCollection<Configuration>();

        public bool Contains(string serialNumber) => Configurations.Any(c => c.Device?.SerialNumber == serialNumber);

        /// <summary>
        /// The settings changed on the logger's configuration, as the configure work item takes
        /// them.
        /// </summary>
        public static Dictionary<string, PropertyValue> GetChangedProperties(Configuration configuration)
        {
            var properties = (configuration.Device as LorraVex.Devices.Device)?.DeviceProperties;
            if (properties == null)
                return new Dictionary<string, PropertyValue>();

            return properties.Values
                .Where(entry => entry.IsPropertyValueChanged())
                .ToDictionary(entry => entry.PropertyName, entry => entry.GetPropertyValue());
        }

        /// <summary>
        /// Copies the name typed for the source logger and the settings changed on it to the
        /// other loggers of its model in this group.
        /// </summary>
        public void ApplyToSameModel(Configuration source)
        {
            var changed = GetChangedProperties(source);
            foreach (var configuration in Configurations.Where(c => c != source && c.Device?.ModelNumber == source.Device?.ModelNumber))
            {
                if (source.ConfigurationName != source.Device?.DeviceName)
                    configuration.ConfigurationName = source.ConfigurationName;
                var device = configuration.Device as LorraVex.Devices.Device;
                foreach (var property in changed)
                    device?.DeviceProperties.SetProperty(property.Key, property.Value);
                if (device != null)
                    configuration.UpdateConfigurationSummary(device);
            }
        }
    }
}
