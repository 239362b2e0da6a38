using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LorraVex.HOBO
{
    /// <summary>
    /// TagHOBOHeader class is the one that takes a representation of a logger's Property collection and turns it into a stream of bytes that is acceptable and 
    /// configurable by an actual HOBO logger. There are methods to decode into a configurable header and there are methods to turn a header into a stream of bytes.
    /// </summary>
    public class TagHOBOHeader
    {
        /// <summary>
        /// Defintion of Required Device Tags - which we will have to support in MFW in order to configure any logger
        /// Note: This is static, because the Required Tags stay constant for all devices
        /// </summary>
        static List<HOBOHeaderTag> RequiredTags = new List<HOBOHeaderTag>()
        {
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_EXPANSION),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_END_OF_HEADER),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_MIN_INT_SECONDS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_MAX_INT_SECONDS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_MIN_INT_CHANGE_SECONDS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_PAYLOAD_SENSOR_DATA),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_LOGGING_INTERVAL),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_SAMPLES_PER_TIMESTAMP_RATIO),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_NUMBER_OF_SENSORS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_START_MODE),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_STOP_MODE),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_START_DELAY_SECONDS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_LOGGER_ENABLED),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_FIRST_LOG_TIME_SECONDS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_ALT_SENSOR_SELECTIONS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_USER_DEPLOYMENT_ID),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_STARTUP_FLAG),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_STATISTIC_EVENT_SELECTION),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_EVENT_MIN_MAX_ENABLED_MASK),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_BATTERY_VOLT_START),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_STATISTIC_EVENT_TO_REPORT),
            GetItemWithKey(EDeviceTags.HOBO_TAG_99_THRESHOLD),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_STATISTIC_EVENT_TIMER),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_ALARM_TIMER_MODE),
            GetItemWithKey(EDeviceTags.HOBO_TAG_ID_FIRST_MIN_MAX_LOGGING_TIME),
            GetItemWithKey(EDeviceTags.HOBO_TAG_PRESSURE_UNITS),
            GetItemWithKey(EDeviceTags.HOBO_TAG_LED_MODE_CONFIG),
            GetItemWithKey(EDeviceTags.HOBO_TAG_CUSTOM_COMMENT_START),
            GetItemWithKey(EDeviceTags.HOBO_TAG_99_THRESHOLD)
        };

        /// <summary>
        /// Constructor for the logger header class.
        /// </summary>
        /// <param name="telnotroDevice">Reference to the HOBO device that we are setting up.</param>
        /// <param name="properties">Property list (of the above logger) that we are going to be using to set up the (below) header.</param>
        /// <param name="logger">Instance of logger, for logging</param>
        /// <returns>void</returns>
        public TagHOBOHeader(Device telnotroDevice, PropertyDictionary properties, ILogger logger)
        {
            // When no property dictionary is passed, the device's own properties are used, so the
            // header reflects the device as it stands.
            TelnotroDevice = telnotroDevice;
            if (properties != null)
                Properties = properties;
            else
                Properties = TelnotroDevice.DeviceProperties;
            _logger = logger;

            // allocate a new header
            LoggerHeader = new byte[4096];

            // This loop only writes the required tag table to the debug log and has no effect on
            // the header.
            int entry = 0;
            foreach (var item in RequiredTags)
            {
                entry++;
                _logger.Debug(string.Format("TagHOBOHeader: Entry # {0}, ID = {1}, name = {2}", entry, item.GetTagNumber(), item.GetTagName()));
            }
        }

        /// <summary>
        /// Build a header of required tags (as per Required Tags collection above). Basically whatever is Supported by the Logger will be added to the stream of bytes, any other tags 
        /// will be returned an unsupported error.
        ///  Steps: 
        ///  1. Required Tags
        /// </summary>
        /// <returns>HOBO Header</returns>
        public Byte[] BuildHOBOHeader()
        {
            try
            {
                int index = 0;
                int endOfHeader = 0;

                LogOutboundPropertyEntrys();
                // Subscribing before any work means a drop during the property setup or validation
                // still sets ConnectionLost; the finally block always removes the handler, even
                // when the build fails.
                NorsaFen.Current.Subscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChangedMessage_Handler);

                // Build the header

                SetUpAppSpecificConfigurationProperties();

                // Writing starts at offset zero, so the four preamble bytes always sit at indices
                // 0 to 3 and the first tag starts at index 4.
                index = 0;
                endOfHeader = 0;
               
                // The fixed four-byte preamble is counted in the padding rule at the end, which
                // measures length from index 4.
                LoggerHeader[index++] = 0x48;  // 'H'
                LoggerHeader[index++] = 0xFF;
                LoggerHeader[index++] = 0x42;  // 'B'
                LoggerHeader[index++] = 0xFF;

                PropertyConversions propertyConversions = new PropertyConversions(TelnotroDevice, _logger);
                // Validation runs before any tag is read, so the conversions below work with
                // values that have already been checked.
                propertyConversions.PerformOutboundValidation();

                // Fetch list of Tags required to Update the headers
                List<HOBOHeaderTag> requiredTags = FetchRequiredTagsForLogger();

                // Tags are written in list order, so the END_OF_HEADER placeholder lands wherever
                // that tag appears in the required list.
                foreach (var item in requiredTags)
                {
                    // Abandon logger configuration if we have lost the connection
                    if (ConnectionLost)
                    {
                        // This exception is caught by the outer handler, so the caller gets null
                        // rather than a partial header.
                        throw new CONNECT_EXCEPTION((uint)STATUS_CODES.CONFIG_OPERATION_INTERRUPTED, "Configuration interrupted - lost connection to logger");
                    }
                    // get the key and see if its present
                    PropertyEntry property_entry = Properties.GetProperty(item.GetPropertyName());
                    if (property_entry != null)
                    {
                        _logger.Debug("BuildHOBOHeader: Processing property " + property_entry.PropertyName);
                        // Start, stop and battery tags are encoded by their own routines; every
                        // other tag goes through the generic byte-array path in the default
                        // branch.
                        switch (item.GetTagNumber())
                        {
                            case EDeviceTags.HOBO_TAG_ID_EXPANSION:
                                // Whole tags already, written as they are
                                byte[] expansion = property_entry.GetPropertyValue().AsByteArray;
                                Array.Copy(expansion, 0, LoggerHeader, index, expansion.Length);
                                index += expansion.Length;
                                break;
                            //// straight passthrough and in outbound verifications
                            case EDeviceTags.HOBO_TAG_ID_START_MODE: // 34999
                                index = propertyConversions.ConvertOutboundStartType(this, index);
                                break;
                            case EDeviceTags.HOBO_TAG_ID_STOP_MODE: // 35000
                                index = propertyConversions.ConvertOutboundStopType(this, item.GetTagNumber(), property_entry, index);
                                break;
                            case EDeviceTags.HOBO_TAG_ID_BATTERY_VOLT_START: // 34846
                                // The battery value comes from the device itself, not from the
                                // property entry that was looked up.
                                byte[] batteryValueBytes = UtilityMethods.ConvertDoubleToBytes(TelnotroDevice.BatteryVoltageAtStart);
                                index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_BATTERY_VOLT_START, (uint)batteryValueBytes.Length, batteryValueBytes);
                                break;
                            case EDeviceTags.HOBO_TAG_PRESSURE_UNITS: // 34824
                                if (TelnotroDevice.ModelNumber == (int)EModelNumber.AbsolutePressureLogger2B) // not sent for the ABS logger
                                {
                                    // For this model the pressure units tag is left out entirely,
                                    // and nothing is written to the header for it.
                                    continue; // causes to skip any further processing and loop again
                                }
                                // For every other model the pressure units tag is written the
                                // generic way.
                                goto default;
                            default:
                                if (item.GetTagNumber() == EDeviceTags.HOBO_TAG_LOGGING_INTERVAL || item.GetTagNumber() == EDeviceTags.HOBO_TAG_SAMPLES_PER_TIMESTAMP)
                                {
                                    // An empty value for the logging interval or
                                    // samples-per-timestamp tag stops the whole build, because the
                                    // outer catch returns null.
                                    if (property_entry.GetPropertyValue().AsString.Length <= 0)
                                    {
                                        throw new CONFIGURE_EXCEPTION((uint)EConfigureException.PROPERTY_WAS_INVALID, "Configuration encountered invalid property " + property_entry.PropertyName);
                                    }
                                }
                                try
                                {
                                    // Any other property with no bytes is logged and left out, so
                                    // a missing optional value does not stop configuration.
                                    byte[] valueArray = property_entry.GetPropertyValue().AsByteArray;
                                    if (valueArray.Length > 0)
                                    {
                                        // The index moves forward only after AddTagToHeader
                                        // returns, so a failure inside it leaves the index where
                                        // it was.
                                        index = AddTagToHeader(index, item.GetTagNumber(), (uint)valueArray.Length, valueArray);
                                    }
                                    else
                                    {
                                        _logger.Error("BuildHOBOHeader: Property " + property_entry.PropertyName + " contained no data");
                                    }
                                }
                                catch (Exception ex) // precaution so that the exception does not terminate the thread
                                {
                                    // A failed conversion drops only this tag, and the build goes
                                    // on with the next one.
                                    _logger.Error("BuildHOBOHeader: Caught exception " + ex.Message + " on property " + property_entry.PropertyName);
                                }

                                // at the end of the header, back up what we need
                                if (item.GetTagNumber() == EDeviceTags.HOBO_TAG_ID_END_OF_HEADER)
                                {
                                    // The END_OF_HEADER value occupies the last four bytes
                                    // written, and they are overwritten later with the final
                                    // length. For example, if the tag starts at 100, its number
                                    // and length fill bytes 100 to 102, its value fills 103 to
                                    // 106, the index becomes 107, and endOfHeader is 103.
                                    endOfHeader = index - 4;
                                    _logger.Debug("BuildHOBOHeader: END_OF_HEADER data address is " + endOfHeader.ToString());
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Probably an application-specific Property; just log the event
                        _logger.Error("BuildHOBOHeader: PropertyEntry for (" + item.GetPropertyName() + ") not found in Properties collection");
                    }
                }

                // Do the things that aren't included as a result of going through the list above
                index = propertyConversions.ConvertOutboundLoggingModeOptions(this, index);
                // These option tags are written after the required tags and before any sensor
                // block, so they sit between END_OF_HEADER and the first sensor.
                index = propertyConversions.ConvertOutboundAlarmOptions(this, index);
                index = propertyConversions.ConvertOutboundStatisticsOptions(this, index);
                index = propertyConversions.ConvertOutboundSpecialProperties(this, index);

                // Local variables for logging interval 
                PropertyEntry loggingIntervalData = TelnotroDevice.GetProperty("LoggingInterval");
                // This value is the divisor for the raise-after counts below.
                int loggingInterval = loggingIntervalData.GetPropertyValue().AsInteger32;

                // Local variables for lockout type
                byte lockoutType = 0;
                // When the property is absent, lockoutType stays 0 and raise-after counts are
                // based on the logging interval.
                PropertyEntry lockoutTypeData = TelnotroDevice.GetProperty("LockoutType");
                if (lockoutTypeData != null)
                    lockoutType = (byte)lockoutTypeData.GetPropertyValue().AsInteger8;

                /////////////////////////////////////////////////////////
                // Handle all sensor-related tags; these are different in that
                // multiples can be supported.
                ////////////////////////////////////////////////////////
                List<PropertyEntry> propertySensors = TelnotroDevice.GetSensorPropertiesOrdered();  // this is an "ordered" array
                // Sensor blocks are written in this order, and each one is closed by
                // SENSOR_CONFIG_DONE.
                foreach (var sensorProperty in propertySensors)
                {
                    _logger.Debug(string.Format("BuildHOBOHeader: Handling sensor {0}, ordinal {1}", sensorProperty.PropertyName, sensorProperty.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8));
                    // Skip any derived sensors that are not configurable
                    if (false == sensorProperty.GetUpdatedSensorProperties().IsConfigurable && sensorProperty.GetUpdatedSensorProperties().IsDerived)
                    {
                        // Derived sensors that are not configurable get no block at all; every
                        // other sensor gets one.
                        continue; // causes to skip any further processing and loop again
                    }
                    // check for always one missing
                    if (sensorProperty.GetUpdatedSensorProperties().IsInterchangable && !UtilityMethods.IsValidSensor(sensorProperty.GetUpdatedSensorProperties().PropSelected.AsUnsignedInteger8))
                        sensorProperty.GetUpdatedSensorProperties().PropSensorEnabled = new PropertyValue(false);   // make sure it says not-installed
                    
                    // Setup the sensor index and configuration sensor index
                    index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_SENSOR);
                    // These two tags open a sensor block and carry no value, so each adds three
                    // bytes.
                    index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_SENSOR_CONFIG_INDEX);

                    // Handle sensor enable flag for configurable sensors
                    index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_SENSOR_ENABLE, 1, sensorProperty.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean ? 1 : 0);

                    // Handle sensor type selection and signal the server to configure the sensor type
                    index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_SELECT_SENSOR_TYPE, 1, sensorProperty.GetUpdatedSensorProperties().PropSelected.AsInteger8);

                    // Sensor name
                    byte[] nameByteArray = sensorProperty.GetUpdatedSensorProperties().PropSensorName.AsByteArray;
                    index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_SENSOR_NAME, (uint)nameByteArray.Length, nameByteArray);

                    // Allow user to change the Series name
                    if (sensorProperty.GetUpdatedSensorProperties().PropSeriesName != null)
                    {
                        nameByteArray = sensorProperty.GetUpdatedSensorProperties().PropSeriesName.AsByteArray;
                        // This tag number is written as a literal, not from EDeviceTags.
                        index = AddTagToHeader(index, 34922, (uint)nameByteArray.Length, nameByteArray);
                    }

                    //Handles Sensor Properties Outbound adding such as alarm enable etc
                    index = propertyConversions.ConvertOutboundSensorPropertiesOption(this, sensorProperty.GetUpdatedSensorProperties(), index);

                    // Local variables for alarms
                    Byte[] alarmHighRaiseAfterTime = null;
                    Byte[] alarmLowRaiseAfterTime = null;

                    // Local variables for raise after time
                    Byte[] raiseAfterTime = null;

                    //Add the raise after time data to Header Byte Data
                    if (sensorProperty.GetUpdatedSensorProperties().AlarmRaiseAfterTime != null)
                    {
                        // raiseAfterTime is set only in this branch, and it is used only under the
                        // same non-null AlarmRaiseAfterTime condition further down.
                        TimeSpan tSpan = sensorProperty.GetUpdatedSensorProperties().AlarmRaiseAfterTime.AsTimeSpan;
                        double totalSeconds = tSpan.TotalSeconds;
                        short remainder = 0;

                        // With lockout type 1 the count is in 15-second steps; otherwise it is in
                        // logging intervals. The quotient is truncated and then incremented. For
                        // 60 s with lockout 1 that gives 60/15 = 4, so 5; with a 30 s interval it
                        // gives 2, so 3.
                        if (lockoutType == 1)
                            remainder = (short)(totalSeconds / 15d);
                        else
                            remainder = (short)(totalSeconds / loggingInterval);

                        remainder++;

                        raiseAfterTime = UtilityMethods.ConvertShortToBytes(remainder);
                    }

                    // Handle alarm high limit data
                    if (sensorProperty.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                    {
                        // Special handling for MX2001 pressure units
                        if (sensorProperty.GetUpdatedSensorProperties().PropSelected.AsInteger32 == (int)EPressureOrLevelSensor.EPressurePsi && UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                        {
                            double waterDensity_local = TelnotroDevice.GetProperty("WaterDensity").GetPropertyValue().AsDouble;
                            double calculateWaterLevel_local = TelnotroDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;

                            // The pressure helper works from the alarm value, water density and
                            // the level setting, and its result goes into the raw limit. The PSI
                            // value as entered goes into the engineering limit.
                            Byte[] rawHigh = UtilityMethods.ConvertFloatToBytes((float)LoggerUtilities.PressureAlarmValue(sensorProperty.GetUpdatedSensorProperties().AlarmHighDeltaValue.AsDouble, waterDensity_local, calculateWaterLevel_local)); // kPa value calculated for high alarm
                            // The length is written as four, which matches the four bytes of a
                            // float.
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_RAW_LIMIT, sizeof(int), rawHigh);
                            rawHigh = UtilityMethods.ConvertFloatToBytes(sensorProperty.GetUpdatedSensorProperties().AlarmHighDeltaValue.AsFloat); // PSI value - easy
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_ENG_LIMIT_CONFIGURED, sizeof(int), rawHigh);
                        }
                        else
                        {
                            // Send high alarm value as a HIGH_RAW alarm value
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_RAW_LIMIT, sizeof(int), sensorProperty.GetUpdatedSensorProperties().AlarmHighRealValue.AsByteArray);
                        }

                        // Per-alarm raise times are used only when the device reports independent
                        // alarms; otherwise the shared raise time is used for both the high and
                        // the low alarm.
                        if (TelnotroDevice.GetProperty("SupportsIndependentAlarms").GetPropertyValue().AsBoolean && sensorProperty.GetUpdatedSensorProperties().HighAlarmRaiseAfterTime != null)
                        {
                            // GetRaiseTime always divides by the logging interval and never uses
                            // the 15-second lockout step.
                            alarmHighRaiseAfterTime = GetRaiseTime(loggingInterval, sensorProperty.GetUpdatedSensorProperties().HighAlarmRaiseAfterTime.AsTimeSpan.TotalSeconds);
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_RAISE_AFTER_TIME, (uint)alarmHighRaiseAfterTime.Length, alarmHighRaiseAfterTime);
                        }
                        else if (sensorProperty.GetUpdatedSensorProperties().AlarmRaiseAfterTime != null)
                        {
                            // This is the shared count computed above for this sensor.
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_RAISE_AFTER_TIME, (uint)raiseAfterTime.Length, raiseAfterTime);
                        }

                        if (sensorProperty.GetUpdatedSensorProperties().HighAlarmRaiseAfterTimeCumulative != null)
                        {
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_RAISE_AFTER_TIME_CUMULATIVE, 0x01, sensorProperty.GetUpdatedSensorProperties().HighAlarmRaiseAfterTimeCumulative.AsInteger8);
                        }
                    }

                    // Handle alarm low limit data
                    if (sensorProperty.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
                    {
                        //Handle for PSI
                        if (sensorProperty.GetUpdatedSensorProperties().PropSelected.AsInteger32 == (int)EPressureOrLevelSensor.EPressurePsi && UtilityMethods.IsMX2001(TelnotroDevice.ModelNumber))
                        {
                            var waterDensity_local = TelnotroDevice.GetProperty("WaterDensity").GetPropertyValue().AsDouble;
                            var calculateWaterLevel_local = TelnotroDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;

                            Byte[] rawLow = UtilityMethods.ConvertFloatToBytes((float)LoggerUtilities.PressureAlarmValue(sensorProperty.GetUpdatedSensorProperties().AlarmLowDeltaValue.AsDouble, waterDensity_local, calculateWaterLevel_local)); // kPa value calculated for low alarm
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_LOW_RAW_LIMIT, sizeof(int), rawLow);
                            rawLow = UtilityMethods.ConvertFloatToBytes(sensorProperty.GetUpdatedSensorProperties().AlarmLowDeltaValue.AsFloat); // PSI value - easy
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_LOW_ENG_LIMIT_CONFIGURED, sizeof(int), rawLow);
                        }
                        else
                        {
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_LOW_RAW_LIMIT, sizeof(int), sensorProperty.GetUpdatedSensorProperties().AlarmLowRealValue.AsByteArray);
                        }

                        // This follows the same rules as the high alarm.
                        if (TelnotroDevice.GetProperty("SupportsIndependentAlarms").GetPropertyValue().AsBoolean && sensorProperty.GetUpdatedSensorProperties().LowAlarmRaiseAfterTime != null)
                        {
                            alarmLowRaiseAfterTime = GetRaiseTime(loggingInterval, sensorProperty.GetUpdatedSensorProperties().LowAlarmRaiseAfterTime.AsTimeSpan.TotalSeconds);
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_LOW_RAISE_AFTER_TIME, (uint)alarmLowRaiseAfterTime.Length, alarmLowRaiseAfterTime);
                        }
                        else if (sensorProperty.GetUpdatedSensorProperties().AlarmRaiseAfterTime != null)
                        {
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_LOW_RAISE_AFTER_TIME, (uint)raiseAfterTime.Length, raiseAfterTime);
                        }

                        if (sensorProperty.GetUpdatedSensorProperties().LowAlarmRaiseAfterTimeCumulative != null)
                        {
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_LOW_RAISE_AFTER_TIME_CUMULATIVE, 0x01, sensorProperty.GetUpdatedSensorProperties().LowAlarmRaiseAfterTimeCumulative.AsInteger8);
                        }
                    }

                    // The timer mode tag is written only when at least one alarm is enabled. In
                    // min/max logging mode it is forced to 1; otherwise the sensor's own setting
                    // is sent when it has one.
                    if (sensorProperty.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean || sensorProperty.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
                    {
                        // komet/grapevine use 31.25s timer every x cumulative samples and min/max logging always updates the tag (ie we don't want to override 
                        // it to minimum when in normal logging mode...)
                        var loggingMode = TelnotroDevice.GetProperty("LoggingMode");
                        if (loggingMode != null && loggingMode.GetPropertyValue().AsInteger8 == (int)ELoggingMode.LogEventMinMax)
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_RAISE_TIMER_MODE, 1, 1); // if in log min/max mode, force timer bit
                        else if (sensorProperty.GetUpdatedSensorProperties().AlarmRaiseAfterTimeCumulative != null)  // alarms only present if min/max are off presently
                            index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_ALARM_RAISE_TIMER_MODE, 1, sensorProperty.GetUpdatedSensorProperties().AlarmRaiseAfterTimeCumulative.AsInteger8);
                    }

                    // The CO2 calibration and altitude tags are written only for this model and
                    // this sensor name, which are matched by exact string.
                    if (TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == (int)EModelNumber.CO2Logger28 && sensorProperty.GetUpdatedSensorProperties().DeviceSensor.SensorName == "CO2Sensor28")
                    {

                        bool useCO2AutoCalEnableData = sensorProperty.GetUpdatedSensorProperties().UseCO2AutoCalibration.AsBoolean;
                        index = AddTagToHeader(index, EDeviceTags.CO2_AUTO_CALIBRATION, 1, useCO2AutoCalEnableData ? 1 : 0);

                        bool useCO2ManCalEnableData = sensorProperty.GetUpdatedSensorProperties().UseCO2ManCalibration.AsBoolean;
                        index = AddTagToHeader(index, EDeviceTags.CO2_MAN_CALIBRATION, 1, useCO2ManCalEnableData ? 1 : 0);

                        bool useAltitudeCompensationEnableData = sensorProperty.GetUpdatedSensorProperties().UseCO2AltitudeCompensation.AsBoolean;
                        index = AddTagToHeader(index, EDeviceTags.CO2_ALTITUDE_COMPENSATION, 1, useAltitudeCompensationEnableData ? 1 : 0);

                        // The altitude value and units are sent only when compensation is on.
                        if (useAltitudeCompensationEnableData)
                        {
                            float altitudeValue = sensorProperty.GetUpdatedSensorProperties().AltitudeValue.AsFloat;
                            nameByteArray = UtilityMethods.ConvertFloatToBytes(altitudeValue);
                            index = AddTagToHeader(index, EDeviceTags.CO2_ALTITUDE_VALUE, (uint)nameByteArray.Length, nameByteArray);

                            bool altitudeUnitsEnglish = sensorProperty.GetUpdatedSensorProperties().AltitudeUnitsInEnglish.AsBoolean;
                            index = AddTagToHeader(index, EDeviceTags.CO2_ALTITUDE_UNITS, 1, altitudeUnitsEnglish ? 1 : 0);
                        }
                    }

                    // AbsolutePressure2B4 specific
                    if (TelnotroDevice.GetProperty("ModelNumber").GetPropertyValue().AsInteger32 == (int)EModelNumber.AbsolutePressureLogger2B && sensorProperty.GetUpdatedSensorProperties().DeviceSensor.SensorName == "AbsolutePressureSensor2B")
                    {
                        var channelCalProperty = TelnotroDevice.GetProperty("ChannelCalibration");
                        // Calibration data shorter than 24 bytes is not sent at all, and anything
                        // past the first 24 bytes is left out.
                        if (channelCalProperty != null && channelCalProperty.GetPropertyValue().AsByteArray.Length >= 24)
                        {
                            Byte[] sensorCal = channelCalProperty.GetPropertyValue().AsByteArray.ToList().GetRange(0, 24).ToArray(); //take only slope/offset values
                            index = AddTagToHeader(index, EDeviceTags.CHANNEL_CALIBRATION, (uint)sensorCal.Length, sensorCal);
                        }
                    }

                    // Done with sensor
                    index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_SENSOR_CONFIG_DONE);
                }	// end bigfor

                // Last item in table - signal that we will be shipping header to server/browsers now
                index = AddTagToHeader(index, EDeviceTags.HOBO_TAG_ID_PREPARE_TO_SEND_HEADER);

                // Add in the end of header 
                Array.ConstrainedCopy(UtilityMethods.ConvertIntegerToBytes(index), 0, LoggerHeader, endOfHeader, 4); // we skip over firmware revision data.

                // Figure out the packet length to return to caller. The header stream
                // on the wire MUST make all packets start on a 12 byte boundary. Make the header
                // length size an exact multiple of 12. This is manditory.
                int responseLengthInBytes = index;     // length with termination character at the end
                // Padding always adds between 1 and 12 bytes, and a length that is already aligned
                // still gets a full 12. For example, index 100 gives 96 % 12 = 0, so the length
                // becomes 112; index 50 gives 46 % 12 = 10, so the length becomes 52. The padding
                // bytes are zero, from the new array.
                responseLengthInBytes += 12 - ((index - 4) % 12);

                // Allocate/copy the header... return to caller
                Byte[] newHeaderArray = new Byte[responseLengthInBytes];
                // After this the working buffer is gone, so a second build on the same instance
                // fails and returns null.
                Array.Copy(LoggerHeader, newHeaderArray, index);
                LoggerHeader = null;

                _logger.Debug(string.Format("BuildHOBOHeader: New header length = {0}, contains ", responseLengthInBytes) + UtilityMethods.ByteArrayToHexString(newHeaderArray));

                return newHeaderArray;
            }
            catch (Exception ex)
            {
                _logger.Error("TagHOBOHeader.BuildHOBOHeader : Caught Exception While Building a header " + ex.Message + " " + ex.StackTrace);
                // Every failure, including a lost connection, comes back to the caller as null.
                return null;
            }
            finally
            {
                NorsaFen.Current.Unsubscribe<DeviceConnectionStateChangedMessege>(DeviceConnectionStateChangedMessage_Handler);
            }
        }

        /// <summary>
        /// Helper method to fetch all required Tags for a given logger.
        /// </summary>
        /// <returns>List of HOBOHeaderTag - All Required Tags</returns>
        List<HOBOHeaderTag> FetchRequiredTagsForLogger()
        {
            // The static list is copied so that device-specific additions do not build up across
            // instances.
            List<HOBOHeaderTag> requiredList = new List<HOBOHeaderTag>(RequiredTags);   //This is a list that holds all the default tags that need to be added to outbound/inbound message

            //There are somoe required Tags that are specific to only particular set of loggers - 
            if (TelnotroDevice.DeviceType == DeviceType.TempConnect)
            {
                // The TempConnect-only tags are added only for that device type.
                if (TelnotroDevice.GetProperty("IsInTempConnectUser").GetPropertyValue().AsBoolean)
                {
                    requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_TEMPCONNECT_BIN_SLOTS));
                    requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_TEMPCONNECT_CONTAINER_SERIAL_NUMBER));
                    requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_TEMPCONNECT_USER_BIN_HEADER));

                }
                requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_END_LOG_POWER_FAIL_TIME));
                requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_DEVICE_STATUS_MASK));

                var cloudConfigProperty = TelnotroDevice.GetProperty("CloudConfigID");
                // A CloudConfigID of -1 means no code validation tag is sent.
                if (cloudConfigProperty != null && TelnotroDevice.GetProperty("CloudConfigID").GetPropertyValue().AsInteger64 != -1)
                {
                    requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_CODE_VALIDATION));

                }
                if (TelnotroDevice.GetProperty("SupportsIndependentAlarms").GetPropertyValue().AsBoolean)
                {
                    requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_ID_ALARM_LOW_RAISE_AFTER_TIME_CUMULATIVE));
                    requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_RAISE_AFTER_TIME_CUMULATIVE));
                }
                if ((TelnotroDevice.ModelNumber == (int)EModelNumber.CO2LoggerWifiIndoor) ||
                    (TelnotroDevice.ModelNumber == (int)EModelNumber.CO2LoggerWifiOutdoor) ||
                    (TelnotroDevice.ModelNumber == (int)EModelNumber.CO2LoggerWifiWall) ||
                    (TelnotroDevice.ModelNumber == (int)EModelNumber.CO2LoggerWifiGlass)
                    )
                {
                    requiredList.Add(GetItemWithKey(EDeviceTags.HOBO_TAG_CO2_SENSOR_PRIVATE_PRESSURE_COMPENSATION_SCALE));
                }

            }
            return requiredList;
        }

        /// <summary>
        /// Calculate raise time 
        /// </summary>
        /// <param name="loggingInterval">physicsl logging interval, to be computed with total seconds</param>
        /// <param name="totalSeconds">Timespan property value</param>
        /// <returns>Byte array value of the tag</returns>
        private byte[] GetRaiseTime(int loggingInterval, double totalSeconds)
        {
            byte[] raiseAfterTime = null;
            // Seconds are truncated to short before an integer division, and then one is added.
            // For 90 s with a 60 s interval: 90/60 = 1, so 2.
            short remainder = (short)totalSeconds;

            remainder = (short)(remainder / loggingInterval);

            remainder++;

            raiseAfterTime = UtilityMethods.ConvertShortToBytes(remainder);
            return raiseAfterTime;
        }

        /// <summary>
        /// Looks up the known tag list for a matching Key
        /// </summary>
        /// <param name="key">Key for Dictionary Search</param>
        /// <returns></returns>
        static HOBOHeaderTag GetItemWithKey(int key)
        {
            HOBOHeaderTag value;
            // An unknown key gives null rather than throwing.
            HOBOHeaderTag.m_knownTagList.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Setup any item that is "application-specific" in the Property collection that may not have been
        /// set up by the logger
        /// </summary>
        void SetUpAppSpecificConfigurationProperties()
        {
            // If the Property does not exist; we need to set it up...
            var propVersion = TelnotroDevice.GetProperty("Version");
            // Values are set only when missing, so values already present on the device are kept.
            // Launcher is the exception and is always overwritten.
            if (propVersion == null)
            {
                TelnotroDevice.SetProperty("Version", new PropertyValue(TAG_TYPEID.TYPEIDInt16, (short)100));
            }
            TelnotroDevice.SetProperty("Launcher", new PropertyValue(TAG_TYPEID.TYPEIDString, NorsaFen.Current.Launcher));
            var propLaunchCount = TelnotroDevice.GetProperty("LaunchCount");
            // LaunchCount goes up on every build, including builds that fail later on.
            if (propLaunchCount != null)
            {
                var lc = propLaunchCount.GetPropertyValue().AsInteger32 + 1;
                TelnotroDevice.SetProperty("LaunchCount", new PropertyValue(TAG_TYPEID.TYPEIDInt32, lc));
            }

            bool isDST = false;
            var isDSTProp = TelnotroDevice.GetProperty("StartTZIsDST");
            if (isDSTProp == null)
            {
                isDST = TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now); // Daylight Savings Time - if in effect
                TelnotroDevice.SetProperty("StartTZIsDST", new PropertyValue(TAG_TYPEID.TYPEIDBoolean, isDST));
            }

            var timeZoneOffsetSeconds = TelnotroDevice.GetProperty("StartTZOffset");
            if (timeZoneOffsetSeconds == null)
            {
                // BaseUtcOffset does not include daylight saving; that is recorded separately in
                // StartTZIsDST.
                int offsetSeconds = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalSeconds;
                TelnotroDevice.SetProperty("StartTZOffset", new PropertyValue(TAG_TYPEID.TYPEIDInt32, offsetSeconds));
            }

            var timeZoneStringProp = TelnotroDevice.GetProperty("StartTZString");
            if (timeZoneStringProp == null)
            {
                string timeZoneID = NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneId(TimeZoneInfo.Local.Id);
                TelnotroDevice.SetProperty("StartTZString", new PropertyValue(TAG_TYPEID.TYPEIDString, timeZoneID));
            }

            var userNameProp = TelnotroDevice.GetProperty("UserName");
            if (userNameProp == null)
            {
                TelnotroDevice.SetProperty("UserName", new PropertyValue(TAG_TYPEID.TYPEIDString, NorsaFen.Current.GetInstance<IUtilityService>().GetUserName()));
            }

            // The data file's own tags (name, model, serial, versions, start of data and the ones
            // set up above) that neither a required tag nor the stop options (stop time, button,
            // restart, wrap) write expand the header, so that a readout opens as a data file. The
            // logger-only tags (numbered from HOBO_TAG_99_THRESHOLD) and the channel tags are not
            // among them.
            var requiredNumbers = FetchRequiredTagsForLogger().Where(t => t != null).Select(t => t.GetTagNumber())
                .Concat(new[] { HOBOHeaderTag.kTAG_STOP_TIME, HOBOHeaderTag.kTAG_STOP_BTN, HOBOHeaderTag.kTAG_BTN_RESTART, HOBOHeaderTag.kTAG_WRAP }).ToList();
            // Nor are the tags the model's own conversions write (such as the water parameters):
            // a tag written twice would be read from its second place and edited in its first.
            var special = new TagHOBOHeader(TelnotroDevice, Properties, _logger);
            int specialEnd = new PropertyConversions(TelnotroDevice, _logger).ConvertOutboundSpecialProperties(special, 0);
            for (uint at = 0; at < specialEnd; at += new HOBOHeaderTag(special.LoggerHeader, at).GetFullLength())
                requiredNumbers.Add(new HOBOHeaderTag(special.LoggerHeader, at).GetTagNumber());
            var expansion = new List<byte>();
            foreach (var tag in HOBOHeaderTag.m_knownTagList.Values)
            {
                if (tag.IsGroupTag() || tag.IsGroupMember() || requiredNumbers.Contains(tag.GetTagNumber()) || tag.GetTagNumber() >= EDeviceTags.HOBO_TAG_99_THRESHOLD)
                    continue;
                byte[] value;
                try { value = TelnotroDevice.GetProperty(tag.GetPropertyName())?.GetPropertyValue()?.AsByteArray; }
                catch (DATA_TYPE_EXCEPTION) { continue; }
                if (value == null || value.Length == 0 || value.Length > 0xFF)
                    continue;
                expansion.AddRange(new[] { (byte)(tag.GetTagNumber() >> 8), (byte)tag.GetTagNumber() });
                if (value.Length > 0x7F)
                    expansion.Add(0x80); // reduced byte format: a length above 127 takes two bytes
                expansion.Add((byte)value.Length);
                expansion.AddRange(value);
            }
            TelnotroDevice.SetProperty("Expansion", new PropertyValue(TAG_TYPEID.TYPEIDByteStream, expansion.ToArray()));
        }

        #region Tag Utilties
        /// <summary>
        /// Helper method to add the tags (Byte array) being visualized
        /// </summary>
        /// <param name="iHeaderIndex">Current Index</param>
        /// <param name="iTagNumber">Number representing a device tag</param>
        /// <param name="iTagLength">Length of the tag</param>
        /// <param name="iTagValue">Value of the tag</param>
        /// <returns></returns>
        protected Int32 AddTagToHeader(Int32 iHeaderIndex, uint iTagNumber, uint iTagLength, Int32 iTagValue)
        {
            // The tag number is cut to 16 bits and written high byte first, and the length is a
            // single byte, so any length above 255 wraps.
            byte[] tagArray = BitConverter.GetBytes((UInt16)iTagNumber);
            Byte tagLength = (byte)iTagLength;

            LoggerHeader[iHeaderIndex++] = tagArray[1];
            LoggerHeader[iHeaderIndex++] = tagArray[0];
            LoggerHeader[iHeaderIndex++] = tagLength;

            // For lengths other than 1, 2 or 4, only the three-byte tag prefix is written and no
            // value bytes follow.
            if (iTagLength == 1) // Byte
            {
                LoggerHeader[iHeaderIndex++] = (Byte)iTagValue;
            }
            else if (iTagLength == 2) // 2 Byte
            {
                // Two- and four-byte values are written high byte first.
                Byte[] conversionBuffer = BitConverter.GetBytes((UInt16)iTagValue);
                LoggerHeader[iHeaderIndex++] = conversionBuffer[1];
                LoggerHeader[iHeaderIndex++] = conversionBuffer[0];
            }
            else if (iTagLength == 4) // 4 Byte
            {
                Byte[] conversionBuffer = BitConverter.GetBytes(iTagValue);
                LoggerHeader[iHeaderIndex++] = conversionBuffer[3];
                LoggerHeader[iHeaderIndex++] = conversionBuffer[2];
                LoggerHeader[iHeaderIndex++] = conversionBuffer[1];
                LoggerHeader[iHeaderIndex++] = conversionBuffer[0];
            }

            return iHeaderIndex;
        }

        /// <summary>
        /// Helper method to add the tags(string) being visualized
        /// </summary>
        /// <param name="iHeaderIndex">Current index</param>
        /// <param name="iTagNumber">Tag Number</param>
        /// <param name="iTagLength">Length of the tag</param>
        /// <param name="strTagValue">Actual Value</param>
        /// <returns></returns>
        protected Int32 AddTagToHeader(Int32 iHeaderIndex, UInt32 iTagNumber, UInt32 iTagLength, String strTagValue)
        {
            byte[] tagArray = BitConverter.GetBytes((UInt16)iTagNumber);
            Byte tagLength = (Byte)iTagLength;

            LoggerHeader[iHeaderIndex++] = tagArray[1];
            LoggerHeader[iHeaderIndex++] = tagArray[0];
            LoggerHeader[iHeaderIndex++] = tagLength;

            // Need to pad until the end so the mountdoc can enlarge the string
            while (strTagValue.Length < iTagLength)
                strTagValue = strTagValue.PadRight(strTagValue.Length + 1, '\0');

            System.Text.ASCIIEncoding asciiencodingValue = new System.Text.ASCIIEncoding();

            // ASCII encoding writes characters outside ASCII as '?'.
            byte[] valueArray = asciiencodingValue.GetBytes(strTagValue);

            for (int i = 0; i < valueArray.Length; i++)
                LoggerHeader[iHeaderIndex++] = valueArray[i];

            return iHeaderIndex;
        }

        /// <summary>
        /// Helper method to add the tags (byte array) being visualized
        /// </summary>
        /// <param name="iHeaderIndex">Current Index</param>
        /// <param name="iTagNumber">Tag Number</param>
        /// <param name="iTagLength">Length of the current tag</param>
        /// <param name="byTagValue">Byte array value</param>
        /// <returns></returns>
        public Int32 AddTagToHeader(Int32 iHeaderIndex, UInt32 iTagNumber, UInt32 iTagLength, Byte[] byTagValue)
        {
            byte[] tagArray = BitConverter.GetBytes((UInt16)iTagNumber);
            Byte tagLength = (Byte)iTagLength;

            LoggerHeader[iHeaderIndex++] = tagArray[1];
            LoggerHeader[iHeaderIndex++] = tagArray[0];
            LoggerHeader[iHeaderIndex++] = tagLength;

            // The whole array is written whatever length is stated, so callers must keep
            // iTagLength equal to the array length.
            for (int i = 0; i < byTagValue.Length; i++)
                LoggerHeader[iHeaderIndex++] = byTagValue[i];

            return iHeaderIndex;
        }

        /// <summary>
        /// Helper method for tags only
        /// </summary>
        /// <param name="iHeaderIndex">Current Index</param>
        /// <param name="iTagNumber">Tag Number</param>
        /// <returns></returns>
        public Int32 AddTagToHeader(Int32 iHeaderIndex, UInt32 iTagNumber)
        {
            byte[] tagArray = BitConverter.GetBytes((UInt16)iTagNumber);

            LoggerHeader[iHeaderIndex++] = tagArray[1];
            LoggerHeader[iHeaderIndex++] = tagArray[0];
            // A zero length byte marks a tag with no value.
            LoggerHeader[iHeaderIndex++] = 0;

            return iHeaderIndex;
        }

        /// <summary>
        /// Helper method to reverse Byte array
        /// </summary>
        /// <param name="inputArray">Array to Reverse</param>
        /// <returns></returns>
        protected Byte[] ReverseByteArray(Byte[] inputArray)
        {
            Byte[] reversedArray = new Byte[inputArray.Length];

            // j runs down from the end while i runs up, so element i lands at Length-1-i.
            for (int i = 0, j = inputArray.Length - 1; i < inputArray.Length; i++, j--)
                reversedArray[j] = inputArray[i];

            return reversedArray;
        }
        #endregion

        /// <summary>
        /// Dump properties for debug visibility
        /// </summary>
        void LogOutboundPropertyEntrys()
        {
            foreach (PropertyEntry pe in Properties.Values)
            {
                _logger.Verbose("LogOutboundPropertyEntrys: Property name = " + pe.PropertyName + ", value is " + pe.GetPropertyValue().AsString);
            }
        }

        /// <summary>
        /// Keep track of connection state
        /// </summary>
        /// <param name="obj"></param>
        void DeviceConnectionStateChangedMessage_Handler(DeviceConnectionStateChangedMessege obj)
        {
            _logger.Debug($"TagHOBOHeader.DeviceConnectionStateChangedMessage_Handler: Entered");
            switch (obj.Status)
            {
                case STATUS_CODES.SUCCESS:
                    break;
                case STATUS_CODES.APP_NO_RESPONSE:
                case STATUS_CODES.TIMEOUT:
                case STATUS_CODES.STOP_DEVICE_SEARCH_AND_DEVICE_CONNECT:
                    // Once set, this flag is never cleared on this instance.
                    ConnectionLost = true;
                    _logger.Debug($"TagHOBOHeader.DeviceConnectionStateChangedMessage_Handler: Code = {obj.Status}, Connection to the logger has been lost, setting flag");
                    break;
                default:
                    _logger.Debug($"TagHOBOHeader.DeviceConnectionStateChangedMessage_Handler: Code = {obj.Status}, No action taken");
                    break;
            }
        }

        #region Private Variables
        bool ConnectionLost = false;
        Device TelnotroDevice;
        PropertyDictionary Properties;
        readonly ILogger _logger;
        byte[] LoggerHeader; 
        #endregion
    }
}
