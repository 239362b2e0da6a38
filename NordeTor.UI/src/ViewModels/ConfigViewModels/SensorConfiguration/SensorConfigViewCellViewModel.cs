/*
 * Lets the user edit a channel's sensor name and any custom panels that belong to it. The panels
 * are built only when GetCustomConfigVM asks for them, and they are kept in a dictionary.
 * UpdateValues, Save, Cancel and Takedown reach only those panels, so a panel that was never
 * requested is never saved or torn down. Save checks every enabled panel before it writes
 * anything. It then saves the panels, writes the name and publishes a configuration message, while
 * Cancel reverts the panels and reloads the name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices.Properties;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.ConfigViewModels.SensorConfiguration
{
    /// <summary>
    /// A channel's sensor setting (config type "SensorConfig"): its name and, for each entry of the
    /// config's "CustomConfigurations", a custom panel view model (SensorConfigurationPopup asks
    /// GetCustomConfigVM for it). Save validates and saves the panels and writes the name to the
    /// channel's sensor properties; Cancel drops the panels' unsaved choices.
    /// </summary>
    public class SensorConfigViewCellViewModel : ConfigViewCellViewModel
    {
        /// <summary>
        /// Keyed by panel key; filled only by GetCustomConfigVM, so it starts empty.
        /// </summary>
        private readonly Dictionary<string, ISensorConfiguration> _customConfigurations = new Dictionary<string, ISensorConfiguration>();
        private string _sensorName;

        public SensorConfigViewCellViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            SaveCommand = new Command(async () => await Save());
            CancelCommand = new Command(async () => await Cancel());
            // The dictionary is still empty here, so this first load reads only the sensor name.
            UpdateValues();
        }

        /// <summary>True while the popup is being built, so the name entry's first text is not taken as an edit.</summary>
        public bool IsInitialising { get; set; }

        public string SensorName { get => _sensorName; set => SetProperty(ref _sensorName, value); }

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// The first entry that carries sensor properties; while none does, no panel can be built
        /// and Save writes no name.
        /// </summary>
        private PropertyEntry SensorEntry => PropertyEntry.FirstOrDefault(p => p.GetSensorProperties() != null);

        /// <summary>The view model of a custom panel, created once per key.</summary>
        public object GetCustomConfigVM(string key)
        {
            // Only "DynamicSensorConfig" builds a panel, and only when a sensor entry exists. A
            // second call with that key returns the cached instance; any other uncached key
            // returns null.
            if (!_customConfigurations.TryGetValue(key, out var viewModel) && key == "DynamicSensorConfig" && SensorEntry != null)
            {
                viewModel = new DynamicSensorConfig(SensorEntry);
                _customConfigurations[key] = viewModel;
            }
            return viewModel;
        }

        public void SensorNameChanged(string name)
        {
            // Text set while the popup is built would otherwise overwrite the name just read from
            // the logger.
            if (IsInitialising)
                return;
            SensorName = name;
        }

        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            base.UpdateValues(message);
            // Null when there is no sensor entry or no name property.
            SensorName = SensorEntry?.GetUpdatedSensorProperties().PropSensorName?.AsString;
            ConfigurationValue = SensorName;
            // Keeps the panels already created in step with the logger.
            foreach (var custom in _customConfigurations.Values)
                custom.UpdateValues();
        }

        private async Task Save()
        {
            // All enabled panels are checked before any is saved. For example, if panel A passes
            // and panel B fails, B's message is shown, A is not saved, and the dialog stays open.
            foreach (var custom in _customConfigurations.Values.Where(c => c.IsEnabled))
            {
                var result = custom.Validate();
                if (!result.Item1)
                {
                    DialogService.ShowMessage(Title, result.Item2, string.Empty, AppResources.ButtonNameOk, null, TextAlignment.Center);
                    return;
                }
            }
            // Reached only after every enabled panel has passed validation.
            foreach (var custom in _customConfigurations.Values.Where(c => c.IsEnabled))
                custom.SaveTapped();
            var entry = SensorEntry;
            if (entry != null)
            {
                var props = entry.GetUpdatedSensorProperties();
                // A null name is stored as an empty string.
                props.PropSensorName = new PropertyValue(SensorName ?? string.Empty);
                entry.SetSensorProperties(props);
                // Every cell built on ConfigViewCellViewModel subscribes to this message, so each
                // of them, including this one, re-reads its values.
                GalraLio.AppMessenger.Publish(new DeviceConfigurationValuesUpdatedMessage(entry.PropertyName));
            }
            await NavigationService.HideDialog();
        }

        private async Task Cancel()
        {
            // Disabled panels are reverted too, not only the enabled ones that Save would touch.
            foreach (var custom in _customConfigurations.Values)
                custom.CancelTapped();
            SensorName = SensorEntry?.GetUpdatedSensorProperties().PropSensorName?.AsString;
            await NavigationService.HideDialog();
        }

        public override void Takedown()
        {
            // The panels are torn down before this cell unsubscribes itself.
            foreach (var custom in _customConfigurations.Values)
                custom.Takedown();
            base.Takedown();
        }
    }
}
