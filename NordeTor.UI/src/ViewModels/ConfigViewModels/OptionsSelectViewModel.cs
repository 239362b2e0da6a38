/*
 * Presents one setting as a checkable list built from the config's "Options" texts and keeps that
 * list in step with the device value. The constructor fills the list, then UpdateValues checks the
 * item that matches the first property's current value, appending that value when the list lacks
 * it. Add and Save act on the same collection: Add appends a typed text or rechecks an existing
 * one, and Save reads the first checked item through SelectedOption, writes it to the device and
 * navigates back.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices.Properties;
using NordeTor.BL.Messages;
using NordeTor.UI.Models.Options;
using Command = Xamarin.Forms.Command;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// A setting of the connected logger chosen from a list: the choices are the config's
    /// "Options" (texts), plus the current value; with "AllowNewEntry" the user may add and
    /// delete choices. Save writes the checked choice to the setting's first property.
    /// </summary>
    public class OptionsSelectViewModel : ConfigViewCellViewModel
    {
        private string _newValueText;

        public OptionsSelectViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            // Only a boolean true enables new entries; a missing key, or a value of another type
            // such as the string "true", leaves them off.
            IsNewEntryAllowed = Config.TryGetValue("AllowNewEntry", out var allow) && allow is bool allowed && allowed;
            Options = new ObservableCollection<OptionItem>();
            // A string is itself IEnumerable, so it is excluded here rather than split into
            // characters. Null and empty entries are dropped and duplicates are kept once, e.g.
            // ["A", "", "A", "B"] gives A and B.
            if (Config.TryGetValue("Options", out var options) && options is IEnumerable texts && !(options is string))
                foreach (var text in texts.Cast<object>().Select(o => o?.ToString()).Where(t => !string.IsNullOrEmpty(t)).Distinct())
                    Options.Add(new OptionItem { Option = text, Value = text });
            ItemSelectedCommand = new Command(_ => { });
            // A parameter that isn't an OptionItem casts to null, and removing null leaves the
            // list as it is.
            ItemDeletedCommand = new Command(item => Options.Remove(item as OptionItem));
            // A text passed with the command wins; without one, the entry field's text is used.
            AddCommand = new Command(text => Add(text as string ?? NewValueText));
            SaveCommand = new Command(async () => await Save());
            CancelCommand = new Command(async () => await NavigationService.NavigateBack());
            UpdateValues();
        }

        public ObservableCollection<OptionItem> Options { get; }

        public bool IsNewEntryAllowed { get; }

        public bool IsEditable => IsNewEntryAllowed;

        public string NewValueText { get => _newValueText; set => SetProperty(ref _newValueText, value); }

        public ICommand ItemSelectedCommand { get; }

        public ICommand ItemDeletedCommand { get; }

        public ICommand AddCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// The first checked item, or null when none is checked, in which case Save writes nothing.
        /// </summary>
        public OptionItem SelectedOption => Options?.FirstOrDefault(o => o.IsCheckVisible);

        /// <summary>Checks the choice that holds the setting's current value, adding it when missing.</summary>
        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            base.UpdateValues(message);
            if (Options == null)
                return;
            // Null when there is no property entry or no value; then nothing is appended and no
            // item ends up checked.
            var current = PropertyEntry.FirstOrDefault()?.GetPropertyValue()?.AsString;
            if (!string.IsNullOrEmpty(current) && Options.All(o => o.Option != current))
                Options.Add(new OptionItem { Option = current, Value = current });
            foreach (var option in Options)
                option.IsCheckVisible = option.Option == current;
            // The shown value is the device value itself, whether or not it came from the config's
            // list.
            ConfigurationValue = current;
        }

        /// <summary>A new choice is added checked (or an existing one of that text is checked).</summary>
        private void Add(string text)
        {
            text = text?.Trim();
            if (string.IsNullOrEmpty(text))
                return;
            // An existing item with the same trimmed text is reused, so repeated adds don't create
            // duplicates.
            var option = Options.FirstOrDefault(o => o.Option == text);
            if (option == null)
            {
                option = new OptionItem { Option = text, Value = text, AllowsContextActions = true };
                Options.Add(option);
            }
            // Unchecks all others, so SelectedOption and a later Save pick the item just added.
            foreach (var other in Options)
                other.IsCheckVisible = other == option;
            NewValueText = string.Empty;
        }

        private async Task Save()
        {
            var selected = SelectedOption;
            var entry = PropertyEntry.FirstOrDefault();
            if (selected != null && entry != null)
            {
                // Value is preferred, and the display text is used when Value is null.
                ConfiguredDevice?.SetProperty(entry.PropertyName, new PropertyValue(selected.Value ?? selected.Option));
                // The shown value is the display text, even when Value differs from it.
                ConfigurationValue = selected.Option;
            }
            await NavigationService.NavigateBack();
        }
    }
}
