/*
 * Binds a text entry cell to the first item of PropertyEntry. It reads that property's string
 * value into ConfigurationValue and writes edits back as a STRING property. MaxLength comes from
 * the "MaxLength" config entry, or 100 if the entry is absent.
 */
using System.Collections.Generic;
using System.Linq;
using NordeTor.BL.Messages;
using LorraVex.Devices.Properties;

namespace NordeTor.UI.ViewModels
{
    public class TextEntryConfigViewCellViewModel : ConfigViewCellViewModel
    {
        #region Constructors
        public TextEntryConfigViewCellViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry) : base(config, propertyEntry)
        {
            // The value is parsed from its string form with int.Parse, so a non-numeric entry
            // throws here.
            if (config.ContainsKey("MaxLength"))
                MaxLength = int.Parse(config["MaxLength"].ToString());
            else
                MaxLength = 100;
            UpdateValues();
        }
        #endregion

        #region Properties
        int _maxlength;

        /// <summary>
        /// Gets or sets the Max Length of Entry Text.
        /// </summary>
        public int MaxLength
        {
            set => SetProperty(ref _maxlength, value);
            get => _maxlength;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Messages whose non-empty key matches no PropertyEntry name are ignored. No message or an
        /// empty key always refreshes.
        /// </summary>
        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            // If there is an update and it's not for us, then do nothing.
            if (message is object && !string.IsNullOrEmpty(message.KeyChanged) && !(PropertyEntry?.Any(p => p.PropertyName == message.KeyChanged) ?? false)) return;

            if (PropertyEntry == null || PropertyEntry.Count() == 0) return;

            // After the base update, the first entry is read as a string. A missing device,
            // property or value gives "".
            base.UpdateValues(message);

            // We assume it is a string entry
            ConfigurationValue = ConfiguredDevice?.GetProperty(PropertyEntry[0].PropertyName)?.GetPropertyValue()?.AsString ?? "";
        }

        internal void TextValueChanged(string newTextValue)
        {
            // Only the first entry is written. Nothing happens when the list is null or empty.
            if(PropertyEntry?.Any() ?? false) ConfiguredDevice?.SetProperty(PropertyEntry[0].PropertyName, new PropertyValue(TAG_TYPEID.STRING, newTextValue));
        }
        #endregion

    }
}
