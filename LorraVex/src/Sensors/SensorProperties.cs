/*
 * Holds the settings of one sensor channel, mostly as PropertyValue objects beside a few plain
 * flags and strings, and makes editable copies of them. Every constructor first runs
 * initializeDefaults for the alarm, inversion and audible flags, then sets only the properties its
 * arguments cover, so the rest stay null. Clone starts from the private constructor and clones the
 * PropertyValue members and DeviceSensor, keeping nulls, while copying plain values and the
 * DependantOn reference unchanged. UpdateSensorPropertiesWithSID and SetSensorSelected move the
 * Connected and Selected SIDs. The former also pushes a new SID into the linked DynamicSensor and
 * logs through the static logger.
 */
using LorraVex.Devices;
using LorraVex.Devices.Properties;
using LorraVex.Logs;

namespace LorraVex.Sensors
{
    using System;

    /// <summary>
    /// Settings for one sensor channel, each held as a PropertyValue; Clone produces a copy that
    /// can be edited without touching the source definition.
    /// </summary>
    public class SensorProperties
    {
        /// <summary>
        /// Only the nine-argument constructor sets these, and Clone does not copy them. A clone, or
        /// an instance built by any other constructor, therefore has null names and zero ranges
        /// here. The UnitsName and SensorRange properties hold the same values, and those are what
        /// Clone copies.
        /// </summary>
        private string unitsNameUS;
        private string unitsNameSI;
        private int rangeLowRaw;
        private int rangeHighRaw;

        /// <summary>
        /// Clone copies these plain flags and strings by value rather than cloning them. The
        /// constructors leave them at their initializers, and only code with internal access can
        /// change them.
        /// </summary>
        public bool IsDerived { get; internal set; } = false;
        /// <summary>
        /// Starts at -1, and no constructor here changes it.
        /// </summary>
        public int Order { get; internal set; } = -1;
        /// <summary>
        /// A plain string kept apart from PropSensorType; nothing here keeps the two in step.
        /// </summary>
        public string Type { get; internal set; } = string.Empty;
        public string ChannelName { get; internal set; } = string.Empty;
        public bool ChannelEnabled { get; internal set; } = true;
        public bool DefaultVisible { get; internal set; } = false;
        public bool IsConfigurable { get; internal set; } = true;
        public bool IsAdvertised { get; internal set; } = true;
        public bool IsInterchangable { get; internal set; } = false;
        /// <summary>
        /// The channel is always one less than the ordinal, so ordinal 1 gives channel 0; ordinal 0
        /// gives channel 255 after the byte cast wraps.
        /// </summary>
        public SensorProperties(byte ordinal, bool enabled)
        {
            // Defaults run first so that the values set below overwrite them rather than the
            // reverse.
            this.initializeDefaults();
            // The channel below is computed from this stored PropertyValue rather than from the
            // parameter, so the ordinal must be assigned first.
            this.PropSensorOrdinal = new PropertyValue(TAG_TYPEID.TYPEIDInt8, ordinal);
            this.PropSensorEnabled = new PropertyValue(TAG_TYPEID.TYPEIDBoolean, enabled);
            // The channel is computed once, here. Later changes to PropSensorOrdinal do not update
            // it. This constructor leaves Bitsize, Selected, Connected and SensorType null.
            this.PropSensorChannel = new PropertyValue(TAG_TYPEID.TYPEIDInt8, (byte)(this.PropSensorOrdinal.AsInteger8 - 1));
        }

        /// <summary>
        /// Sets bit size, the selected SID and the sensor type. Ordinal, enabled, channel, and the
        /// stats and advert bit sizes stay null.
        /// </summary>
        public SensorProperties(byte bitSize, byte selected, SENSOR_TYPEID typeID)
        {
            this.initializeDefaults();
            this.PropBitsize = new PropertyValue(TAG_TYPEID.TYPEIDInt8, bitSize);
            this.PropSelected = new PropertyValue(TAG_TYPEID.TYPEIDInt8, selected);
            // Connected starts equal to Selected; UpdateSensorPropertiesWithSID later moves
            // Connected on its own.
            this.PropConnected = new PropertyValue(TAG_TYPEID.TYPEIDInt8, selected);

			// The type is tagged as a sensor ID, unlike the byte-sized values above, which use the
			// 8-bit tag.
			this.PropSensorType = new PropertyValue(TAG_TYPEID.TYPEIDSensorID, typeID);
        }

        /// <summary>
        /// Same as the three-argument form, plus the inversion and real-value alarm flags, which
        /// replace the defaults.
        /// </summary>
        public SensorProperties(byte bitSize, byte selected, SENSOR_TYPEID typeID, bool usesInverted, bool alarmsUseReal)
        {
            // Defaults must be set first, because the two flag arguments below have to overwrite
            // the initial UsesInversion false and AlarmsUseReal true.
            this.initializeDefaults();
            this.PropBitsize = new PropertyValue(TAG_TYPEID.TYPEIDInt8, bitSize);
            this.PropSelected = new PropertyValue(TAG_TYPEID.TYPEIDInt8, selected);
            this.PropConnected = new PropertyValue(TAG_TYPEID.TYPEIDInt8, selected);

            this.PropSensorType = new PropertyValue(TAG_TYPEID.TYPEIDSensorID, typeID);
            this.UsesInversion = new PropertyValue(usesInverted);
            this.AlarmsUseReal = new PropertyValue(alarmsUseReal);
        }

        /// <summary>
        /// Stores units and raw range as PropertyValues, which Clone
        /// copies.
        /// </summary>
        public SensorProperties(byte bitSize, byte statsBitSize, byte advertBitSize, byte selected, SENSOR_TYPEID typeID, bool usesInverted, bool alarmsUseReal, string unitsNameUS, string unitsNameSI, int sensorRangeLowRaw, int sensorRangeHighRaw)
        {
            // The only constructor that sets the stats and advert bit sizes. It builds the same
            // Selected, Connected, type and flag values as the five-argument form but does not
            // chain to it.
            this.initializeDefaults();
            this.PropBitsize = new PropertyValue(TAG_TYPEID.TYPEIDInt8, bitSize);
            this.PropStatsBitsize = new PropertyValue(TAG_TYPEID.TYPEIDInt8, statsBitSize);
            this.PropAdvertBitSize = new PropertyValue(TAG_TYPEID.TYPEIDInt8, advertBitSize);
            this.PropSelected = new PropertyValue(TAG_TYPEID.TYPEIDInt8, selected);
            this.PropConnected = new PropertyValue(TAG_TYPEID.TYPEIDInt8, selected);

            this.PropSensorType = new PropertyValue(TAG_TYPEID.TYPEIDSensorID, typeID);
            this.UsesInversion = new PropertyValue(usesInverted);
            this.AlarmsUseReal = new PropertyValue(alarmsUseReal);
            // Unlike the nine-argument constructor, this one leaves the private unitsName and
            // range fields unset, so only the properties hold these values.
            this.UnitsNameUS = new PropertyValue(unitsNameUS);
            this.UnitsNameSI = new PropertyValue(unitsNameSI);
            this.SensorRangeLowRaw = new PropertyValue(sensorRangeLowRaw);
            this.SensorRangeHighRaw = new PropertyValue(sensorRangeHighRaw);
        }

        /// <summary>
        /// Used only by Clone, which fills every property through an object initializer after the
        /// defaults are set.
        /// </summary>
        private SensorProperties()
        {
            // Clone assigns every property afterwards, including nulls. A source with a null
            // AlarmHighEnabled therefore yields a clone with null there, not the false set here.
            this.initializeDefaults();
        }

        /// <summary>
        /// Units and range go into private fields and into the UnitsNameUS, UnitsNameSI
        /// and range properties, so Clone carries them.
        /// </summary>
        public SensorProperties(byte bitSize, byte selected, SENSOR_TYPEID typeID, bool usesInverted, bool alarmsUseReal, string unitsNameUS, string unitsNameSI, int rangeLowRaw, int rangeHighRaw) : this(bitSize, selected, typeID, usesInverted, alarmsUseReal)
        {
            // By this point the chained five-argument constructor has already run
            // initializeDefaults and set bit size, Selected, Connected, type and the two flags.
            this.unitsNameUS = unitsNameUS;
            this.unitsNameSI = unitsNameSI;
            this.rangeLowRaw = rangeLowRaw;
            this.rangeHighRaw = rangeHighRaw;
            // The same values also go into PropertyValue properties, because Clone copies only the
            // properties and not the private fields.
            this.UnitsNameUS = new PropertyValue(unitsNameUS);
            this.UnitsNameSI = new PropertyValue(unitsNameSI);
            this.SensorRangeLowRaw = new PropertyValue(rangeLowRaw);
            this.SensorRangeHighRaw = new PropertyValue(rangeHighRaw);
        }

        /// <summary>
        /// Alarms start off, inversion off, alarms compared on real values, and the audible alarm
        /// off.
        /// </summary>
        private void initializeDefaults()
        {
            // Every constructor calls this first, so these five properties are set on a new
            // instance. A caller or Clone can still set them to null later.
            this.AlarmHighEnabled = new PropertyValue(false);
            this.AlarmLowEnabled = new PropertyValue(false);
            this.UsesInversion = new PropertyValue(false);
            // The one default that starts true; each constructor that takes alarmsUseReal
            // overwrites it.
            this.AlarmsUseReal = new PropertyValue(true);
			this.IsAudibleAlarmEnabled = new PropertyValue(false);
		}

        /// <summary>
        /// A method for cloning a SensorProperties to support PUTSENSORPROP ops without changing underlying sensor def values
        /// </summary>
        /// <returns>Cloned SensorProperties</returns>
        public SensorProperties Clone()
        {
            // PropertyValue members are cloned one by one and a null stays null.
            return new SensorProperties
            {
                PropConnected = this.PropConnected == null ? null : this.PropConnected.Clone(),
                PropSensorChannel = this.PropSensorChannel == null ? null : this.PropSensorChannel.Clone(),
                PropSensorOrdinal = this.PropSensorOrdinal == null ? null : this.PropSensorOrdinal.Clone(),
                PropSensorEnabled = this.PropSensorEnabled == null ? null : this.PropSensorEnabled.Clone(),
                PropBitsize = this.PropBitsize == null ? null : this.PropBitsize.Clone(),
                PropStatsBitsize = this.PropStatsBitsize == null ? null : this.PropStatsBitsize.Clone(),
                PropAdvertBitSize = this.PropAdvertBitSize == null ? null : this.PropAdvertBitSize.Clone(),
                PropSelected = this.PropSelected == null ? null : this.PropSelected.Clone(),
                PropSensorType = this.PropSensorType == null ? null : this.PropSensorType.Clone(),
                DeviceSensor = this.DeviceSensor == null ? null : this.DeviceSensor.Clone(),
                UsesInversion = this.UsesInversion == null ? null : this.UsesInversion.Clone(),
                AlarmsUseReal = this.AlarmsUseReal == null ? null : this.AlarmsUseReal.Clone(),
                AlarmHighEnabled = this.AlarmHighEnabled == null ? null : this.AlarmHighEnabled.Clone(),
                AlarmHighRealValue = this.AlarmHighRealValue == null ? null : this.AlarmHighRealValue.Clone(),
                AlarmHighDeltaValue = this.AlarmHighDeltaValue == null ? null : this.AlarmHighDeltaValue.Clone(),
                AlarmLowEnabled = this.AlarmLowEnabled == null ? null : this.AlarmLowEnabled.Clone(),
                AlarmLowRealValue = this.AlarmLowRealValue == null ? null : this.AlarmLowRealValue.Clone(),
                AlarmLowDeltaValue = this.AlarmLowDeltaValue == null ? null : this.AlarmLowDeltaValue.Clone(),
                AlarmRaiseAfterTimeCumulative = this.AlarmRaiseAfterTimeCumulative == null ? null : this.AlarmRaiseAfterTimeCumulative.Clone(),
                HighAlarmRaiseAfterTimeCumulative = this.HighAlarmRaiseAfterTimeCumulative == null ? null : this.HighAlarmRaiseAfterTimeCumulative.Clone(),
                LowAlarmRaiseAfterTimeCumulative = this.LowAlarmRaiseAfterTimeCumulative == null ? null : this.LowAlarmRaiseAfterTimeCumulative.Clone(),
                AlarmRaiseAfterTime = this.AlarmRaiseAfterTime == null ? null : this.AlarmRaiseAfterTime.Clone(),
                HighAlarmRaiseAfterTime = this.HighAlarmRaiseAfterTime == null ? null : this.HighAlarmRaiseAfterTime.Clone(),
                LowAlarmRaiseAfterTime = this.LowAlarmRaiseAfterTime == null ? null : this.LowAlarmRaiseAfterTime.Clone(),
                UnitsNameUS = this.UnitsNameUS == null ? null : this.UnitsNameUS.Clone(),
                UnitsNameSI = this.UnitsNameSI == null ? null : this.UnitsNameSI.Clone(),
                SensorRangeLowRaw = this.SensorRangeLowRaw == null ? null : this.SensorRangeLowRaw.Clone(),
                SensorRangeHighRaw = this.SensorRangeHighRaw == null ? null : this.SensorRangeHighRaw.Clone(),
                UseCO2AutoCalibration = this.UseCO2AutoCalibration == null ? null : this.UseCO2AutoCalibration.Clone(),
                UseCO2ManCalibration = this.UseCO2ManCalibration == null ? null : this.UseCO2ManCalibration.Clone(),
                UseCO2AltitudeCompensation = this.UseCO2AltitudeCompensation == null ? null : this.UseCO2AltitudeCompensation.Clone(),
                AltitudeValue = this.AltitudeValue == null ? null : this.AltitudeValue.Clone(),
                AltitudeUnitsInEnglish = this.AltitudeUnitsInEnglish == null ? null : this.AltitudeUnitsInEnglish.Clone(),
                PropSensorName = this.PropSensorName == null ? null : this.PropSensorName.Clone(),
                PropSeriesName = this.PropSeriesName == null ? null : this.PropSeriesName.Clone(),
                PropVoltageLow = this.PropVoltageLow == null ? null : this.PropVoltageLow.Clone(),
                PropVoltageHigh = this.PropVoltageHigh == null ? null : this.PropVoltageHigh.Clone(),
                PropParamValue = this.PropParamValue == null ? null : this.PropParamValue.Clone(),
                PropSensorUnit = this.PropSensorUnit == null ? null : this.PropSensorUnit.Clone(),
                PropScaledLowValue = this.PropScaledLowValue == null ? null : this.PropScaledLowValue.Clone(),
                PropScaledHighValue = this.PropScaledHighValue == null ? null : this.PropScaledHighValue.Clone(),
                PropScalingSelection = this.PropScalingSelection == null ? null : this.PropScalingSelection.Clone(),
                PropIsCustomScaling = this.PropIsCustomScaling == null ? null : this.PropIsCustomScaling.Clone(),
                IsInterchangable = this.IsInterchangable,
                IsConfigurable = this.IsConfigurable,
                IsAdvertised = this.IsAdvertised,
                IsDerived = this.IsDerived,
                DependantOn = this.DependantOn,
                Order = this.Order,
                Type = this.Type,
                ChannelName = this.ChannelName,
                DefaultVisible = this.DefaultVisible,
                ChannelEnabled = this.ChannelEnabled,
                LoggingMode = this.LoggingMode == null ? null : this.LoggingMode.Clone(),
                StatisticsModeMaximum = this.StatisticsModeMaximum == null ? null : this.StatisticsModeMaximum.Clone(),
                StatisticsModeMinimum = this.StatisticsModeMinimum == null ? null : this.StatisticsModeMinimum.Clone(),
                StatisticsModeAverage = this.StatisticsModeAverage == null ? null : this.StatisticsModeAverage.Clone(),
                StatisticsModeStdDev = this.StatisticsModeStdDev == null ? null : this.StatisticsModeStdDev.Clone(),
                StatisticsModeSampleInterval = this.StatisticsModeSampleInterval == null ? null : this.StatisticsModeSampleInterval.Clone(),
				IsAudibleAlarmEnabled = this.IsAudibleAlarmEnabled == null ? null : this.IsAudibleAlarmEnabled.Clone(),
            };
        }

        /// <returns>Changed or not.</returns>
        internal bool UpdateSensorPropertiesWithSID(byte sid)
        {
            // With a null PropConnected the comparison is false and the new SID is always taken.
            var selectedSid = this.PropConnected?.AsUnsignedInteger8;
            // Example: when Connected holds 5 and sid is 5, the method returns false and nothing
            // changes.
            if (selectedSid == sid)
            {
                return false;
            }

            // Only Connected moves here; PropSelected keeps its value. Example: with Selected and
            // Connected both 5 and sid 7, Connected becomes 7 while Selected stays 5. The log
            // reads "changed from 5 to 7", the DynamicSensor is updated with SID 7, and the method
            // returns true.
            this.PropConnected = new PropertyValue(sid);
            // 0x00, 0xFE and 0xFF only set Connected; any other SID also updates the dynamic
            // sensor definition.
            if (sid != 0xFF && sid != 0x00 && sid != 0xFE)
            {
                // Reads PropSelected, which is null after the constructor that sets only ordinal
                // and enabled.
                _logger.Verbose(string.Format("SensorInfoOperation.RunGetSensorInfo: changed from {0} to {1}", this.PropSelected.AsUnsignedInteger8, sid));
                // Assumes DeviceSensor is a DynamicSensor; for any other type the cast gives null
                // and the next call throws.
                var sensor = this.DeviceSensor as DynamicSensor;
                // Only the SID differs from call to call; the remaining arguments are fixed
                // constants handed to DynamicSensor.UpdateSensor.
                sensor.UpdateSensor(sid, false, double.NaN, double.NaN, 0, 0, "", "", 0);
            }
            // True means Connected was replaced, including for 0x00, 0xFE and 0xFF, where the
            // sensor itself is left alone.
            return true;
        }

        /// <summary>
        /// Stays null until SetDependantOnSensors runs, since no constructor sets it. Clone copies
        /// the reference, so a clone and its source share one array, and an edit to its elements
        /// shows in both.
        /// </summary>
        public int[] DependantOn { get; internal set; }

        /// <summary>
        /// The passed value is kept as Selected, and Connected gets a new PropertyValue with the
        /// same SID so the two are not shared.
        /// </summary>
        public void SetSensorSelected(PropertyValue sensorSID)
        {
            // sensorSID must not be null, because the next line reads it through PropSelected and
            // would throw.
            this.PropSelected = sensorSID;
            this.PropConnected = new PropertyValue(this.PropSelected.AsUnsignedInteger8);
        }

        /// <summary>
        /// The array is stored by reference.
        /// </summary>
        public void SetDependantOnSensors(int[] dependantOnSensors)
        {
            // Replaces any earlier array; passing null sets DependantOn back to null.
            this.DependantOn = dependantOnSensors;
        }


        /// <summary>
        /// Only the ordinal-and-enabled constructor sets this. It derives PropSensorChannel from it
        /// there and never again.
        /// </summary>
        public PropertyValue PropSensorOrdinal { get; set; }

        public PropertyValue PropSensorEnabled { get; set; }

        public PropertyValue PropParamValue { get; set; }
        public PropertyValue PropSensorUnit { get; set; }
		public PropertyValue PropScaledLowValue { get; set; }
        public PropertyValue PropScaledHighValue { get; set; }
        public PropertyValue PropScalingSelection { get; set; }
		public PropertyValue PropIsCustomScaling { get; set; }
		/// <summary>
		/// Holds the ordinal minus one as computed in the constructor. Assigning this or
		/// PropSensorOrdinal later does not change the other.
		/// </summary>
		public PropertyValue PropSensorChannel { get; set; }

        public PropertyValue PropSensorName { get; set; }

        public PropertyValue PropSeriesName { get; set; }

        public PropertyValue PropVoltageLow { get; set; }

        public PropertyValue PropVoltageHigh { get; set; }

        /// <summary>
        /// UpdateSensorPropertiesWithSID changes this when a different SID arrives, and
        /// SetSensorSelected resets it. Constructors that take a selected value start it equal to
        /// PropSelected; the ordinal constructor leaves it null.
        /// </summary>
        public PropertyValue PropConnected { get; set; }

        /// <summary>
        /// The three bitSize constructors store this with the 8-bit tag; the ordinal constructor
        /// leaves it null.
        /// </summary>
        public PropertyValue PropBitsize { get; set; }

        public PropertyValue PropStatsBitsize { get; set; }

        public PropertyValue PropAdvertBitSize { get; set; }

        /// <summary>
        /// UpdateSensorPropertiesWithSID only reads this for its log line and never changes it;
        /// SetSensorSelected replaces it.
        /// </summary>
        public PropertyValue PropSelected { get; set; }

        public PropertyValue PropSensorType { get; set; }

        /// <summary>
        /// Starts false from initializeDefaults; the constructors taking usesInverted replace it.
        /// </summary>
        public PropertyValue UsesInversion { get; set; }

        public PropertyValue AlarmsUseReal { get; set; }

        /// <summary>
        /// Only the eleven-argument and nine-argument constructors set the unit names and raw
        /// range; after the other constructors they are null.
        /// </summary>
        public PropertyValue UnitsNameUS { get; set; }

        public PropertyValue UnitsNameSI { get; set; }

        public PropertyValue SensorRangeLowRaw { get; set; }

        public PropertyValue SensorRangeHighRaw { get; set; }

        /// <summary>
        /// No constructor sets this. Clone calls DeviceSensors.Clone on it, and
        /// UpdateSensorPropertiesWithSID casts it to DynamicSensor.
        /// </summary>
        public DeviceSensors DeviceSensor { get; set; }

        /// <summary>
        /// Starts false, as does AlarmLowEnabled. The threshold, delta and raise-after properties
        /// below have no default and stay null until assigned.
        /// </summary>
        public PropertyValue AlarmHighEnabled { get; set; }

        public PropertyValue AlarmHighRealValue { get; set; }

        public PropertyValue AlarmHighDeltaValue { get; set; }

        public PropertyValue AlarmRaiseAfterTime { get; set; }

        public PropertyValue HighAlarmRaiseAfterTime { get; set; }

        public PropertyValue LowAlarmRaiseAfterTime { get; set; }

        public PropertyValue AlarmRaiseAfterTimeCumulative { get; set; }

        public PropertyValue HighAlarmRaiseAfterTimeCumulative { get; set; }

        public PropertyValue LowAlarmRaiseAfterTimeCumulative { get; set; }

        public PropertyValue AlarmLowEnabled { get; set; }

        public PropertyValue AlarmLowRealValue { get; set; }

        public PropertyValue AlarmLowDeltaValue { get; set; }

        /// <summary>
        /// No constructor sets the logging and statistics properties. They stay null until
        /// assigned, and Clone keeps them null.
        /// </summary>
        public PropertyValue LoggingMode { get; set; }

        public PropertyValue StatisticsModeMaximum { get; set; }

        public PropertyValue StatisticsModeMinimum { get; set; }

        public PropertyValue StatisticsModeAverage { get; set; }

        public PropertyValue StatisticsModeStdDev { get; set; }

        public PropertyValue StatisticsModeSampleInterval { get; set; }

        /// <summary>
        /// The CO2 and altitude properties likewise start null and are only touched here by Clone.
        /// </summary>
        public PropertyValue UseCO2AutoCalibration { get; set; }

        public PropertyValue UseCO2ManCalibration { get; set; }

        public PropertyValue UseCO2AltitudeCompensation { get; set; }

        public PropertyValue AltitudeValue { get; set; }
        
        public PropertyValue AltitudeUnitsInEnglish { get; set; }
		/// <summary>
		/// Starts false from initializeDefaults, and no constructor argument replaces it.
		/// </summary>
		public PropertyValue IsAudibleAlarmEnabled { get; set; }

		/// <summary>
		/// Taken from the current session when the type is first used, so a session must exist
		/// before then.
		/// </summary>
		static ILogger _logger = NorsaFen.Current.Logger;
	}
}
