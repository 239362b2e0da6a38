using LorraVex.Common;
using System;
using System.Text;
using NordeTor.UI.ViewModels.DeviceDetails;
using LorraVex.Cloud.Upload.Configuration;
using LorraVex.Devices;
using LorraVex.Devices.Properties;

namespace NordeTor.UI.Models.BulkConfiguration
{
    public class Configuration : ObservableObject
    {
        private IDevice _device;
        private ConfigurationViewModel _configurationViewModel;
        private ConfigurationPostRequest _configurationSummary;

        public string ConfigurationName { get; set; }
        
        /// <summary>
        /// Each set builds and sets up a fresh view model, even for the same device, so edits held
        /// in the previous one are dropped.
        /// </summary>
        public IDevice Device
        {
            get =>_device;
            set
            {
                _device = value; 
                // A logger that is not connected holds no settings yet: its configuration starts
                // from those of its model's definition, as the logger's do before its header is read.
                if (value is LorraVex.Devices.Device device && !device.IsConnected)
                    device.MergeProperties(new LorraVex.Utilities.PropertyParser(LorraVex.NorsaFen.Current.Logger, device).ParseLoggerYamlFile(device.ModelNumber.ToString(), true));
                ConfigurationViewModel = new ConfigurationViewModel();
                ConfigurationViewModel.SetupDevice(_device);
            }
        }

        public ConfigurationViewModel 
            ConfigurationViewModel
        {
            get => _configurationViewModel;
            private set => SetProperty(ref _configurationViewModel, value);
        }

        public ConfigurationPostRequest ConfigurationSummary {
            get => _configurationSummary;
            set => SetProperty(ref _configurationSummary, value);
            }

        /// <summary>
        /// Reads the device passed in rather than the Device property, so the two can differ. It
        /// needs NorsaFen.Current to be set, because the converter takes its logger.
        /// </summary>
        public void UpdateConfigurationSummary(Device device)
        {
            var converter = new PropertyDictonaryToObjectService<ConfigurationPostRequest>(LorraVex.NorsaFen.Current.Logger);
            ConfigurationSummary = converter.Convert(device);
        }
    }
}
