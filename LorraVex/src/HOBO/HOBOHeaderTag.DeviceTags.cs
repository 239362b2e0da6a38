/*
 * Runs once, before HOBOHeaderTag is first used, and registers 24 configuration tags into the
 * shared m_knownTagList by their EDeviceTags numbers. Every other static member and instance of
 * the class sees them from then on. C# allows one static constructor per class, so any other
 * static setup of HOBOHeaderTag has to join this one.
 */
using LorraVex.Devices.Properties;

namespace LorraVex.HOBO
{
    public partial class HOBOHeaderTag
    {
        /// <summary>
        /// The configuration tags that TagHOBOHeader writes into a logger's header and that the
        /// data file tags do not name (EDeviceTags without a kTAG partner), so that the header
        /// builder finds every tag it requires in m_knownTagList. Each is written from the device
        /// property of its name when the device has one.
        /// </summary>
        static HOBOHeaderTag()
        {
            // Each entry takes its display name, its number cast to uint, the device property it
            // is written from and its value type. Storing by index means a repeated number
            // replaces the earlier entry.
            void Add(string name, int number, string property, TAG_TYPEID type) => m_knownTagList[number] = new HOBOHeaderTag(name, (uint)number, property, type, false, false);

            // The TAG_TYPEID of each entry sets how its value is laid out in the header: a byte
            // stream, an 8- or 32-bit integer, a string or a 32-bit float.
            Add("TAG_EXPANSION", EDeviceTags.HOBO_TAG_ID_EXPANSION, "Expansion", TAG_TYPEID.TYPEIDByteStream);
            Add("TAG_MIN_INT_SECONDS", EDeviceTags.HOBO_TAG_ID_MIN_INT_SECONDS, "MinIntervalSeconds", TAG_TYPEID.TYPEIDInt32);
            Add("TAG_MAX_INT_SECONDS", EDeviceTags.HOBO_TAG_ID_MAX_INT_SECONDS, "MaxIntervalSeconds", TAG_TYPEID.TYPEIDInt32);
            Add("TAG_MIN_INT_CHANGE_SECONDS", EDeviceTags.HOBO_TAG_ID_MIN_INT_CHANGE_SECONDS, "MinIntervalChangeSeconds", TAG_TYPEID.TYPEIDInt32);
            Add("TAG_PAYLOAD_SENSOR_DATA", EDeviceTags.HOBO_TAG_ID_PAYLOAD_SENSOR_DATA, "PayloadSensorData", TAG_TYPEID.TYPEIDByteStream);
            Add("TAG_NUMBER_OF_SENSORS", EDeviceTags.HOBO_TAG_ID_NUMBER_OF_SENSORS, "NumberOfSensors", TAG_TYPEID.TYPEIDInt8);
            Add("TAG_ALT_SENSOR_SELECTIONS", EDeviceTags.HOBO_TAG_ID_ALT_SENSOR_SELECTIONS, "AltSensorSelections", TAG_TYPEID.TYPEIDByteStream);
            Add("TAG_STARTUP_FLAG", EDeviceTags.HOBO_TAG_ID_STARTUP_FLAG, "StartupFlag", TAG_TYPEID.TYPEIDInt8);
            Add("TAG_STATISTIC_EVENT_TO_REPORT", EDeviceTags.HOBO_TAG_ID_STATISTIC_EVENT_TO_REPORT, "StatisticEventToReport", TAG_TYPEID.TYPEIDInt8);
            Add("TAG_STATISTIC_EVENT_TIMER", EDeviceTags.HOBO_TAG_ID_STATISTIC_EVENT_TIMER, "StatisticEventTimer", TAG_TYPEID.TYPEIDInt32);
            Add("TAG_99_THRESHOLD", EDeviceTags.HOBO_TAG_99_THRESHOLD, "Threshold99", TAG_TYPEID.TYPEIDInt8);
            Add("TAG_FIRST_MIN_MAX_LOGGING_TIME", EDeviceTags.HOBO_TAG_ID_FIRST_MIN_MAX_LOGGING_TIME, "FirstMinMaxLoggingTime", TAG_TYPEID.TYPEIDInt32);
            // Registered by 34824, the one number outside the 35050–35075 run of EDeviceTags.
            Add("TAG_PRESSURE_UNITS", EDeviceTags.HOBO_TAG_PRESSURE_UNITS, "PressureUnits", TAG_TYPEID.TYPEIDInt8);
            Add("TAG_LED_MODE_CONFIG", EDeviceTags.HOBO_TAG_LED_MODE_CONFIG, "LEDModeConfig", TAG_TYPEID.TYPEIDInt8);
            // One of the two string tags, the other being TAG_TEMPCONNECT_CONTAINER_SERIAL_NUMBER.
            Add("TAG_CUSTOM_COMMENT_START", EDeviceTags.HOBO_TAG_CUSTOM_COMMENT_START, "CustomComment", TAG_TYPEID.TYPEIDString);
            Add("TAG_TEMPCONNECT_BIN_SLOTS", EDeviceTags.HOBO_TAG_TEMPCONNECT_BIN_SLOTS, "TempConnectBinSlots", TAG_TYPEID.TYPEIDByteStream);
            Add("TAG_TEMPCONNECT_CONTAINER_SERIAL_NUMBER", EDeviceTags.HOBO_TAG_TEMPCONNECT_CONTAINER_SERIAL_NUMBER, "TempConnectContainerSerialNumber", TAG_TYPEID.TYPEIDString);
            Add("TAG_TEMPCONNECT_USER_BIN_HEADER", EDeviceTags.HOBO_TAG_TEMPCONNECT_USER_BIN_HEADER, "TempConnectUserBinHeader", TAG_TYPEID.TYPEIDByteStream);
            Add("TAG_END_LOG_POWER_FAIL_TIME", EDeviceTags.HOBO_TAG_END_LOG_POWER_FAIL_TIME, "EndLogPowerFailTime", TAG_TYPEID.TYPEIDInt32);
            Add("TAG_DEVICE_STATUS_MASK", EDeviceTags.HOBO_TAG_DEVICE_STATUS_MASK, "DeviceStatusMask", TAG_TYPEID.TYPEIDInt32);
            Add("TAG_CODE_VALIDATION", EDeviceTags.HOBO_TAG_CODE_VALIDATION, "CodeValidation", TAG_TYPEID.TYPEIDByteStream);
            // The two cumulative alarm flags are Int8 values.
            Add("TAG_ALARM_LOW_RAISE_AFTER_TIME_CUMULATIVE", EDeviceTags.HOBO_TAG_ID_ALARM_LOW_RAISE_AFTER_TIME_CUMULATIVE, "LowAlarmRaiseAfterTimeCumulative", TAG_TYPEID.TYPEIDInt8);
            Add("TAG_ALARM_HIGH_RAISE_AFTER_TIME_CUMULATIVE", EDeviceTags.HOBO_TAG_ID_ALARM_HIGH_RAISE_AFTER_TIME_CUMULATIVE, "HighAlarmRaiseAfterTimeCumulative", TAG_TYPEID.TYPEIDInt8);
            // The only Float32 tag registered here.
            Add("TAG_CO2_PRESSURE_COMPENSATION_SCALE", EDeviceTags.HOBO_TAG_CO2_SENSOR_PRIVATE_PRESSURE_COMPENSATION_SCALE, "CO2PressureCompensationScale", TAG_TYPEID.TYPEIDFloat32);
        }
    }
}
