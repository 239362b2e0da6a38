/*
 * Binds an on/off switch cell to one device property, named by the first item of the
 * "PropertyName" config list, optionally inverted by "IsInverted". UpdateValues reads the device
 * value into IsOn, and the IsOn setter also refreshes the displayed ConfigurationValue text.
 * Toggled writes the user's choice back to the device. Update messages go through NeedsUpdate,
 * which also applies the gateway logger rule when the linked property is PowerSaveBLEMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NordeTor.BL.Extensions;
using NordeTor.BL.Messages;
using NordeTor.UI.Resources;
using LorraVex.Devices.Properties;

namespace NordeTor.UI.ViewModels
{
    public class SwitchViewCellViewModel : ConfigViewCellViewModel
    {
        #region Properties

        private bool isOn;

        public bool IsOn
        {
            get => isOn;
            set 
            { 
                isOn = value; 
                OnPropertyChanged(nameof(IsOn)); 
                // Every assignment to IsOn, from the device or the user, keeps the shown On/Off
                // label in step with the switch.
                ConfigurationValue = isOn ? AppResources.LabelOn : AppResources.LabelOff; 
            }
        }

        #endregion

        #region Class Members

        PropertyEntry propertyEntry;

        /// <summary>
        /// When true, the switch shows the opposite of the stored device value and writes the
        /// opposite back.
        /// </summary>
        bool isInverted = false;

        #endregion

        #region Constructors

        public SwitchViewCellViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry) : base(config, propertyEntry)
        {
            // Sets an initial Off state and label before any device value is read.
            IsOn = false;

            // check it is inverted
            Config.TryGetValue("IsInverted", out object isInvertedValue);
            isInverted = isInvertedValue.BoolValue();

            SetDefaultValues();

            // Runs with no message, so the device value is loaded without filtering.
            UpdateValues();
        }

        #endregion

        #region Methods

        void SetDefaultValues()
        {

        }

        /// <summary>
        /// Returns true for a null or empty key, for a key equal to the linked property name, and
        /// for IsGatewayLogger on a PowerSaveBLEMode switch. It returns false otherwise.
        /// </summary>
        bool NeedsUpdate(string keyChanged, object updatedConfiguration)
        {
            // Check config for name of the property this is linked to
            Config.TryGetValue("PropertyName", out object configPropertyEntryList);
            string configPropertyName = (configPropertyEntryList as List<object>)?.First()?.ToString();

            if(string.IsNullOrEmpty(keyChanged))
            {
                return true;
            }
            else if(keyChanged == "IsGatewayLogger" && configPropertyName.Equals("PowerSaveBLEMode"))
            {
                // In gateway logger mode, BLE Advertising has to be on.
                var gatewayMode = ConfiguredDevice.GetProperty("IsGatewayLogger").GetPropertyValue().AsBoolean;
                // While the device is a gateway logger, the switch is disabled so the user cannot
                // change it.
                IsEnabled = gatewayMode is false;

                // PowerSaveBLEMode has to be forced to false when in gateway logger mode
                if (gatewayMode)
                {
                    // The switch is shown on while PowerSaveBLEMode false is written to the
                    // device.
                    IsOn = true;
                    ConfiguredDevice?.SetProperty("PowerSaveBLEMode", new PropertyValue(false));
                }

                return true;
            }

            if (keyChanged == configPropertyName)
            {
                return true;
            }

            return false;
        }

        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            // Check config for name of the property this is linked to
            Config.TryGetValue("PropertyName", out object configPropertyEntryList);
            string configPropertyName = (configPropertyEntryList as List<object>)?.First()?.ToString();

            // if we are provided a message, but it isnt a message that we should process, then return
            if (message is object && !NeedsUpdate(message.KeyChanged, message.UpdatedConfiguration)) return;

            try
            {
                base.UpdateValues();

                // get the property
                propertyEntry = ConfiguredDevice?.GetProperty(configPropertyName);

                // Reads only when both the device property and the base PropertyEntry list exist.
                // Any exception in this block is discarded, leaving IsOn unchanged.
                if (propertyEntry is object && (PropertyEntry?.Any() ?? false))
                {
                    IsOn = isInverted ? !propertyEntry.GetPropertyValue().AsBoolean : propertyEntry.GetPropertyValue().AsBoolean;
                }
            }
            catch (Exception)
            {
            }
        }

        internal void Toggled(bool toggled)
        {
            IsOn = toggled;

            if (PropertyEntry?.Any() ?? false)
            {
                // Writes a BOOL to the first entry's property. With isInverted true, switching on
                // stores false.
                ConfiguredDevice?.SetProperty(PropertyEntry[0].PropertyName, new PropertyValue(TAG_TYPEID.BOOL, isInverted ? !IsOn : IsOn));
            }
        }
        #endregion
    }
}
