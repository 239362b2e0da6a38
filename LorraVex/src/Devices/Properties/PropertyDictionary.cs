/*
 * Holds a device's PropertyEntry objects by name and resolves dotted paths that start with
 * DeviceChannel into single sensor or real-time settings. GetProperty and SetProperty parse these
 * paths the same way: the name is split on dots, the first token selects the stored channel entry,
 * and later tokens select one field of that channel's sensor or real-time properties.
 * StoreProperty and Merge add or replace whole entries, and StoreProperty refuses to replace
 * read-only ones. GetProperties builds a new dictionary of matching entries, while Commit and
 * Rollback pass through to every entry. GetProperty's lookups and all of StoreProperty hold one
 * private lock object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace LorraVex.Devices.Properties
{
    /// <summary>
    /// Channel entries are looked up by the first dotted token, such as DeviceChannel2. They must
    /// be stored under that bare name for sensor paths to resolve.
    /// </summary>
    public class PropertyDictionary : Dictionary<string, PropertyEntry>
    {
        /// <summary>
        /// Fetched for every new instance, including the result dictionaries that GetProperties
        /// builds.
        /// </summary>
        private Logs.ILogger _logger = NorsaFen.Current.GetInstance<Logs.ILogger>();
        /// <summary>
        /// Private lock object shared by GetProperty's lookups and StoreProperty's
        /// check-and-replace. C# locks are re-entrant on one thread, so StoreProperty can call
        /// GetProperty while it already holds this lock.
        /// </summary>
        private Object _storeProperty = new Object();

        /// <summary>
        /// Remove the propertyEntry associated with propertyName
        /// </summary>
        /// <param name="propertyName">string that is the name of the PropertyEntry (e.g. UnitInfo/FirmwareRev)</param>
        /// <returns>true if successful, false otherwise (and if there is no PropertyEntry named propertyName)</returns>
        public bool DeleteProperty(string propertyName)
        {
            _logger?.Debug( $"DeleteProperty: Removing the PropertyEntry named {propertyName}");
            try
            {
                // Remove returns false for an absent key, so a missing property gives false
                // without an exception. The catch handles exceptions such as the
                // ArgumentNullException thrown for a null key, logs them and also returns false.
                return Remove(propertyName);
            }
            catch (Exception e)
            {
                _logger?.Error( $"DeleteProperty: Caught exception removing the PropertyEntry named {propertyName}, ex = {e}");
                return false;
            }
        }

        /// <summary>
        /// Find the PropertyEntry associated with the propertyName string
        /// </summary>
        /// <param name="propertyName">string that is the name of the PropertyEntry (e.g. UnitInfo/FirmwareRev)</param>
        /// <returns>The PropertyEntry, or null if no PropertyEntry is found</returns>
        public PropertyEntry GetProperty(string propertyName)
        {
            // Sensor paths take this branch: "DeviceChannel2.Sensor.ScaledHigh" splits into
            // DeviceChannel2, Sensor and ScaledHigh. tokens[0] selects the stored channel entry
            // and the later tokens select one field of it. Any other name is a plain key lookup in
            // the else branch below.
            if (propertyName.StartsWith("DeviceChannel")) //sensor property
            {
                string[] tokens = propertyName.Split('.');
                PropertyEntry entry = null;
                lock (_storeProperty)
                {
                    // Only the channel lookup is locked; all the field reads below run after the
                    // lock is released.
                    TryGetValue(tokens[0], out entry);
                }
                // A missing channel gives null, whatever the rest of the path says.
                if (entry == null)
                    return entry;

                // A path of one or two tokens, such as "DeviceChannel2" or
                // "DeviceChannel2.Sensor", returns the stored channel entry itself. Three or more
                // tokens return a single field wrapped in a new entry.
                if (tokens.Length >= 3)
                {
                    PropertyValue sensorValue = null;
                    PropertyEntry sensorEntry = null;
                    // tokens[1] picks the group, Sensor or Realtime. An unknown group or field
                    // leaves sensorValue null, and the method then returns null rather than
                    // falling back to the channel entry.
                    switch (tokens[1])
                    {
                        case "Sensor":
                            // tokens[2] names the sensor field. Each case calls
                            // GetUpdatedSensorProperties() again and takes one PropertyValue from
                            // the object it returns.
                            switch (tokens[2])
                            {
                                case "IsCustomScaling":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropIsCustomScaling;
                                    break;
                                case "ScalingSelector":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropScalingSelection;
                                    break;
                                case "SensorName":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropSensorName;
                                    break;
                                case "SeriesName":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropSeriesName;
                                    break;
                                case "Enabled":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropSensorEnabled;
                                    break;
                                case "BitSize":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropBitsize;
                                    break;
                                case "Selected":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropSelected;
                                    break;
                                case "Connected":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropConnected;
                                    break;
                                case "SensorType":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropSensorType;
                                    break;
                                // Scaled and raw range ends are separate fields: ScaledHigh and
                                // ScaledLow read the scaled values, RawHigh and RawLow read
                                // SensorRangeHighRaw and SensorRangeLowRaw.
                                case "ScaledHigh":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropScaledHighValue;
                                    break;
                                case "ScaledLow":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropScaledLowValue;
                                    break;
                                case "RawHigh":
                                    sensorValue = entry.GetUpdatedSensorProperties().SensorRangeHighRaw;
                                    break;
                                case "RawLow":
                                    sensorValue = entry.GetUpdatedSensorProperties().SensorRangeLowRaw;
                                    break;
                                // Several path tokens differ from the field they read: CustomUnits
                                // reads PropSensorUnit, ScalingSelector reads PropScalingSelection
                                // and Enabled reads PropSensorEnabled.
                                case "CustomUnits":
                                    sensorValue = entry.GetUpdatedSensorProperties().PropSensorUnit;
                                    break;
                                case "Alarm": // Sensor.Alarm>
                                    // Alarm paths carry a fourth token. High or Low then read a
                                    // fifth token that names the field; otherwise the fourth token
                                    // is an alarm-wide setting. Examples:
                                    // DeviceChannel1.Sensor.Alarm.High.Value and
                                    // DeviceChannel1.Sensor.Alarm.AudibleAlarm.
                                    if (tokens.Length < 4) //Sensor.Alarm.<High/Low/RaiseTime/RaiseTimeCumulative/AudibleAlarm>
                                    {
                                        _logger?.Debug($"GetProperty: Alarms - PropertyTokens length is {tokens.Length}, too short"); //Sensor.Alarms.?
                                        break;
                                    }
                                    // An unrecognised fourth token leaves sensorValue null, so the
                                    // whole lookup returns null.
                                    switch (tokens[3])
                                    {
                                        case "High":
                                            switch (tokens[4])
                                            {
                                                case "Enabled":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmHighEnabled;
                                                    break;
                                                case "Value":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmHighRealValue;
                                                    break;
                                                case "Delta":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmHighDeltaValue;
                                                    break;
                                                case "RaiseTime":
                                                    sensorValue = entry.GetUpdatedSensorProperties().HighAlarmRaiseAfterTime;
                                                    break;
                                                // The cumulative key repeats the side name, so the
                                                // path is ...Alarm.High.HighRaiseTimeCumulative. The
                                                // path ...Alarm.High.RaiseTimeCumulative matches no
                                                // case and yields null.
                                                case "HighRaiseTimeCumulative":
                                                    sensorValue = entry.GetUpdatedSensorProperties().HighAlarmRaiseAfterTimeCumulative;
                                                    break;
                                            }
                                            break;
                                        case "Low":
                                            // Low mirrors High using the AlarmLow* and LowAlarm*
                                            // fields. Its cumulative key is
                                            // LowRaiseTimeCumulative.
                                            switch (tokens[4])
                                            {
                                                case "Enabled":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmLowEnabled;
                                                    break;
                                                case "Value":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmLowRealValue;
                                                    break;
                                                case "Delta":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmLowDeltaValue;
                                                    break;
                                                case "RaiseTime":
                                                    sensorValue = entry.GetUpdatedSensorProperties().LowAlarmRaiseAfterTime;
                                                    break;
                                                case "LowRaiseTimeCumulative":
                                                    sensorValue = entry.GetUpdatedSensorProperties().LowAlarmRaiseAfterTimeCumulative;
                                                    break;
                                            }
                                            break;
                                        // Without High or Low, RaiseTime and RaiseTimeCumulative
                                        // read the alarm-wide fields, separate from the per-side
                                        // HighAlarm* and LowAlarm* values.
                                        case "RaiseTime":
                                            sensorValue = entry.GetUpdatedSensorProperties().AlarmRaiseAfterTime;
                                            break;
                                        case "RaiseTimeCumulative":
                                            sensorValue = entry.GetUpdatedSensorProperties().AlarmRaiseAfterTimeCumulative;
                                            break;
                                        case "AudibleAlarm":
                                            sensorValue = entry.GetUpdatedSensorProperties().IsAudibleAlarmEnabled;
                                            break;
                                    }
                                    break;
                                case "Burst": // Sensor.Burst>.<High/Low>.<Enabled/Value/Delta>.
                                    // Burst paths read the same AlarmHigh* and AlarmLow* fields as
                                    // the Alarm branch, limited to Enabled, Value and Delta. Burst
                                    // has no raise-time or AudibleAlarm key.
                                    if (tokens.Length < 4) //Sensor.Burst.<High/Low/RaiseTime>.?
                                    {
                                        _logger?.Debug($"GetProperty: Burst - PropertyTokens length is {tokens.Length}, too short"); //Sensor.Alarms.?
                                        break;
                                    }
                                    // Only High and Low are recognised after Burst; any other
                                    // fourth token yields null.
                                    switch (tokens[3])
                                    {
                                        case "High":
                                            switch (tokens[4])
                                            {
                                                case "Enabled":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmHighEnabled;
                                                    break;
                                                case "Value":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmHighRealValue;
                                                    break;
                                                case "Delta":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmHighDeltaValue;
                                                    break;
                                            }
                                            break;
                                        case "Low":
                                            switch (tokens[4])
                                            {
                                                case "Enabled":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmLowEnabled;
                                                    break;
                                                case "Value":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmLowRealValue;
                                                    break;
                                                case "Delta":
                                                    sensorValue = entry.GetUpdatedSensorProperties().AlarmLowDeltaValue;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case "Statistics":  // Sensor.Statistics>.<Maximum/Minimum/Average/StdDeviation>
                                    // The statistic comes from tokens[3], for example
                                    // DeviceChannel1.Sensor.Statistics.Average. SampleInterval is
                                    // accepted as well.
                                    if (tokens.Length < 4) //Sensor.Statistics.<Samples>.?
                                    {
                                        _logger?.Debug($"GetProperty: Statistics - PropertyTokens length is {tokens.Length}, too short"); //Sensor.Statistics.?
                                        break;
                                    }
                                    switch (tokens[3])
                                    {
                                        case "Maximum":
                                            sensorValue = entry.GetUpdatedSensorProperties().StatisticsModeMaximum;
                                            break;
                                        case "Minimum":
                                            sensorValue = entry.GetUpdatedSensorProperties().StatisticsModeMinimum;
                                            break;
                                        case "Average":
                                            sensorValue = entry.GetUpdatedSensorProperties().StatisticsModeAverage;
                                            break;
                                        case "StdDeviation":
                                            sensorValue = entry.GetUpdatedSensorProperties().StatisticsModeStdDev;
                                            break;
                                        case "SampleInterval":
                                            sensorValue = entry.GetUpdatedSensorProperties().StatisticsModeSampleInterval;
                                            break;
                                    }
                                    break;
                                // CO2 calibration and altitude settings are one level deep and are
                                // addressed directly by tokens[2].
                                case "UseCO2AutoCalibration":
                                    sensorValue = entry.GetUpdatedSensorProperties().UseCO2AutoCalibration;
                                    break;
                                case "UseCO2ManualCalibration":
                                    sensorValue = entry.GetUpdatedSensorProperties().UseCO2ManCalibration;
                                    break;
                                case "UseCO2AltitudeCompensation":
                                    sensorValue = entry.GetUpdatedSensorProperties().UseCO2AltitudeCompensation;
                                    break;
                                case "AltitudeValue":
                                    sensorValue = entry.GetUpdatedSensorProperties().AltitudeValue;
                                    break;
                                case "AltitudeUnitsInEnglish":
                                    sensorValue = entry.GetUpdatedSensorProperties().AltitudeUnitsInEnglish;
                                    break;
                            }
                            break;
                        case "Realtime":
                            // Every Realtime path with three or more tokens returns the real-time
                            // sensor name, read with AsString and rewrapped as a new string value.
                            // tokens[2] is not examined in this branch.
                            sensorValue = new PropertyValue(TAG_TYPEID.TYPEIDString, entry.GetRealTimeProperties().SensorName.AsString);
                            break;
                    }
                    // The chosen field is wrapped in a new CONFIGURABLE entry named by the full
                    // dotted path. The wrapper is not stored in this dictionary; SetProperty with
                    // the same path is what assigns the field.
                    if (sensorValue != null)
                    {
                        sensorEntry = new PropertyEntry(propertyName, PROPERTY_CATEGORY.CONFIGURABLE, sensorValue, null);
                        return sensorEntry;
                    }
                    else
                        return null;
                }
                else
                    return entry;
            }
            else
            {
                try
                {
                    // Plain names get a direct key lookup under the lock, which returns null for
                    // an absent key. Any exception is logged and also turns into null.
                    lock (_storeProperty)
                    {
                        PropertyEntry val = null;
                        return TryGetValue(propertyName, out val) ? val : null;

                    }
                }
                catch (Exception e)
                {
                    _logger?.Error( $"PropertyEntry: Caught exception trying to get PropertyEntry named {propertyName}, ex = {e}");
                    return null;
                }
            }

        }


        /// <summary>
        /// Updates the property entry for propertyName in the dictionary with propertyValue
        /// </summary>
        /// <param name="propertyName">Name of the property entry to be updated</param>
        /// <param name="propertyValue">Value to update the property with</param>
        public void SetProperty(string propertyName, PropertyValue propertyValue)
        {
            // tokenName is the key to look up: the whole name for plain properties, or only the
            // first dotted token for channel paths. For example, DeviceChannel2.Sensor.Enabled
            // gives DeviceChannel2.
            string tokenName = propertyName;
            string[] tokens = null;

            if (propertyName.StartsWith("DeviceChannel")) //sensor property
            {
                // tokens stays null for plain names, and the later tokens != null check uses that
                // to tell the two kinds of name apart.
                tokens = propertyName.Split('.');
                tokenName = tokens[0];
            }

            // For channel paths tokenName has no dots, so GetProperty returns the stored channel
            // entry itself and never a wrapper.
            PropertyEntry entry = GetProperty(tokenName); //get entry from Device.Properties
            if (entry == null)
            {
                // the entry is not in the dictionary
                // add a new entry, with a PROPERTY_CATEGORY of configurable
                PropertyEntry userEntry = new PropertyEntry(propertyName, PROPERTY_CATEGORY.CONFIGURABLE, propertyValue, null);
                // The indexer adds the new entry or overwrites one with the same key. For a
                // channel path whose channel is missing, the entry is created from the full dotted
                // propertyName, so no channel entry appears and later field writes still find no
                // channel.
                this[userEntry.PropertyName] = userEntry;
            }
            else
            {
                // Field writes need a channel path of three or more tokens. For example,
                // DeviceChannel2.Sensor.Alarm.Low.Value has five tokens and ends at
                // AlarmLowRealValue. Plain names and one- or two-token channel paths replace the
                // entry's whole value in the else branch.
                if (tokens != null && tokens.Length >= 3)
                {
                    // Unrecognised groups or field names fall through every switch with no write
                    // and no log, so a misspelled path changes nothing.
                    switch (tokens[1])
                    {
                        case "Sensor":
                            // Each case assigns propertyValue to one field of the object returned
                            // by GetUpdatedSensorProperties(), mirroring the read cases in
                            // GetProperty.
                            switch (tokens[2])
                            {
                                case "IsCustomScaling":
                                    entry.GetUpdatedSensorProperties().PropIsCustomScaling = propertyValue;
                                    break;
                                case "ScalingSelector":
                                    entry.GetUpdatedSensorProperties().PropScalingSelection = propertyValue;
                                    break;
                                case "SeriesName":
                                    entry.GetUpdatedSensorProperties().PropSeriesName = propertyValue;
                                    break;
                                case "SensorName":
                                    entry.GetUpdatedSensorProperties().PropSensorName = propertyValue;
                                    break;
                                case "Enabled":
                                    entry.GetUpdatedSensorProperties().PropSensorEnabled = propertyValue;
                                    break;
                                case "BitSize":
                                    entry.GetUpdatedSensorProperties().PropBitsize = propertyValue;
                                    break;
                                case "Selected":
                                    // Selected takes the caller's value only for an
                                    // interchangeable sensor. Otherwise propertyValue is discarded
                                    // and the selection is set to a PropertyValue built from
                                    // DeviceSensor.SID.
                                    if (entry.GetUpdatedSensorProperties().IsInterchangable)
                                        entry.GetUpdatedSensorProperties().PropSelected = propertyValue;
                                    else
                                        entry.GetUpdatedSensorProperties().PropSelected = new PropertyValue(entry.GetUpdatedSensorProperties().DeviceSensor.SID);
                                    break;
                                case "SensorType":
                                    entry.GetUpdatedSensorProperties().PropSensorType = propertyValue;
                                    break;
                                case "ScaledHigh":
                                    entry.GetUpdatedSensorProperties().PropScaledHighValue = propertyValue;
                                    break;
                                case "ScaledLow":
                                    entry.GetUpdatedSensorProperties().PropScaledLowValue = propertyValue;
                                    break;
                                case "CustomUnits":
                                    entry.GetUpdatedSensorProperties().PropSensorUnit = propertyValue;
                                    break;
                                case "RawHigh":
                                    entry.GetUpdatedSensorProperties().SensorRangeHighRaw = propertyValue;
                                    break;
                                case "RawLow":
                                    entry.GetUpdatedSensorProperties().SensorRangeLowRaw = propertyValue;
                                    break;
                                case "Alarm": // Sensor.Alarm>.Set true/false when enabling Audible Alarm
                                    // As in GetProperty, tokens[3] picks High, Low or an
                                    // alarm-wide setting, and High and Low take the field name
                                    // from tokens[4].
                                    if (tokens.Length < 4) //Sensor.Alarm.<High/Low/RaiseTime/RaiseTimeCumulative/AudibleAlarm>
                                    {
                                        _logger?.Debug($"SetProperty: Alarms - PropertyTokens length is {tokens.Length}, too short");
                                        break;
                                    }
                                    switch (tokens[3])
                                    {
                                        case "High": 
                                            switch (tokens[4])
                                            {
                                                case "Enabled": // Sensor.Alarm.High.Enabled true/false
                                                    entry.GetUpdatedSensorProperties().AlarmHighEnabled = propertyValue;
                                                    break;
                                                case "Value": // Sensor.Alarm.High.Value
                                                    entry.GetUpdatedSensorProperties().AlarmHighRealValue = propertyValue;
                                                    break;
                                                case "Delta": // Sensor.Alarm.High.Delta
                                                    entry.GetUpdatedSensorProperties().AlarmHighDeltaValue = propertyValue;
                                                    break;
                                                case "RaiseTime": // Sensor.Alarm.High.RaiseTime
                                                    entry.GetUpdatedSensorProperties().HighAlarmRaiseAfterTime = propertyValue;
                                                    break;
                                                case "HighRaiseTimeCumulative": // Sensor.Alarm.High.HighRaiseTimeCumulative
                                                    entry.GetUpdatedSensorProperties().HighAlarmRaiseAfterTimeCumulative = propertyValue;
                                                    break;
                                            }
                                            break;
                                        case "Low":
                                            switch (tokens[4])
                                            {
                                                case "Enabled": // Sensor.Alarm.Low.Enabled true/false
                                                    entry.GetUpdatedSensorProperties().AlarmLowEnabled = propertyValue;
                                                    break;
                                                case "Value": // Sensor.Alarm.Low.Value
                                                    entry.GetUpdatedSensorProperties().AlarmLowRealValue = propertyValue;
                                                    break;
                                                case "Delta": // Sensor.Alarm.Low.Delta
                                                    entry.GetUpdatedSensorProperties().AlarmLowDeltaValue = propertyValue;
                                                    break;
                                                case "RaiseTime": // Sensor.Alarm.Low.RaiseTime
                                                    entry.GetUpdatedSensorProperties().LowAlarmRaiseAfterTime = propertyValue;
                                                    break;
                                                case "LowRaiseTimeCumulative": // Sensor.Alarm.Low.LowRaiseTimeCumulative
                                                    entry.GetUpdatedSensorProperties().LowAlarmRaiseAfterTimeCumulative = propertyValue;
                                                    break;
                                            }
                                            break;
                                        case "RaiseTime": // Sensor.Alarm.RaiseTime
                                            entry.GetUpdatedSensorProperties().AlarmRaiseAfterTime = propertyValue;
                                            break;
                                        case "RaiseTimeCumulative": // Sensor.Alarm.RaiseTimeCumulative
                                            entry.GetUpdatedSensorProperties().AlarmRaiseAfterTimeCumulative = propertyValue;
                                            break;
                                        case "AudibleAlarm": // Sensor.Alarm.AudibleAlarm true/false - enable/disable audible alarm
                                            entry.GetUpdatedSensorProperties().IsAudibleAlarmEnabled = propertyValue;
                                            break;
                                    }
                                    break;
                                case "Burst": // Sensor.Burst>.<High/Low>.<Enabled/Value/Delta>.
                                    // Burst writes go to the same AlarmHigh* and AlarmLow* fields
                                    // as Alarm.High and Alarm.Low, so either path changes the same
                                    // settings.
                                    if (tokens.Length < 4) //Sensor.Burst.<High/Low/RaiseTime>.?
                                    {
                                        _logger?.Debug($"SetProperty: Alarms - PropertyTokens length is {tokens.Length}, too short");
                                        break;
                                    }
                                    // Only High and Low are recognised after Burst; any other
                                    // fourth token writes nothing.
                                    switch (tokens[3])
                                    {
                                        case "High":
                                            switch (tokens[4])
                                            {
                                                case "Enabled":
                                                    entry.GetUpdatedSensorProperties().AlarmHighEnabled = propertyValue;
                                                    break;
                                                case "Value":
                                                    entry.GetUpdatedSensorProperties().AlarmHighRealValue = propertyValue;
                                                    break;
                                                case "Delta":
                                                    entry.GetUpdatedSensorProperties().AlarmHighDeltaValue = propertyValue;
                                                    break;
                                            }
                                            break;
                                        case "Low":
                                            switch (tokens[4])
                                            {
                                                case "Enabled":
                                                    entry.GetUpdatedSensorProperties().AlarmLowEnabled = propertyValue;
                                                    break;
                                                case "Value":
                                                    entry.GetUpdatedSensorProperties().AlarmLowRealValue = propertyValue;
                                                    break;
                                                case "Delta":
                                                    entry.GetUpdatedSensorProperties().AlarmLowDeltaValue = propertyValue;
                                                    break;
                                            }
                                            break;
                                    }
                                    break;
                                case "Statistics":  // Sensor.Statistics>.<Maximum/Minimum/Average/StdDeviation>
                                    if (tokens.Length < 4) //Sensor.Statistics.<Samples>.?
                                    {
                                        _logger?.Debug($"SetProperty: Statistics - PropertyTokens length is {tokens.Length}, too short");
                                        break;
                                    }
                                    // tokens[3] names the statistic field; an unknown name writes
                                    // nothing.
                                    switch (tokens[3])
                                    {
                                        case "Maximum":
                                            entry.GetUpdatedSensorProperties().StatisticsModeMaximum = propertyValue;
                                            break;
                                        case "Minimum":
                                            entry.GetUpdatedSensorProperties().StatisticsModeMinimum = propertyValue;
                                            break;
                                        case "Average":
                                            entry.GetUpdatedSensorProperties().StatisticsModeAverage = propertyValue;
                                            break;
                                        case "StdDeviation":
                                            entry.GetUpdatedSensorProperties().StatisticsModeStdDev = propertyValue;
                                            break;
                                        case "SampleInterval":
                                            entry.GetUpdatedSensorProperties().StatisticsModeSampleInterval = propertyValue;
                                            break;
                                    }
                                    break;
                                // CO2 and altitude settings are single fields named directly by
                                // tokens[2].
                                case "UseCO2AutoCalibration":
                                    entry.GetUpdatedSensorProperties().UseCO2AutoCalibration = propertyValue;
                                    break;
                                case "UseCO2ManualCalibration":
                                    entry.GetUpdatedSensorProperties().UseCO2ManCalibration = propertyValue;
                                    break;
                                case "UseCO2AltitudeCompensation":
                                    entry.GetUpdatedSensorProperties().UseCO2AltitudeCompensation = propertyValue;
                                    break;
                                case "AltitudeValue":
                                    entry.GetUpdatedSensorProperties().AltitudeValue = propertyValue;
                                    break;
                                case "AltitudeUnitsInEnglish":
                                    entry.GetUpdatedSensorProperties().AltitudeUnitsInEnglish = propertyValue;
                                    break;
                            }
                            break;
                        case "Realtime":
                            // Only SensorName is writable under Realtime; any other field name is
                            // ignored.
                            switch (tokens[2])
                            {
                                case "SensorName":
                                    entry.GetRealTimeProperties().SensorName = propertyValue;
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    // Replaces the value of the entry found above. This covers plain names and
                    // channel paths shorter than three tokens.
                    entry.SetPropertyValue(propertyValue);
                }
            }
        }

        /// <summary>
        /// Stores a new property in the dictionary. The format for propertyName is <category>_<property name>
        /// If a key already exists matching the entry's propertyName, it will be overwritten.
        /// </summary>
        /// <param name="propertyEntry">PropertyEntry to be added to the dictionary</param>
        public void StoreProperty(PropertyEntry propertyEntry)
        {
            // The lookup and the add or replace run under one lock, so concurrent StoreProperty
            // calls for the same name cannot interleave between the check and Add.
            lock (_storeProperty)
            {
                // GetProperty re-enters the lock already held here. For a plain name, null means
                // the key is absent, so Add inserts a new key.
                if (GetProperty(propertyEntry.PropertyName) == null)
                {
                    // if there isn't an entry for the property
                    Add(propertyEntry.PropertyName, propertyEntry); // then add it
                }
                else
                {
                    PropertyEntry entry = GetProperty(propertyEntry.PropertyName);
                    // A null here logs an error and leaves the dictionary unchanged.
                    if (entry == null)
                    {
                        _logger.Error("StoreProperty: property null for property name: " + propertyEntry.PropertyName);
                        return;
                    }
                    else if (entry.Category == PROPERTY_CATEGORY.READONLY)
                    {
                        // Read-only entries are never replaced; the incoming entry is dropped
                        // without a log or an error.
                        return;
                    }
                    // Remove then Add swaps in the new object. Code that still holds the old
                    // PropertyEntry keeps a reference that is no longer in the dictionary.
                    Remove(propertyEntry.PropertyName);

                    // if the PropertyEntry already exists - replace it with the new one
                    Add(propertyEntry.PropertyName, propertyEntry);
                }
            }
        }

        /// <summary>
        /// Merge the PropertyDictionaries. Add any PropertyEntry in <paramref name="dict"/> to
        /// the current object that doesn't already exist in the current object.
        /// </summary>
        /// <param name="dict"><see cref="PropertyDictionary"/> dictionary to merge into the current object</param>
        public void Merge(PropertyDictionary dict)
        {
            foreach (KeyValuePair<string, PropertyEntry> d in dict)
            {
                // Only keys missing here are passed on, so existing entries win even when they are
                // writable. StoreProperty keys each added entry by its own PropertyName rather
                // than d.Key, and both dictionaries then hold the same PropertyEntry object.
                if (!Keys.Contains(d.Key))
                    StoreProperty(d.Value);
            }

        }

        /// <summary>
        /// Search the PropertyDictionary to find all PropertyEntries that match
        /// the requested <paramref name="category"/>
        /// </summary>
        /// <param name="category"><see cref="PROPERTY_CATEGORY"/> Category that the requested
        /// property must belong to</param>
        /// <returns>A new PropertyDictionary containing the matching PropertyEntries</returns>
        public PropertyDictionary GetProperties(PROPERTY_CATEGORY category)
        {
            PropertyDictionary dictionary = new PropertyDictionary();
            // CUSTOM always gives an empty result in this overload; the overload that takes a name
            // list is the one that selects CUSTOM entries.
            if (category == PROPERTY_CATEGORY.CUSTOM)
            {
                return dictionary;
            }

            foreach (PropertyEntry value in Values)
            {
                if (value.Category.Equals(category))
                {
                    // Entries are keyed by their own PropertyName and are the same objects as in
                    // this dictionary, so edits made through the result reach these entries.
                    dictionary.Add(value.PropertyName, value);
                }
            }
            // The result is empty, never null, when nothing matches.
            return dictionary;
        }

        /// <summary>
        /// Search the PropertyDictionary to find all PropertyEntries that match
        /// the requested <paramref name="category"/>
        /// </summary>
        /// <param name="category"><see cref="PROPERTY_CATEGORY"/> Category that the requested
        /// property must belong to</param>
        /// <returns>A new PropertyDictionary containing the matching PropertyEntries</returns>
        public PropertyDictionary GetProperties(PROPERTY_CATEGORY category, List<string> propertyNames)
        {
            PropertyDictionary dictionary = new PropertyDictionary();

            foreach (PropertyEntry value in Values)
            {
                // For CUSTOM, entries are picked by exact PropertyName from propertyNames,
                // whatever their Category. For example, names A and C over entries A and B give
                // just A. For other categories propertyNames is never read and may be null.
                if (category == PROPERTY_CATEGORY.CUSTOM)
                {
                    if (propertyNames.Contains(value.PropertyName))
                    {
                        dictionary.Add(value.PropertyName, value);
                    }
                }
                else
                {
                    if (value.Category.Equals(category))
                    {
                        dictionary.Add(value.PropertyName, value);
                    }
                }

            }
            return dictionary;
        }

        public void Rollback()
        {
            // Calls Rollback on every entry. Keys and entry objects stay the same; only what each
            // entry does to its own value takes effect.
            foreach (PropertyEntry value in Values)
                value.Rollback();
        }

        public void Commit()
        {
            // Calls Commit on every entry, the counterpart of Rollback. No entries are added or
            // removed.
            foreach (PropertyEntry value in Values)
                value.Commit();
        }

        private bool SetSensor(string[] tokens, PropertyValue newValue)
        {
            return false;
        }

        private PropertyEntry GetSensor(string[] tokens, PropertyValue newValue)
        {
            return null;
        }

        public override string ToString()
        { 
            // Each pair is written as "key": "value" from the entry's current
            // GetPropertyValue().Value. Pairs are joined by commas without spaces and wrapped in
            // braces, for example {"A": "1","B": "x"}. Quotes inside keys or values are inserted
            // as they are.
            string[] s = this.Select(d => string.Format("\"{0}\": \"{1}\"", d.Key, string.Join(",", d.Value.GetPropertyValue().Value))).ToArray();
            return "{" + string.Join(",", s) + "}";
        }
    }
}
