/*
 * Holds one named device property as a committed state plus a pending state: the value, realtime
 * settings, sensor settings and option list each have a committed field and a Changed twin.
 * Setters write the pending twin. GetPropertyValue, GetRealTimeProperties and
 * GetUpdatedSensorProperties prefer the pending twin, while GetSensorProperties and
 * GetPropertyOptions return committed state only. Commit promotes pending state to committed, and
 * Rollback discards pending edits by re-cloning the committed state. A value change that
 * IsValueChanging reports on a REALTIME entry is published as a StatusPropertyMessage through
 * Messenger.Current.
 */
using LorraVex.Sensors;
using System.Collections.Generic;
using LorraVex.Common;

namespace LorraVex.Devices.Properties
{
    public class PropertyEntry
    {
        /// <summary>
        /// Realtime and sensor settings are never set here, so both pairs stay null.
        /// </summary>
        public PropertyEntry(string propertyName, PROPERTY_CATEGORY category,PropertyValue value, List<PropertyOption> options = null)
        {
            PropertyName = propertyName;
            Category = category;
            Value = value;

            // The pending option list starts as a clone of the committed one, so
            // SetPropertyOption adds only to the pending list until Commit.
            SetInitialPropertyOptions(options);
        }

        /// <summary>
        /// The realtime settings are kept only when the category is REALTIME; for any other
        /// category they are ignored.
        /// </summary>
        public PropertyEntry(string propertyName, PROPERTY_CATEGORY category, PropertyValue value, RealtimeProperties realTimeProps, List<PropertyOption> options = null)
        {
            PropertyName = propertyName;
            Category = category;
            Value = value;

            SetInitialPropertyOptions(options);

            if (category == PROPERTY_CATEGORY.REALTIME)
            {
                SetInitialRealTimeProperties(realTimeProps);
            }
        }

        /// <summary>
        /// The sensor settings are kept only for SENSOR or SENSORDEF entries; for other categories
        /// both sensor fields stay null.
        /// </summary>
        public PropertyEntry(string propertyName, PROPERTY_CATEGORY category, PropertyValue value, SensorProperties sensorProps, List<PropertyOption> options = null)
        {
            PropertyName = propertyName;
            Category = category;
            Value = value;

            SetInitialPropertyOptions(options);

            if ((category == PROPERTY_CATEGORY.SENSOR) || category == PROPERTY_CATEGORY.SENSORDEF)
                SetInitialSensorProperties(sensorProps);
        }

        /// <summary>
        /// Only Clone uses this, and it fills the fields in directly.
        /// </summary>
        private PropertyEntry()
        {


        }

        public string PropertyName { get; private set; }

        public PROPERTY_CATEGORY Category { get; private set; }

        #region Current Property State

        /// <summary>
        /// This is the committed value; ChangedValue holds a pending edit, and null means there is
        /// none.
        /// </summary>
        PropertyValue Value { get; set; }
        PropertyValue ChangedValue { get; set; }

        RealtimeProperties RealTimeProps { get; set; }
        RealtimeProperties ChangedRealTimeProps { get; set; }

        SensorProperties SensorProps { get; set; }
        SensorProperties ChangedSensorProps { get; set; }

        List<PropertyOption> Options { get; set; }
        List<PropertyOption> ChangedOptions { get; set; }

        /// <summary>
        /// For example, after SetPropertyValue(x) and before Commit or Rollback, this returns x
        /// rather than the committed value.
        /// </summary>
        public PropertyValue GetPropertyValue()
        {
            if (ChangedValue != null)
                return ChangedValue;
            else
                return Value;
        }

        public bool IsPropertyValueChanged()
        {
            return ChangedValue != null;
        }

        /// <summary>
        /// This replaces the committed value directly, leaves any pending edit in place and
        /// publishes nothing.
        /// </summary>
        public void SetInitialPropertyValue(PropertyValue value)
        {
            Value = value;
        }

        /// <summary>
        /// Writes to READONLY entries are dropped silently. The new value is compared with the
        /// latest pending value if there is one, otherwise with the committed value, so setting the
        /// same value twice publishes at most once.
        /// </summary>
        public void SetPropertyValue(PropertyValue value)
        {
            if (Category == PROPERTY_CATEGORY.READONLY)
                return;

            bool publish = false;
            if (ChangedValue == null)
                publish = Value.IsValueChanging(value);
            else
                publish = ChangedValue.IsValueChanging(value);

            // The pending value is stored even when publish is false.
            ChangedValue = value;

            if (publish)
                Publish();
        }

        public void SetInitialRealTimeProperties(RealtimeProperties rtProperties)
        {
            RealTimeProps = rtProperties;
            // The pending copy is a clone, so edits to it leave the committed settings untouched.
            ChangedRealTimeProps = rtProperties != null ? rtProperties.Clone() : null;
        }

        /// <summary>
        /// The object is stored by reference, not cloned, so later changes the caller makes to it
        /// show through GetRealTimeProperties.
        /// </summary>
        public void SetRealTimeProperties(RealtimeProperties rtProperties)
        {
            ChangedRealTimeProps = rtProperties;
        }

        public RealtimeProperties GetRealTimeProperties()
        {
            if (ChangedRealTimeProps == null)
                return RealTimeProps;
            else
                return ChangedRealTimeProps;
        }

        public void SetInitialSensorProperties(SensorProperties sensorProperties)
        {
            SensorProps = sensorProperties;
            ChangedSensorProps = sensorProperties.Clone();
        }

        public void SetSensorProperties(SensorProperties sensorProperties)
        {
            ChangedSensorProps = sensorProperties;
        }

        /// <summary>
        /// This returns committed settings only; pending edits are visible through
        /// GetUpdatedSensorProperties.
        /// </summary>
        public SensorProperties GetSensorProperties()
        {
            return SensorProps;
        }

        public SensorProperties GetUpdatedSensorProperties()
        {
            if (ChangedSensorProps == null)
                return SensorProps;
            else
                return ChangedSensorProps;
        }

        /// <summary>
        /// A null list leaves both the committed and the pending option lists null.
        /// </summary>
        public void SetInitialPropertyOptions(List<PropertyOption> options)
        {
            Options = options;
            ChangedOptions = options != null ? CloneOptions(options) : null;
        }

        /// <summary>
        /// The option is added to the pending list only; GetPropertyOptions shows it only after
        /// Commit.
        /// </summary>
        public void SetPropertyOption(PropertyOption propertyOption)
        {
            ChangedOptions.Add(propertyOption);
        }

        public List<PropertyOption> GetPropertyOptions()
        {
            return Options;
        }


        /// <summary>
        /// Each pending twin is reset to a fresh clone of its committed part. Where a committed
        /// part is null, its pending twin is left as it is.
        /// </summary>
        public void Rollback()
        {
            ChangedValue = null;
            if (RealTimeProps != null)
                ChangedRealTimeProps = RealTimeProps.Clone();

            if (SensorProps != null)
                ChangedSensorProps = SensorProps.Clone();

            if (Options != null)
                ChangedOptions = CloneOptions(Options);
        }

        /// <summary>
        /// Each part with a pending twin becomes committed. The settings and options are then
        /// re-cloned, so the pending copy is again a separate object from the committed one and
        /// later edits cannot change the committed state. For example, an option added by
        /// SetPropertyOption ends up in Options, and ChangedOptions becomes a new list with the
        /// same entries.
        /// </summary>
        public void Commit()
        {
            if (ChangedValue != null)
            {
                Value = ChangedValue;
                // After the commit no value is pending, so IsPropertyValueChanged reports false.
                ChangedValue = null;
            }

            if (ChangedRealTimeProps != null)
            {
                RealTimeProps = ChangedRealTimeProps;
                ChangedRealTimeProps = RealTimeProps.Clone();
            }

            if(ChangedSensorProps != null)
            {
                SensorProps = ChangedSensorProps;
                ChangedSensorProps = SensorProps.Clone();
            }

            if (ChangedOptions != null)
            {
                Options = ChangedOptions;
                ChangedOptions = CloneOptions(Options);
            }
        }

        #endregion





        #region Clone
        /// <summary>
        /// The copy takes only committed state, deep-cloned. Its Changed twins stay null, so its
        /// getters return the copied committed values.
        /// </summary>
        public PropertyEntry Clone()
        {
            PropertyEntry entry = new PropertyEntry();

            entry.PropertyName = PropertyName;
            entry.Category = Category;

            entry.Value = Value != null ?  Value.Clone() : null;

            entry.RealTimeProps = RealTimeProps != null ? RealTimeProps.Clone() : null;
            entry.SensorProps = SensorProps != null ? SensorProps.Clone() : null;

            if (Options == null)   
            {
                entry.Options = null;
            }
            else
            {
                entry.Options = CloneOptions(Options);
            }

            return entry;
        }


        /// <summary>
        /// This builds a new list with each element cloned in order, so neither the list nor its
        /// elements are shared with the original.
        /// </summary>
        List<PropertyOption> CloneOptions(List<PropertyOption> original)
        {
            List<PropertyOption> options = new List<PropertyOption>();

            foreach (PropertyOption opt in original)
            {
                options.Add(opt.Clone());
            }

            return options;
        }



        #endregion


        /// <summary>
        /// Only REALTIME entries send a message. The message carries this entry itself, so
        /// receivers read its current state, including any pending value.
        /// </summary>
        void Publish()
        {
            if (Category == PROPERTY_CATEGORY.REALTIME)
                Messenger.Current.Publish(new StatusPropertyMessage { PropertyBeingPublished = this });
        }
    }
}
