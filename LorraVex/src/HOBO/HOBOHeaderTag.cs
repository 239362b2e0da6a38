/*
 * Reads, builds and interprets a tagged binary header. Each tag is a tag number, a variable-width
 * length field and that many data bytes, and the header ends at the two-byte FF FF marker. The
 * static m_knownTagList table gives each known tag number its name, property name, data type and
 * group flags, and IsKnownTag copies these onto tags parsed from bytes. The parsers walk the
 * header from a byte offset, building one instance per tag and advancing by its full length.
 * GetHeaderPropertyList and GetChannelTags turn parsed values into device, sensor and calibration
 * properties, and the CreateTagBytes overloads write values back as tag bytes, most significant
 * byte first on a little-endian host.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Linq = System.Linq.Enumerable;
using LorraVex;
using LorraVex.Logs;
using LorraVex.Sensors;
using LorraVex.Utilities;

namespace LorraVex.HOBO
{
    /// <summary>
    /// Encapsulates HOBO Header Tags and their logic.
    /// </summary>
    public partial class HOBOHeaderTag
    {
        /// <summary>
        /// Dictionary holding the list of known tags for reference.
        /// </summary>
        public static Dictionary<int, HOBOHeaderTag> m_knownTagList = new Dictionary<int, HOBOHeaderTag>()
        {
            { (int)kTAG_USB_VID, new HOBOHeaderTag("TAG_USB_VID", kTAG_USB_VID, "USBVendorID", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false)},
            { (int)kTAG_USB_PID , new HOBOHeaderTag("TAG_USB_PID", kTAG_USB_PID, "ModelNumber", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_USB_VERSION , new HOBOHeaderTag("TAG_USB_VERSION", kTAG_USB_VERSION, "Version", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_USB_MFG , new HOBOHeaderTag("TAG_USB_MFG", kTAG_USB_MFG, "Manufacturer", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_USB_PRODUCT , new HOBOHeaderTag("TAG_USB_PRODUCT", kTAG_USB_PRODUCT, "DeviceName", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_USB_SERIAL , new HOBOHeaderTag("TAG_USB_SERIAL", kTAG_USB_SERIAL, "SerialNumber", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_START_TIME , new HOBOHeaderTag("TAG_START_TIME", kTAG_START_TIME, "StartTime", Devices.Properties.TAG_TYPEID.TYPEIDDateTime, false, false) },
            { (int)kTAG_INTERVAL , new HOBOHeaderTag("TAG_INTERVAL", kTAG_INTERVAL, "LoggingInterval", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_DELAY , new HOBOHeaderTag("TAG_DELAY", kTAG_DELAY, "Delay", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_DESCRIPTION , new HOBOHeaderTag("TAG_DESCRIPTION", kTAG_DESCRIPTION, "Description", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_ENABLED , new HOBOHeaderTag("TAG_ENABLED", kTAG_ENABLED, "Enabled", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, true) },
            { (int)kTAG_SELECTED , new HOBOHeaderTag("TAG_SELECTED", kTAG_SELECTED, "Selected", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, true) },
            { (int)kTAG_START_OF_DATA , new HOBOHeaderTag("TAG_START_OF_DATA", kTAG_START_OF_DATA, "StartOfData", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_LAUNCH_COUNT , new HOBOHeaderTag("TAG_LAUNCH_COUNT", kTAG_LAUNCH_COUNT, "LaunchCount", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_CREATION_DATE , new HOBOHeaderTag("TAG_CREATION_DATE", kTAG_CREATION_DATE, "CreationDate", Devices.Properties.TAG_TYPEID.TYPEIDDateTime, false, false) },
            { (int)kTAG_GROUP_END , new HOBOHeaderTag("TAG_GROUP_END", kTAG_GROUP_END, "GroupEnd", Devices.Properties.TAG_TYPEID.TYPEIDNAN, false, false) },
            { (int)kTAG_START_TZ_OFFSET , new HOBOHeaderTag("TAG_START_TZ_OFFSET", kTAG_START_TZ_OFFSET, "StartTZOffset", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_START_TZ_IS_DST , new HOBOHeaderTag("TAG_START_TZ_IS_DST", kTAG_START_TZ_IS_DST, "StartTZIsDST", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_START_TZ_STRING , new HOBOHeaderTag("TAG_START_TZ_STRING", kTAG_START_TZ_STRING, "StartTZString", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_EVENT_CHANNEL , new HOBOHeaderTag("TAG_EVENT_CHANNEL", kTAG_EVENT_CHANNEL, "EventChannel", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_CHANNEL , new HOBOHeaderTag("TAG_CHANNEL", kTAG_CHANNEL, "Channel", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_GROUP_INDEX , new HOBOHeaderTag("TAG_GROUP_INDEX", kTAG_GROUP_INDEX, "GroupIndex", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_PROPERTY , new HOBOHeaderTag("TAG_PROPERTY", kTAG_PROPERTY, "Property", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_EVENT_VALUE , new HOBOHeaderTag("TAG_EVENT_VALUE", kTAG_EVENT_VALUE, "EventValue", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_ATTACHMENT , new HOBOHeaderTag("TAG_ATTACHMENT", kTAG_ATTACHMENT, "Attachment", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_DTF_BEHAVIOR , new HOBOHeaderTag("TAG_DTF_BEHAVIOR", kTAG_DTF_BEHAVIOR, "DTFBehavior", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_DTF_VERSION , new HOBOHeaderTag("TAG_DTF_VERSION", kTAG_DTF_VERSION, "DTFVersion", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_END_OF_HEADER , new HOBOHeaderTag("TAG_END_OF_HEADER", kTAG_END_OF_HEADER, "EndOfHeader", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_START_BATTERY , new HOBOHeaderTag("TAG_START_BATTERY", kTAG_START_BATTERY, "BatteryAtStart", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_DEVICE_SIZE , new HOBOHeaderTag("TAG_DEVICE_SIZE", kTAG_DEVICE_SIZE, "DeviceSize", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_ATTACHMENT_NAME , new HOBOHeaderTag("TAG_ATTACHMENT_NAME", kTAG_ATTACHMENT_NAME, "AttachmentName", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_UNIT , new HOBOHeaderTag("TAG_UNIT", kTAG_UNIT, "Unit", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_SHUTTLE_INFO , new HOBOHeaderTag("TAG_SHUTTLE_INFO", kTAG_SHUTTLE_INFO, "ShuttleInfo", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_LOCKOUT_LOW , new HOBOHeaderTag("TAG_LOCKOUT_LOW", kTAG_LOCKOUT_LOW, "LockoutLow", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, true) },
            { (int)kTAG_LOCKOUT_HIGH , new HOBOHeaderTag("TAG_LOCKOUT_HIGH", kTAG_LOCKOUT_HIGH, "LockoutHigh", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, true) },
            { (int)kTAG_ALARM_HIGH , new HOBOHeaderTag("TAG_ALARM_HIGH", kTAG_ALARM_HIGH, "AlarmHigh", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, true) },
            { (int)kTAG_ALARM_LOW , new HOBOHeaderTag("TAG_ALARM_LOW", kTAG_ALARM_LOW, "AlarmLow", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, true) },
            { (int)kTAG_ALARM_STYLE , new HOBOHeaderTag("TAG_ALARM_STYLE", kTAG_ALARM_STYLE, "AlarmStyle", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_INTERVAL_GROUP , new HOBOHeaderTag("TAG_INTERVAL_GROUP", kTAG_INTERVAL_GROUP, "IntervalGroup", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true , false) },
            { (int)kTAG_POINTS , new HOBOHeaderTag("TAG_POINTS", kTAG_POINTS, "Points", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_OBJECT_ID , new HOBOHeaderTag("TAG_OBJECT_ID", kTAG_OBJECT_ID, "ObjectID", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_ALARM_LOW_REAL , new HOBOHeaderTag("TAG_ALARM_LOW_REAL", kTAG_ALARM_LOW_REAL, "AlarmLowReal", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, true) },
            { (int)kTAG_ALARM_HIGH_REAL , new HOBOHeaderTag("TAG_ALARM_HIGH_REAL", kTAG_ALARM_HIGH_REAL, "AlarmHighReal", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, true) },
            { (int)kTAG_ALARM_LOW_DISPLAY , new HOBOHeaderTag("TAG_ALARM_LOW_DISPLAY", kTAG_ALARM_LOW_DISPLAY, "AlarmLowDisplay", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_ALARM_HIGH_DISPLAY , new HOBOHeaderTag("TAG_ALARM_HIGH_DISPLAY", kTAG_ALARM_HIGH_DISPLAY, "AlarmHighDisplay", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_EEPROM , new HOBOHeaderTag("TAG_EEPROM", kTAG_EEPROM, "EEPROM", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_CHANNEL_CALIB , new HOBOHeaderTag("TAG_CHANNEL_CALIB", kTAG_CHANNEL_CALIB, "ChannelCalibration", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_CRYSTAL_CALIB , new HOBOHeaderTag("TAG_CRYSTAL_CALIB", kTAG_CRYSTAL_CALIB, "CrystalCalibration", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_CALIBRATION_DATE , new HOBOHeaderTag("TAG_CALIBRATION_DATE", kTAG_CALIBRATION_DATE, "CalibrationDate", Devices.Properties.TAG_TYPEID.TYPEIDDateTime, false, false) },
            { (int)kTAG_LAUNCHER , new HOBOHeaderTag("TAG_LAUNCHER", kTAG_LAUNCHER, "Launcher", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_RELAUNCH_COMMANDS , new HOBOHeaderTag("TAG_RELAUNCH_COMMANDS", kTAG_RELAUNCH_COMMANDS, "RelaunchCommands", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_LINEAR_SCALE_X0 , new HOBOHeaderTag("TAG_LINEAR_SCALE_X0", kTAG_LINEAR_SCALE_X0, "LinearScaleX0", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_LINEAR_SCALE_X1 , new HOBOHeaderTag("TAG_LINEAR_SCALE_X1", kTAG_LINEAR_SCALE_X1, "LinearScaleX1", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_LINEAR_SCALE_Y0 , new HOBOHeaderTag("TAG_LINEAR_SCALE_Y0", kTAG_LINEAR_SCALE_Y0, "LinearScaleY0", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_LINEAR_SCALE_Y1 , new HOBOHeaderTag("TAG_LINEAR_SCALE_Y1", kTAG_LINEAR_SCALE_Y1, "LinearScaleY1", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_ROUNDING , new HOBOHeaderTag("TAG_ROUNDING", kTAG_ROUNDING, "Rounding", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_USERNAME , new HOBOHeaderTag("TAG_USERNAME", kTAG_USERNAME, "UserName", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_OSER_READOUT_EVENT , new HOBOHeaderTag("TAG_OSER_READOUT_EVENT", kTAG_OSER_READOUT_EVENT, "OSERReadoutEvent", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_DATAFILE_POINTER , new HOBOHeaderTag("TAG_DATAFILE_POINTER", kTAG_DATAFILE_POINTER, "DatafilePointer", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_DATAFILE_USED , new HOBOHeaderTag("TAG_DATAFILE_USED", kTAG_DATAFILE_USED, "DatafileUsed", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_LOGGER_SERIAL , new HOBOHeaderTag("TAG_LOGGER_SERIAL", kTAG_LOGGER_SERIAL, "LoggerSerial", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_SHUTTLE_CLOCK , new HOBOHeaderTag("TAG_SHUTTLE_CLOCK", kTAG_SHUTTLE_CLOCK, "ShuttleClock", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_LOGGER_CLOCK , new HOBOHeaderTag("TAG_LOGGER_CLOCK", kTAG_LOGGER_CLOCK, "LoggerClock", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_LOGGER_BATTERY , new HOBOHeaderTag("TAG_LOGGER_BATTERY", kTAG_LOGGER_BATTERY, "LoggerBattery", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_SHUTTLE_MAIN_BATT , new HOBOHeaderTag("TAG_SHUTTLE_MAIN_BATT", kTAG_SHUTTLE_MAIN_BATT, "ShuttleMainBattery", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_OSER_LAUNCH_EVENT , new HOBOHeaderTag("TAG_OSER_LAUNCH_EVENT", kTAG_OSER_LAUNCH_EVENT, "OSERLaunchEvent", Devices.Properties.TAG_TYPEID.TYPEIDNAN, false, false) },
            { (int)kTAG_OSER_STATUS_EVENT , new HOBOHeaderTag("TAG_OSER_STATUS_EVENT", kTAG_OSER_STATUS_EVENT, "OSERStatusEvent", Devices.Properties.TAG_TYPEID.TYPEIDNAN, false, false) },
            { (int)kTAG_OSER_DATAFILE_POS , new HOBOHeaderTag("TAG_OSER_DATAFILE_POS", kTAG_OSER_DATAFILE_POS, "OSERDatafilePointer", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_OSER_LOGGER_MODE , new HOBOHeaderTag("TAG_OSER_LOGGER_MODE", kTAG_OSER_LOGGER_MODE, "OSERLoggerMode", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_USB_READOUT_EVENT , new HOBOHeaderTag("TAG_USB_READOUT_EVENT", kTAG_USB_READOUT_EVENT, "ReadoutEvent", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_START_OF_INDEX , new HOBOHeaderTag("TAG_START_OF_INDEX", kTAG_START_OF_INDEX, "StartOfIndex", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_SHUTTLE_BACKUP_BATT , new HOBOHeaderTag("TAG_SHUTTLE_BACKUP_BATT", kTAG_SHUTTLE_BACKUP_BATT, "ShuttleBackupBattery", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_SHUTTLE_TEMP , new HOBOHeaderTag("TAG_SHUTTLE_TEMP", kTAG_SHUTTLE_TEMP, "ShuttleTemperature", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_OSER_LOGGER_MODEL , new HOBOHeaderTag("TAG_OSER_LOGGER_MODEL", kTAG_OSER_LOGGER_MODEL, "OSERLoggerModel", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_PREV_READOUT_TOTAL , new HOBOHeaderTag("TAG_PREV_READOUT_TOTAL", kTAG_PREV_READOUT_TOTAL, "PreviousReadoutTotal", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_START_BACKUP_BATTERY , new HOBOHeaderTag("TAG_START_BACKUP_BATTERY", kTAG_START_BACKUP_BATTERY, "BackupBatteryAtStart", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_BANK_NUMBER , new HOBOHeaderTag("TAG_BANK_NUMBER", kTAG_BANK_NUMBER, "BankNumber", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_LOGGER_STATUS , new HOBOHeaderTag("TAG_LOGGER_STATUS", kTAG_LOGGER_STATUS, "LoggerStatus", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_LOGGER_READOUT_EVENT , new HOBOHeaderTag("TAG_LOGGER_READOUT_EVENT", kTAG_LOGGER_READOUT_EVENT, "LoggerReadoutEvent", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_ACCEL_CALIB , new HOBOHeaderTag("TAG_ACCEL_CALIB", kTAG_ACCEL_CALIB, "AccelerometerCalibration", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_GAIN , new HOBOHeaderTag("TAG_GAIN", kTAG_GAIN, "Gain", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_INTERVAL_DIVISOR , new HOBOHeaderTag("TAG_INTERVAL_DIVISOR", kTAG_INTERVAL_DIVISOR, "IntervalDivisor", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_PHASE_CALIB , new HOBOHeaderTag("TAG_PHASE_CALIB", kTAG_PHASE_CALIB, "PhaseCalibration", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_RELAY_NORMALLY_CLOSED , new HOBOHeaderTag("TAG_RELAY_NORMALLY_CLOSED", kTAG_RELAY_NORMALLY_CLOSED, "RelayNormallyClosed", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_KEEP_RELAY_TRIPPED , new HOBOHeaderTag("TAG_KEEP_RELAY_TRIPPED", kTAG_KEEP_RELAY_TRIPPED, "KeepRelayTripped", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_RELAY_ON_LOW_BATT , new HOBOHeaderTag("TAG_RELAY_ON_LOW_BATT", kTAG_RELAY_ON_LOW_BATT, "RelayOnLowBattery", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_DISPLAY_METRIC , new HOBOHeaderTag("TAG_DISPLAY_METRIC", kTAG_DISPLAY_METRIC, "DisplayMetric", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_EEPROM_SERIAL_STRING , new HOBOHeaderTag("TAG_EEPROM_SERIAL_STRING", kTAG_EEPROM_SERIAL_STRING, "EEPROMSerialString", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_SAMPLE_INTERVAL , new HOBOHeaderTag("TAG_SAMPLE_INTERVAL", kTAG_SAMPLE_INTERVAL, "SampleInterval", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_TRIGGER_THRESHOLD , new HOBOHeaderTag("TAG_TRIGGER_THRESHOLD", kTAG_TRIGGER_THRESHOLD, "TriggerThreshold", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_WRAP , new HOBOHeaderTag("TAG_WRAP", kTAG_WRAP, "Wrap", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_DA_DATA , new HOBOHeaderTag("TAG_DA_DATA", kTAG_DA_DATA, "DAData", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_DA_ID , new HOBOHeaderTag("TAG_DA_ID", kTAG_DA_ID, "DAID", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_DA_RAW_SERIES , new HOBOHeaderTag("TAG_DA_RAW_SERIES", kTAG_DA_RAW_SERIES, "DARawSeries", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_DA_SERIAL , new HOBOHeaderTag("TAG_DA_SERIAL", kTAG_DA_SERIAL, "DASerialNumber", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_DA_SUB_SERIAL , new HOBOHeaderTag("TAG_DA_SUB_SERIAL", kTAG_DA_SUB_SERIAL, "DASubSerialNumber", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_DA_VERSION , new HOBOHeaderTag("TAG_DA_VERSION", kTAG_DA_VERSION, "DAVersion", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_DA_SERIES_NAME , new HOBOHeaderTag("TAG_DA_SERIES_NAME", kTAG_DA_SERIES_NAME, "DASeriesName", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_DA_PARAMS , new HOBOHeaderTag("TAG_DA_PARAMS", kTAG_DA_PARAMS, "DAParams", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_DA_SERIES_NOTES , new HOBOHeaderTag("TAG_DA_SERIES_NOTES", kTAG_DA_SERIES_NOTES, "DASeriesNotes", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_WATER_DENSITY , new HOBOHeaderTag("TAG_WATER_DENSITY", kTAG_WATER_DENSITY, "WaterDensity", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_WATER_TEMP , new HOBOHeaderTag("TAG_WATER_TEMP", kTAG_WATER_TEMP, "WaterTemperature", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_TEMPERATURE_TRIM , new HOBOHeaderTag("TAG_TEMPERATURE_TRIM", kTAG_TEMPERATURE_TRIM, "TemperatureTrim", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_FILTER_DATA , new HOBOHeaderTag("TAG_FILTER_DATA", kTAG_FILTER_DATA, "FilterData", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_FILTER_RAW_SERIES , new HOBOHeaderTag("TAG_FILTER_RAW_SERIES", kTAG_FILTER_RAW_SERIES, "FilterRawSeries", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_FILTER_SERIAL , new HOBOHeaderTag("TAG_FILTER_SERIAL", kTAG_FILTER_SERIAL, "FilterSerialNumber", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, true) },
            { (int)kTAG_FILTER_SUB_SERIAL , new HOBOHeaderTag("TAG_FILTER_SUB_SERIAL", kTAG_FILTER_SUB_SERIAL, "FilterSubSerialNumber", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, true) },
            { (int)kTAG_FILTER_SOURCE , new HOBOHeaderTag("TAG_FILTER_SOURCE", kTAG_FILTER_SOURCE, "FilterSource", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_FILTER_PROPERTY , new HOBOHeaderTag("TAG_FILTER_PROPERTY", kTAG_FILTER_PROPERTY, "FilterProperty", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_FILTER_SERIES_NAME , new HOBOHeaderTag("TAG_FILTER_SERIES_NAME", kTAG_FILTER_SERIES_NAME, "FilterSeriesName", Devices.Properties.TAG_TYPEID.TYPEIDString, false, true) },
            { (int)kTAG_FILTER_TYPE , new HOBOHeaderTag("TAG_FILTER_TYPE", kTAG_FILTER_TYPE, "FilterType", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, true) },
            { (int)kTAG_FILTER_MULTIPLIER , new HOBOHeaderTag("TAG_FILTER_MULTIPLIER", kTAG_FILTER_MULTIPLIER, "FilterMultiplier", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, true) },
            { (int)kTAG_FILTER_BASE_INTERVAL , new HOBOHeaderTag("TAG_FILTER_BASE_INTERVAL", kTAG_FILTER_BASE_INTERVAL, "FilterBaseInterval", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, true) },
            { (int)kTAG_EEPROM_ID , new HOBOHeaderTag("TAG_EEPROM_ID", kTAG_EEPROM_ID, "EEPROMID", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_EEPROM_REV , new HOBOHeaderTag("TAG_EEPROM_REV", kTAG_EEPROM_REV, "EEPROMRevision", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_DEVICE_FW_ID , new HOBOHeaderTag("TAG_DEVICE_FW_ID", kTAG_DEVICE_FW_ID, "DeviceFirmwareID", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_DEVICE_FW_MINOR , new HOBOHeaderTag("TAG_DEVICE_FW_MINOR", kTAG_DEVICE_FW_MINOR, "DeviceFirmwareMinor", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_RESERVED , new HOBOHeaderTag("TAG_RESERVED", kTAG_RESERVED, "Reserved", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_START_OF_EEDATA , new HOBOHeaderTag("TAG_START_OF_EEDATA", kTAG_START_OF_EEDATA, "StartOfEEData", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_GROUP_START , new HOBOHeaderTag("TAG_GROUP_START", kTAG_GROUP_START,"GroupStart", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_CHANNEL_BITSIZE , new HOBOHeaderTag("TAG_CHANNEL_BITSIZE", kTAG_CHANNEL_BITSIZE, "ChannelBitsize", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_STOP_TIME , new HOBOHeaderTag("TAG_STOP_TIME", kTAG_STOP_TIME, "StopTime", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_STOP_BTN , new HOBOHeaderTag("TAG_STOP_BTN", kTAG_STOP_BTN, "StopButton", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_STEALTH_MODE , new HOBOHeaderTag("TAG_STEALTH_MODE", kTAG_STEALTH_MODE, "StealthMode", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_PULSE_LOCKOUT , new HOBOHeaderTag("TAG_PULSE_LOCKOUT", kTAG_PULSE_LOCKOUT, "PulseLockout", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_CHANNEL_EVENT_NAME , new HOBOHeaderTag("TAG_CHANNEL_EVENT_NAME", kTAG_CHANNEL_EVENT_NAME, "ChannelEventName", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_CHANNEL_OPEN_NAME , new HOBOHeaderTag("TAG_CHANNEL_OPEN_NAME", kTAG_CHANNEL_OPEN_NAME, "ChannelOpenName", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_CHANNEL_CLOSED_NAME , new HOBOHeaderTag("TAG_CHANNEL_CLOSED_NAME", kTAG_CHANNEL_CLOSED_NAME, "ChannelClosedName", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_CHANNEL_RUNTIME_NAME , new HOBOHeaderTag("TAG_CHANNEL_RUNTIME_NAME", kTAG_CHANNEL_RUNTIME_NAME, "ChannelRuntimeName", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_CHANNEL_RUNTIME_UNITS , new HOBOHeaderTag("TAG_CHANNEL_RUNTIME_UNITS", kTAG_CHANNEL_RUNTIME_UNITS, "ChannelRuntimeUnits", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_CHANNEL_UNITS_DESCRIPTION , new HOBOHeaderTag("TAG_CHANNEL_UNITS_DESCRIPTION", kTAG_CHANNEL_UNITS_DESCRIPTION, "ChannelUnitsDescription", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_CHANNEL_DEVICE_TYPE , new HOBOHeaderTag("TAG_CHANNEL_DEVICE_TYPE", kTAG_CHANNEL_DEVICE_TYPE, "ChannelDeviceType", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_CHANNEL_SCALING_SELECTOR , new HOBOHeaderTag("TAG_CHANNEL_SCALING_SELECTOR", kTAG_CHANNEL_SCALING_SELECTOR, "ChannelScalingFactor", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_LOCKOUT_TIME , new HOBOHeaderTag("TAG_LOCKOUT_TIME", kTAG_LOCKOUT_TIME, "LockoutTime", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_LOCKOUT_MAP , new HOBOHeaderTag("TAG_LOCKOUT_MAP", kTAG_LOCKOUT_MAP, "LockoutMap", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_MAX_PULSE_FREQUENCY , new HOBOHeaderTag("TAG_MAX_PULSE_FREQUENCY", kTAG_MAX_PULSE_FREQUENCY, "MaxPulseFrequency", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_BHW_VERSION , new HOBOHeaderTag("TAG_BHW_VERSION", kTAG_BHW_VERSION, "BHWVersion", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_UNIT_SCALE_TEXT , new HOBOHeaderTag("TAG_UNIT_SCALE_TEXT", kTAG_UNIT_SCALE_TEXT, "UnitScaleText", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_LCD_TOU_MODE , new HOBOHeaderTag("TAG_LCD_TOU_MODE", kTAG_LCD_TOU_MODE, "LCDTOUMode", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_STATE_POWER_SAVE_MODE , new HOBOHeaderTag("TAG_STATE_POWER_SAVE_MODE", kTAG_STATE_POWER_SAVE_MODE, "StatePowerSaveMode", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_STATE_CALIBRATION_OPTION , new HOBOHeaderTag("TAG_STATE_CALIBRATION_OPTION", kTAG_STATE_CALIBRATION_OPTION, "StateCalibrationOption", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_LOCKOUT_TIME32 , new HOBOHeaderTag("TAG_LOCKOUT_TIME32", kTAG_LOCKOUT_TIME32, "LockoutTime32", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_LCD_SCALE , new HOBOHeaderTag("TAG_LCD_SCALE", kTAG_LCD_SCALE, "LCDScale", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_STEINHART_HART_A , new HOBOHeaderTag("TAG_STEINHART_HART_A", kTAG_STEINHART_HART_A, "SteinhartHartA", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_STEINHART_HART_B , new HOBOHeaderTag("TAG_STEINHART_HART_B", kTAG_STEINHART_HART_B, "SteinhartHartB", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_STEINHART_HART_C , new HOBOHeaderTag("TAG_STEINHART_HART_C", kTAG_STEINHART_HART_C, "SteinhartHartC", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_STEINHART_HART_D , new HOBOHeaderTag("TAG_STEINHART_HART_D", kTAG_STEINHART_HART_D, "SteinhartHartD", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_STEINHART_HART_OHMS , new HOBOHeaderTag("TAG_STEINHART_HART_OHMS", kTAG_STEINHART_HART_OHMS, "SteinhartHartOhms", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_CALIBRATION_VALUE_1, new HOBOHeaderTag("TAG_CALIBRATION_VALUE_1", kTAG_CALIBRATION_VALUE_1, "CalibrationValue1", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_CALIBRATION_VALUE_2, new HOBOHeaderTag("TAG_CALIBRATION_VALUE_2", kTAG_CALIBRATION_VALUE_2, "CalibrationValue2", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_CALIBRATION_VALUE_3, new HOBOHeaderTag("TAG_CALIBRATION_VALUE_3", kTAG_CALIBRATION_VALUE_3, "CalibrationValue3", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_MIN_MAX_AVG_STDDEV , new HOBOHeaderTag("TAG_MIN_MAX_AVG_STDDEV", kTAG_MIN_MAX_AVG_STDDEV, "MinMaxAvgStdDev", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_BTN_RESTART , new HOBOHeaderTag("TAG_BTN_RESTART", kTAG_BTN_RESTART, "ButtonRestart", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_ALARM_HYSTERESIS_MODE, new HOBOHeaderTag("TAG_ALARM_HYSTERESIS_MODE", kTAG_ALARM_HYSTERESIS_MODE, "AlarmHysteresisMode", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, true) },
            { (int)kTAG_MAINTAIN_ALARM_MODE , new HOBOHeaderTag("TAG_MAINTAIN_ALARM_MODE", kTAG_MAINTAIN_ALARM_MODE, "MaintainVisualAlarm", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_ALARM_BURST_MODE , new HOBOHeaderTag("TAG_ALARM_BURST_MODE", kTAG_ALARM_BURST_MODE, "AlarmBurstMode", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_CHANNEL_NAME , new HOBOHeaderTag("TAG_CHANNEL_NAME", kTAG_CHANNEL_NAME, "SensorName", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_GROUP_NAME , new HOBOHeaderTag("TAG_GROUP_NAME", kTAG_GROUP_NAME, "GroupName", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_START_TYPE , new HOBOHeaderTag("TAG_START_TYPE", kTAG_START_TYPE, "StartType", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_STOP_TYPE , new HOBOHeaderTag("TAG_STOP_TYPE", kTAG_STOP_TYPE, "StopType", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_LOGGER_LOCATION_LAT , new HOBOHeaderTag("TAG_LOGGER_LOCATION_LAT", kTAG_LOGGER_LOCATION_LAT, "LoggerLocationLatitude", Devices.Properties.TAG_TYPEID.TYPEIDFloat64, false, false) },
            { (int)kTAG_LOGGER_LOCATION_LONG , new HOBOHeaderTag("TAG_LOGGER_LOCATION_LONG", kTAG_LOGGER_LOCATION_LONG, "LoggerLocationLongtitude", Devices.Properties.TAG_TYPEID.TYPEIDFloat64, false, false) },
            { (int)kTAG_ADVERTISEMENT_INTERVAL , new HOBOHeaderTag("TAG_ADVERTISEMENT_INTERVAL", kTAG_ADVERTISEMENT_INTERVAL, "AdvertisementInterval", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_LOG_STATS_ONLY , new HOBOHeaderTag("TAG_LOG_STATS_ONLY", kTAG_LOG_STATS_ONLY, "LogStatsOnly", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_INTERFACE_FW_VERSION , new HOBOHeaderTag("TAG_INTERFACE_FW_VERSION", kTAG_INTERFACE_FW_VERSION, "InterfaceFirmwareVersion", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_CHANNEL_STATISTICS , new HOBOHeaderTag("TAG_CHANNEL_STATISTICS", kTAG_CHANNEL_STATISTICS, "ChannelStatistics", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_CHANNEL_CAL_MULTIPLIER , new HOBOHeaderTag("TAG_CHANNEL_CAL_MULTIPLIER", kTAG_CHANNEL_CAL_MULTIPLIER, "ChannelCalibrationMultiplier", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_CHANNEL_CAL_OFFSET , new HOBOHeaderTag("TAG_CHANNEL_CAL_OFFSET", kTAG_CHANNEL_CAL_OFFSET, "ChannelCalibrationOffset", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_ALARM_CHIRP_PROPERTIES , new HOBOHeaderTag("TAG_ALARM_CHIRP_PROPERTIES", kTAG_ALARM_CHIRP_PROPERTIES, "AlarmChirpProperties", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_USE_CO2_AUTO_CAL , new HOBOHeaderTag("TAG_USE_CO2_AUTO_CAL", kTAG_USE_CO2_AUTO_CAL, "UseCO2AutoCalibration", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_USE_CO2_ALT_COMPENSATION , new HOBOHeaderTag("TAG_USE_CO2_ALT_COMPENSATION", kTAG_USE_CO2_ALT_COMPENSATION, "UseCO2AltitudeCompensation", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_ALTITUDE_VALUE , new HOBOHeaderTag("TAG_ALTITUDE_VALUE", kTAG_ALTITUDE_VALUE, "AltitudeValue", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_ALTITUDE_UNITS_ENGLISH , new HOBOHeaderTag("TAG_ALTITUDE_UNITS_ENGLISH", kTAG_ALTITUDE_UNITS_ENGLISH, "AltitudeUnitsEnglish", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_USE_CO2_MANUAL_CAL , new HOBOHeaderTag("TAG_USE_CO2_MANUAL_CAL", kTAG_USE_CO2_MANUAL_CAL, "UseCO2ManualCalibration", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_REF_WATER_LEVEL , new HOBOHeaderTag("TAG_REF_WATER_LEVEL", kTAG_REF_WATER_LEVEL, "ReferenceWaterLevel", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_REF_WATER_LEVEL_TIME , new HOBOHeaderTag("TAG_REF_WATER_LEVEL_TIME", kTAG_REF_WATER_LEVEL_TIME, "ReferenceWaterLevelTime", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_REM_SENSOR_SN , new HOBOHeaderTag("TAG_REM_SENSOR_SN", kTAG_REM_SENSOR_SN, "RemoteSensorSerialNumber", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_REM_SENSOR_FW_VERSION , new HOBOHeaderTag("TAG_REM_SENSOR_FW_VERSION", kTAG_REM_SENSOR_FW_VERSION, "RemoteSensorFirmwareVersion", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_REF_WATER_LEVEL_UNITS , new HOBOHeaderTag("TAG_REF_WATER_LEVEL_UNITS", kTAG_REF_WATER_LEVEL_UNITS, "ReferenceWaterLevelUnits", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_WATER_DENSITY_UNITS , new HOBOHeaderTag("TAG_WATER_DENSITY_UNITS", kTAG_WATER_DENSITY_UNITS, "WaterDensityUnits", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_CALC_WATER_LEVEL , new HOBOHeaderTag("TAG_CALC_WATER_LEVEL", kTAG_CALC_WATER_LEVEL, "CalculateWaterLevel", Devices.Properties.TAG_TYPEID.TYPEIDFloat32, false, false) },
            { (int)kTAG_REM_SENSOR_PID , new HOBOHeaderTag("TAG_REM_SENSOR_PID", kTAG_REM_SENSOR_PID,"RemoteSensorPID", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_REM_SENSOR_CALIB_DATE , new HOBOHeaderTag("TAG_REM_SENSOR_CALIB_DATE", kTAG_REM_SENSOR_CALIB_DATE, "RemoteSensorCalibrationDate", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_ALARM_HYSTERESIS_LOW , new HOBOHeaderTag("TAG_ALARM_HYSTERESIS_LOW", kTAG_ALARM_HYSTERESIS_LOW, "AlarmHysteresisLow", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_ALARM_HYSTERESIS_HIGH , new HOBOHeaderTag("TAG_ALARM_HYSTERESIS_HIGH", kTAG_ALARM_HYSTERESIS_HIGH, "AlarmHysteresisHigh", Devices.Properties.TAG_TYPEID.TYPEIDInt8, false, false) },
            { (int)kTAG_USER_ID , new HOBOHeaderTag("TAG_USER_ID", kTAG_USER_ID, "UserID", Devices.Properties.TAG_TYPEID.TYPEIDInt64, false, false) },
            { (int)kTAG_ACCOUNT_ID , new HOBOHeaderTag("TAG_ACCOUNT_ID", kTAG_ACCOUNT_ID, "AccountID", Devices.Properties.TAG_TYPEID.TYPEIDInt64, false, false) },
            { (int)kTAG_FILTER_START_DAY , new HOBOHeaderTag("TAG_FILTER_START_DAY", kTAG_FILTER_START_DAY, "FilterStartDay", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_POWERSAVE_BLE_MODE , new HOBOHeaderTag("TAG_POWERSAVE_BLE_MODE", kTAG_POWERSAVE_BLE_MODE, "PowerSaveBLEMode", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_CONFIGURING_WEBSERVICE_URL , new HOBOHeaderTag("TAG_CONFIGURING_WEBSERVICE_URL", kTAG_CONFIGURING_WEBSERVICE_URL, "ConfiguringWebServiceURL", Devices.Properties.TAG_TYPEID.TYPEIDString, false, false) },
            { (int)kTAG_CONFIGURATION_ID , new HOBOHeaderTag("TAG_CONFIGURATION_ID", kTAG_CONFIGURATION_ID, "ConfigurationID", Devices.Properties.TAG_TYPEID.TYPEIDInt64, false, false) },
            { (int)kTAG_WATER_DETECT_BLE_MODE , new HOBOHeaderTag("TAG_WATER_DETECT_BLE_MODE", kTAG_WATER_DETECT_BLE_MODE, "WaterDetectBLEMode", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_PH_CAL_SLOPE , new HOBOHeaderTag("TAG_PH_CAL_SLOPE", kTAG_PH_CAL_SLOPE, "PHCalibrateSlope", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_PH_CAL_OFFSET , new HOBOHeaderTag("TAG_PH_CAL_OFFSET", kTAG_PH_CAL_OFFSET, "PHCalibrateOffset", Devices.Properties.TAG_TYPEID.TYPEIDInt16, false, false) },
            { (int)kTAG_PH_CAL_DATE , new HOBOHeaderTag("TAG_PH_CAL_DATE", kTAG_PH_CAL_DATE, "PHCalibrateDate", Devices.Properties.TAG_TYPEID.TYPEIDInt32, false, false) },
            { (int)kTAG_PH_CAL_BUFFERS , new HOBOHeaderTag("TAG_PH_CAL_BUFFERS", kTAG_PH_CAL_BUFFERS, "PHCalibrateBuffers", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, false) },
            { (int)kTAG_INCLUDE_LOCATION_IN_EVENTS , new HOBOHeaderTag("TAG_INCLUDE_LOCATION_IN_EVENTS", kTAG_INCLUDE_LOCATION_IN_EVENTS, "IncludeLocationInEvents", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_CLOUD_CONFIG_ID , new HOBOHeaderTag("TAG_CLOUD_CONFIG_ID", kTAG_CLOUD_CONFIG_ID, "CloudConfigID", Devices.Properties.TAG_TYPEID.TYPEIDInt64, false, false) },
            { (int)kTAG_IS_GATEWAY_LOGGER , new HOBOHeaderTag("TAG_IS_GATEWAY_LOGGER", kTAG_IS_GATEWAY_LOGGER, "IsGatewayLogger", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_CONDUCTIVITY_CALIBRATION, new HOBOHeaderTag("TAG_CONDUCTIVITY_CALIBRATION", kTAG_CONDUCTIVITY_CALIBRATION, "ConductivityCalibration", Devices.Properties.TAG_TYPEID.TYPEIDNAN, true, false) },
            { (int)kTAG_CALIBRATION_POINTS, new HOBOHeaderTag("TAG_CALIBRATION_POINTS", kTAG_CALIBRATION_POINTS, "CalibrationPoints", Devices.Properties.TAG_TYPEID.TYPEIDByteStream, false, true) },
            { (int)kTAG_LOW_BATT_AUDIBLE_ALARM_ENABLED, new HOBOHeaderTag("TAG_LOW_BATT_AUDIBLE_ALARM_ENABLED", kTAG_LOW_BATT_AUDIBLE_ALARM_ENABLED, "IsLowBatteryAudibleAlarmEnabled", Devices.Properties.TAG_TYPEID.TYPEIDBoolean, false, false) },
            { (int)kTAG_END ,new HOBOHeaderTag("TAG_END", kTAG_END, "TagEnd", Devices.Properties.TAG_TYPEID.TYPEIDNAN, false, false) }
        };
        
        /// <summary>
        /// This class encompasses tag name, tag number, property name, and tag data type.
        /// </summary>
        /// Save these off for quicker access
        private readonly bool m_boolIsKnownHeaderTag;
        /// <summary>
        /// Set only by the string-based constructor, from its length and parse checks; every other
        /// constructor leaves it false.
        /// </summary>
        private readonly bool m_boolValidTag;
        /// <summary>
        /// The number as read from the header. IsKnownTag rewrites a parsed end marker's 0xFF to
        /// 0xFFFF.
        /// </summary>
        private uint m_uiTagNumber;
        /// <summary>
        /// Holds the table name once IsKnownTag matches, "UNKNOWN" for user-defined tags, or null
        /// for a parsed tag that matched nothing.
        /// </summary>
        private string m_strTagName;
        /// <summary>
        /// Length from the header's length field. SetTagLength and the TagDataLength setter change
        /// it without resizing m_byaTagDataBytes.
        /// </summary>
        private uint m_uiTagDataLength;
        /// <summary>
        /// Payload only, without the number or length bytes. Multi-byte numbers in it are stored
        /// most significant byte first, which is why the readers below reverse before calling
        /// BitConverter.
        /// </summary>
        private byte[] m_byaTagDataBytes;
        /// <summary>
        /// Number, length and data bytes together, as read. Only the (byte[], UInt32) constructor
        /// sets it, so it is 0 for tags built any other way and 2 for the end marker.
        /// </summary>
        private uint m_uiFullLength;
        /// <summary>
        /// Decoding type used by GetDataAsString and UpdatePropertyValue. It comes from the table
        /// for known tags and is byte stream for user-defined tags; a parsed tag that matched
        /// nothing keeps the enum default.
        /// </summary>
        private Devices.Properties.TAG_TYPEID m_uiTagDataType;
        /// <summary>
        /// Group flags are copied from the table or set to fixed values by the constructors.
        /// </summary>
        private bool m_bIsGroupTag;
        private bool m_bIsGroupMember;
        /// <summary>
        /// Cached formatted text. It can be stale, or hold hex typed by a user before
        /// ReformatDataString runs.
        /// </summary>
        private string m_strDataAsString;
        /// <summary>
        /// Serialized tag as built by the string constructor or by UpdateFullTagByteArray; null
        /// otherwise.
        /// </summary>
        private byte[] m_byaFullTag;
        /// <summary>
        /// Change marker for callers, read through HasTagBeenModified.
        /// </summary>
        private bool m_bTagIsModified;

        /// <summary>
        /// Key for device property lookups, taken from the table's third column, so it often
        /// differs from the tag name.
        /// </summary>
        private string m_strPropertyName;

        /// <summary>
        /// Data length as decimal text for editing. The setter accepts only a non-negative decimal
        /// that fits in 32 bits, since UInt32.Parse throws otherwise. It marks the tag modified but
        /// does not resize the data bytes.
        /// </summary>
        public string TagDataLength
        {
            get
            {
                return m_uiTagDataLength.ToString();
            }
            set
            {
                m_uiTagDataLength = UInt32.Parse(value);
                m_bTagIsModified = true;
            }
        }

        public string StrDataAsString
        {
            get
            {
                // Null becomes "", so bound views never see null; GetTagDataString returns the raw
                // field instead.
                return m_strDataAsString ?? "";
            }
            set
            {
                // Stores edited text as is. ReformatDataString turns it into bytes, while
                // GetDataString and SetTagDataString overwrite it with freshly formatted text.
                m_strDataAsString = value;
                m_bTagIsModified = true;
            }
        }

        /// <summary>
        /// Shows the property name. For a parsed tag this stays null until GetPropertyName has
        /// looked it up.
        /// </summary>
        public override string ToString()
        {
            return m_strPropertyName;
        }

        /// <summary>
        /// Leaves every field at its default: no number, name, data or type.
        /// </summary>
        public HOBOHeaderTag()
        {

        }

        /// <summary>
        /// Parses one tag starting at offset. The width of the number and of the length field both
        /// come from the leading 1-bits of their first byte, and the data bytes after them are
        /// copied into a new array. An offset at or past the end of bytes throws
        /// IndexOutOfRangeException on the first read. A declared data length larger than the bytes
        /// left throws ArgumentException.
        /// </summary>
        public HOBOHeaderTag(byte[] bytes, UInt32 offset)
        {
            // The number's width uses the same prefix rule as the length field, but its bytes are
            // read unmasked. A first byte 0x81 followed by 0x02 gives tag number 0x8102.
            UInt32 tagLen = GetReducedByteFormatLength(bytes[offset]);
            m_uiTagNumber = ByteToUInt(bytes, offset, tagLen);
            offset += tagLen;
            // Width of the length field. It is 1 byte for first bytes 0x00 and 0xFF, otherwise one
            // byte plus one per leading 1-bit: 0x05 gives 1, 0x81 gives 2 and 0xC0 gives 3.
            UInt32 numBytesDataLength = GetReducedByteFormatLength(bytes[offset]);
            // The first length byte is saved because CorrectReducedByteFormatLength masks it in
            // place in the caller's array. It is written back right after the value is read, so
            // the buffer is unchanged when the constructor returns.
            byte firstLengthByte = bytes[offset];
            if (numBytesDataLength > 1)
            {
                // Clears the width prefix bits so they do not count toward the value: 0x81 0x2C is
                // read as 0x01 0x2C, which is 300.
                CorrectReducedByteFormatLength(bytes, offset, numBytesDataLength);
            }
            m_uiTagDataLength = ByteToUInt(bytes, offset, numBytesDataLength);
            bytes[offset] = firstLengthByte;

            // The end marker is a number byte 0xFF followed by a length byte 0xFF. Both decode to
            // width 1, so the value 0xFF here is taken as the marker rather than a 255-byte
            // payload.
            if (m_uiTagNumber == 0xff && m_uiTagDataLength == 0xff) // this is the tag "END"
            {
                offset++;
                // A full length of 2 covers just the two marker bytes, letting callers step past
                // the marker with GetFullLength.
                m_uiFullLength = tagLen + numBytesDataLength;
                // Gives an empty array rather than null, so GetAllDataBytes still returns an array
                // for the marker.
                m_byaTagDataBytes = new byte[0];
                m_bTagIsModified = false;
            }
            else
            {
                offset += numBytesDataLength;
                // Checks that the length field did not already run to the end and that the
                // declared data fits in the remaining bytes. The subtraction is only reached when
                // offset is in range, so it cannot wrap.
                if (offset > bytes.Length || m_uiTagDataLength > bytes.Length - offset)
                    throw new ArgumentException("Tag data length exceeds the available header bytes.");
                // Full length = number width + length width + data length. A one-byte number with
                // a 300-byte payload gives 1 + 2 + 300 = 303.
                m_uiFullLength = tagLen + numBytesDataLength + m_uiTagDataLength;
                m_byaTagDataBytes = new byte[m_uiTagDataLength];
                Array.Copy(bytes, (Int32)offset, m_byaTagDataBytes, 0, (Int32)m_uiTagDataLength);
                m_bTagIsModified = false;
            }
        }

        /// <summary>
        /// Constructor using the tag name.
        /// </summary>
        public HOBOHeaderTag(string TagName, UInt32 TagNumber, string PropertyName, Devices.Properties.TAG_TYPEID TagType, bool isGroupTag, bool isGroupMember)
        {
            // Table constructor; the m_knownTagList entries are built with it. It sets no data
            // bytes, data length or full length, so these instances describe a tag rather than
            // hold a value.
            m_boolIsKnownHeaderTag = true;
            m_uiTagNumber = TagNumber;
            m_strTagName = TagName;
            m_strPropertyName = PropertyName;
            m_uiTagDataType = TagType;
            m_bIsGroupTag = isGroupTag;
            m_bIsGroupMember = isGroupMember;
            m_bTagIsModified = false; // this is known tag, does not need updating
        }

        /// <summary>
        /// Builds a tag from an explicit name, number, length, type and payload, and marks it
        /// modified so HasTagBeenModified reports it. The first length bytes of data are copied, so
        /// data must hold at least that many or Array.Copy throws. A zero length gives an empty
        /// payload and data is not read. Full length stays 0, and GetFullTagByteArray returns null
        /// until UpdateFullTagByteArray runs.
        /// </summary>
        public HOBOHeaderTag(string name, UInt32 number, UInt32 length, Devices.Properties.TAG_TYPEID type, byte[] data)
        {
            m_boolIsKnownHeaderTag = false;
            m_uiTagNumber = number;
            m_strTagName = name;
            m_bWasUnknown = false;
            m_uiTagDataLength = length;
            m_uiTagDataType = type;
            m_bIsGroupTag = false;
            m_bIsGroupMember = false;
            m_bTagIsModified = true;

            if (length != 0)
            {
                m_byaTagDataBytes = new byte[m_uiTagDataLength];
                Array.Copy(data, 0, m_byaTagDataBytes, 0, (Int32)m_uiTagDataLength);
            }
            else
                m_byaTagDataBytes = new byte[0];
        }

        /// <summary>
        /// True only for instances built by the table constructor. Tags parsed from bytes report
        /// false even after IsKnownTag has matched them.
        /// </summary>
        public bool IsKnownHeaderTag() => m_boolIsKnownHeaderTag;
        /// <summary>
        /// Set by the explicit-value constructor and by the TagDataLength and StrDataAsString
        /// setters. The parsing and table constructors clear it, and no method here resets it.
        /// </summary>
        public bool HasTagBeenModified() => m_bTagIsModified;
        /// <summary>
        /// Returns the serialized tag built by the string constructor or UpdateFullTagByteArray,
        /// otherwise null. It is not refreshed when the data or length change.
        /// </summary>
        public byte[] GetFullTagByteArray() => m_byaFullTag;
        /// <summary>
        /// Builds the serialized bytes of a known tag from text. Number and length may be decimal,
        /// 0x-prefixed hex or h-suffixed hex. The name must equal the table name for that number,
        /// and data is parsed according to the table type. The result appears only in
        /// GetFullTagByteArray and m_boolValidTag; the data array and the full length are not
        /// filled from the text.
        /// </summary>
        public HOBOHeaderTag(string name, string number, string length, string data)
        {
            uint tagNumber;
            uint tagLength;
            // Hex forms: "0x1F" and "1Fh" both give 31. Convert.ToUInt16 throws FormatException
            // for bad digits and OverflowException above 0xFFFF, and both escape the constructor.
            if (number.StartsWith("0X") || number.StartsWith("0x"))
            {
                String numHexShort = number.Substring(2);
                tagNumber = Convert.ToUInt16(numHexShort, 16);
            }
            else if (number.EndsWith("H") || number.EndsWith("h"))
            {
                String numHexShort = number.Substring(0, number.Length - 1);
                tagNumber = Convert.ToUInt16(numHexShort, 16);
            }
            else
            {
                // Plain decimal, e.g. "31". A leading minus or a value over 65535 throws
                // OverflowException.
                tagNumber = Convert.ToUInt16(number);
            }

            // IsKnownTag(uint) does more than test. On a match it copies the table's name, type
            // and group flags onto this instance, so m_strTagName here is the table name just
            // copied and m_uiTagDataType drives the switch below. The name comparison is exact,
            // letter case included.
            if (IsKnownTag(tagNumber) && name.Equals(m_strTagName))
            {

                // Length is parsed with the same three notations as the number.
                if (length.StartsWith("0X")  || length.StartsWith("0x"))
                {
                    String lenHexShort = length.Substring(2);
                    tagLength = Convert.ToUInt16(lenHexShort, 16);
                }
                else if (length.EndsWith("H") || length.EndsWith("h"))
                {
                    String lenHexShort = length.Substring(0, length.Length - 1);
                    tagLength = Convert.ToUInt16(lenHexShort, 16);
                }
                else
                {
                    tagLength = Convert.ToUInt16(length);
                }

                // Each fixed-size type requires the stated length to equal its byte width (1, 2, 4
                // or 8). A mismatch or an unparsable value leaves m_byaFullTag null.
                switch (m_uiTagDataType)
                {
                    case Devices.Properties.TAG_TYPEID.TYPEIDInt8:
                        if (tagLength != 1)
                            m_boolValidTag = false;
                        else
                        {
                            int parsedInt = 0;
                            // Any Int32 text is accepted. CreateTagBytes keeps only the low byte,
                            // so "300" is stored as 0x2C.
                            if (Int32.TryParse(data, out parsedInt))
                                m_byaFullTag = CreateTagBytes(tagNumber, tagLength, parsedInt);
                            else
                                m_boolValidTag = false;
                        }
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDInt16:
                        if (tagLength != 2)
                            m_boolValidTag = false;
                        else
                        {
                            int parsedInt = 0;
                            // The value is cut to 16 bits by CreateTagBytes, so "70000" is written
                            // as 4464, bytes 11 70.
                            if (Int32.TryParse(data, out parsedInt))
                                    m_byaFullTag = CreateTagBytes(tagNumber, tagLength, parsedInt);
                            else
                                m_boolValidTag = false;
                        }
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDInt32:
                        if (tagLength != 4)
                            m_boolValidTag = false;
                        else
                        {
                            int parsedInt = 0;
                            // Negative values are written in two's complement, e.g. "-2" as FF FF
                            // FF FE.
                            if (Int32.TryParse(data, out parsedInt))
                                m_byaFullTag = CreateTagBytes(tagNumber, tagLength, parsedInt);
                            else
                                m_boolValidTag = false;
                        }
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDInt64:
                        if (tagLength != 8)
                            m_boolValidTag = false;
                        else
                        {
                            long parsedInt = 0;
                            // The int overload of CreateTagBytes only takes an int, so the 64-bit
                            // value is turned into bytes here. They are reversed to most
                            // significant byte first on a little-endian host and passed to the
                            // byte[] overload, whose length field for 8 is the single byte 0x08,
                            // the same as in the int layout.
                            if (Int64.TryParse(data, out parsedInt))
                                m_byaFullTag = CreateTagBytes(tagNumber, tagLength, ReverseByteArray(BitConverter.GetBytes(parsedInt)));
                            else
                                m_boolValidTag = false;
                        }
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDFloat32:
                        if (tagLength != 4)
                            m_boolValidTag = false;
                        else
                        {
                            float parsedFloat = 0;
                            // Parsed with the current culture, so whether "1,5" or "1.5" is
                            // accepted depends on the machine's settings. The float overload
                            // writes the IEEE bytes most significant byte first.
                            if (float.TryParse(data, out parsedFloat))
                                m_byaFullTag = CreateTagBytes(tagNumber, tagLength, parsedFloat);
                            else
                                m_boolValidTag = false;
                        }
                        break;
                    // Float64 and Double share the 8-byte IEEE encoding.
                    case Devices.Properties.TAG_TYPEID.TYPEIDFloat64:
                    case Devices.Properties.TAG_TYPEID.TYPEIDDouble:
                        if (tagLength != 8)
                            m_boolValidTag = false;
                        else
                        {
                            double parsedFloat = 0;
                            if (double.TryParse(data, out parsedFloat))
                                m_byaFullTag = CreateTagBytes(tagNumber, tagLength, parsedFloat);
                            else
                                m_boolValidTag = false;
                        }
                        break;
                    // Untyped tags carry only the number and a zero length byte, three bytes in
                    // all, or FF FF for the end numbers.
                    case Devices.Properties.TAG_TYPEID.TYPEIDNAN:
                        if (tagLength != 0)
                            m_boolValidTag = false;
                        else
                        {
                            m_byaFullTag = CreateTagBytes(tagNumber);
                            m_boolValidTag = true;
                        }
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDBoolean:
                        if (tagLength != 1)
                            m_boolValidTag = false;
                        else
                        {
                            bool b;
                            // Boolean.TryParse accepts only "true" or "false" in any letter case,
                            // so "1" or "yes" fails. True is written as 1 and false as 0.
                            if (Boolean.TryParse(data, out b))
                            {
                                int boolAsInt = b ? 1 : 0;
                                m_byaFullTag = CreateTagBytes(tagNumber, tagLength, boolAsInt);
                                m_boolValidTag = true;
                            } else
                                m_boolValidTag = false;
                        }
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDDateTime:
                        if (tagLength != 8)
                            m_boolValidTag = false;
                        else
                        {
                            // DateTime.Parse uses the current culture and throws FormatException
                            // on text it cannot read, which escapes the constructor. The bytes
                            // follow the eight-byte layout of the DateTime overload of
                            // CreateTagBytes.
                            DateTime date = DateTime.Parse(data);
                            m_byaFullTag = CreateTagBytes(tagNumber, tagLength, date);
                            m_boolValidTag = true;
                        }
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDByteStream:
                        // Byte streams ignore the length argument: the payload length is the
                        // number of hex pairs in data, e.g. "0A 1B FF" gives 3 bytes.
                        byte[] bytes  = HexadecimalStringToByteArray(data);
                        m_byaFullTag = CreateTagBytes(tagNumber, (uint) bytes.Length, bytes);
                        m_boolValidTag = true;
                        break;
                    case Devices.Properties.TAG_TYPEID.TYPEIDString:
                        // Strings also ignore the length argument and use the character count,
                        // writing one ASCII byte per character.
                        m_byaFullTag = CreateTagBytes(tagNumber, (uint) data.Length, data);
                        m_boolValidTag = true;
                        break;
                    default:
                        // Any other type produces no tag bytes.
                        m_boolValidTag = false;
                        break;
                }
            }
            else
            {
                // Unknown numbers, and names that differ from the table name, produce no tag
                // bytes.
                m_boolValidTag = false;
            }
            m_bTagIsModified = false; // this is newly created tag, no need to udpate
        }

        // this is a user defined tag
        public HOBOHeaderTag(byte[] filedata, int offset, int numBytes)
        {
            // Builds a tag whose number is not in the table. The number is always two bytes read
            // big-endian, the length field uses the reduced format, and the type is forced to byte
            // stream so the payload shows as hex. The name is "UNKNOWN" and WasUnknownTag reports
            // true. The full length stays 0, so GetFullLength cannot be used to step past a tag
            // built here.
            m_boolIsKnownHeaderTag = false;
            m_uiTagNumber = ByteToUInt(filedata, (UInt32)offset, 2);
            m_strTagName = "UNKNOWN";
            m_bWasUnknown = true;

            offset += 2;
            // get actual data length
            UInt32 numDataLen = GetReducedByteFormatLength(filedata[offset]);
            // Saved so the in-place masking can be undone; the caller's array is restored before
            // the data is copied.
            byte firstLengthByte = filedata[offset];

            if (numDataLen > 1)
            {
                CorrectReducedByteFormatLength(filedata, (UInt32)offset, numDataLen);
            }

            m_uiTagDataLength = ByteToUInt(filedata, (UInt32)offset, numDataLen);
            filedata[offset] = firstLengthByte;
            offset += (Int32)numDataLen;
            // Same bounds rule as the other parsing constructor: ArgumentException when the
            // declared length runs past the array.
            if (offset > filedata.Length || m_uiTagDataLength > filedata.Length - offset)
                throw new ArgumentException("Tag data length exceeds the available header bytes.");

            // only set for user-defined tags. Known tags have it hard coded in the class
            m_uiTagDataType = Devices.Properties.TAG_TYPEID.TYPEIDByteStream;
            m_bIsGroupTag = false;
            m_bIsGroupMember = false;
            m_bTagIsModified = false; // user defined tag, no udpate / conversion needed

            m_byaTagDataBytes = new byte[m_uiTagDataLength];
            Array.Copy(filedata, offset, m_byaTagDataBytes, 0, (Int32)m_uiTagDataLength);
        }
        
        /// <summary>
        /// Returns the first tag in the TelnotroDataFileTag list was the specified name.
        /// </summary>
        /// <param name="findTagName">The name of the tag to be found.</param>
        /// <param name="list">The list to be search.</param>
        /// <param name="instance">The tag's instance if there are multiple tags with the same name.</param>
        /// <returns></returns>
        public static HOBOHeaderTag FindTagInList(string findTagName, List<HOBOHeaderTag> list, int instance = 0)
        {
            // Returns the instance-th tag (counting from 1) whose name equals findTagName, using
            // an ordinal, case-sensitive comparison. An instance of 0 is taken as 1, so the first
            // match is returned by default. A negative instance, or too few matches, gives null.
            // Parsed tags have a name only after IsKnownTag, or "UNKNOWN" from the user-defined
            // constructor.
            int iInstanceCount = 0;
            if (instance == 0)
                instance = 1;

            foreach(HOBOHeaderTag tag in list)
            {
                if (tag.GetTagName() == findTagName)
                {
                    iInstanceCount++;
                    if(iInstanceCount == instance)
                        return tag;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Rebuilds m_byaFullTag from the current number, length and data bytes. The number is
        /// always written as two bytes, and the length takes the reduced format: up to 127 in one
        /// byte, up to 16383 in two, up to 2097151 in three. Call it after SetTagNumber,
        /// SetTagLength or ReformatDataString, because none of those touch the serialized bytes.
        /// </summary>
        public void UpdateFullTagByteArray()
        {
            // 0xFFFF is the number IsKnownTag gives the end marker. It serializes back to FF FF
            // with no length byte.
            if (m_uiTagNumber == 0xFFFF)
                m_byaFullTag = CreateTagBytes(m_uiTagNumber);
            else
                m_byaFullTag = CreateTagBytes(m_uiTagNumber, m_uiTagDataLength, m_byaTagDataBytes);
        }

        /// <summary>
        /// Turns spaced or unspaced hex text into bytes, two characters per byte: "0A 1B ff" and
        /// "0A1Bff" both give 0A 1B FF. Only spaces are stripped. An odd trailing character is
        /// ignored, so "ABC" gives the single byte AB.
        /// </summary>
        public static byte[] HexadecimalStringToByteArray(string input)
        {
            String _hexString = input.Replace(" ", string.Empty);
            Int32 NumberBytes = _hexString.Length / 2;
            byte[] bytes = new byte[NumberBytes];

            for (Int32 i = 0; i < NumberBytes; i++)
                bytes[i] = Convert.ToByte(_hexString.Substring(i * 2, 2), 16);

            return bytes;
        }

        /// <summary>
        /// Serializes an integer tag with a fixed three-byte header: two number bytes and a single
        /// length byte, then iTagLength value bytes, all most significant byte first on a
        /// little-endian host. Number 0x12, length 2, value 300 gives 00 12 02 01 2C. Lengths other
        /// than 1, 2, 4 and 8 leave the value area zero-filled.
        /// </summary>
        protected byte[] CreateTagBytes(UInt32 iTagNumber, UInt32 iTagLength, int iTagValue)
        {
            byte[] tagNumBytes = BitConverter.GetBytes((UInt16)iTagNumber);
            // The length is cast to one byte, so this layout only matches the reduced format for
            // lengths up to 127. The fixed-width callers pass 1 to 8.
            byte tagLenByte = (byte)iTagLength;

            // Three header bytes plus the value width, e.g. 7 bytes for a 4-byte value.
            byte[] ba = new byte[tagLenByte + 3];

            // ReverseByteArray turns BitConverter's little-endian output into big-endian order. It
            // is called once per byte, building a new array each time.
            ba[0] = ReverseByteArray(tagNumBytes)[0];
            ba[1] = ReverseByteArray(tagNumBytes)[1];              
            ba[2] = tagLenByte;

            if (iTagLength == 1)
            {
               // Only the low byte is kept: 300 becomes 0x2C and -1 becomes 0xFF.
               ba[3] = (byte)iTagValue;
            }
            else if (iTagLength == 2)
            {
                byte[] b = BitConverter.GetBytes((UInt16) iTagValue);
                ba[3] = ReverseByteArray(b)[0];
                ba[4] = ReverseByteArray(b)[1];
            }
            else if (iTagLength == 4)
            {
                byte[] b = BitConverter.GetBytes((UInt32) iTagValue);
                
                ba[3] = ReverseByteArray(b)[0];
                ba[4] = ReverseByteArray(b)[1];
                ba[5] = ReverseByteArray(b)[2];
                ba[6] = ReverseByteArray(b)[3];
            }
            else if (iTagLength == 8)
            {
                // The int is sign-extended to 64 bits, so -1 gives eight FF bytes and 5 gives
                // seven zero bytes then 05.
                byte[] b = BitConverter.GetBytes((UInt64) iTagValue);

                ba[3] = ReverseByteArray(b)[0];
                ba[4] = ReverseByteArray(b)[1];
                ba[5] = ReverseByteArray(b)[2];
                ba[6] = ReverseByteArray(b)[3];
                ba[7] = ReverseByteArray(b)[4];
                ba[8] = ReverseByteArray(b)[5];
                ba[9] = ReverseByteArray(b)[6];
                ba[10] = ReverseByteArray(b)[7];
            }
            return ba;
        }

        /// <summary>
        /// Serializes a string tag: two number bytes, the reduced-format length, then the ASCII
        /// bytes of the value. ASCIIEncoding replaces characters above 127 with '?', one byte each.
        /// The array is sized from iTagLength, so a value longer than iTagLength throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected byte[] CreateTagBytes(UInt32 iTagNumber, UInt32 iTagLength, string strTagValue)
        {
            byte[] numBytes = BitConverter.GetBytes((UInt16)iTagNumber);
            // Lengths from 128 to 16383 take a two-byte length field, so the header grows from 3
            // to 4 bytes.
            byte[] lenBytes = MakeReducedByteFormat(iTagLength);

            int iTagLengthBytesLenth = numBytes.Length + lenBytes.Length;
            
            byte[] ba = new byte[iTagLength + iTagLengthBytesLenth];

            ba[0] = ReverseByteArray(numBytes)[0];
            ba[1] = ReverseByteArray(numBytes)[1];

            for (int i = 0; i < lenBytes.Length; i++)
                ba[2 + i] = lenBytes[i];
            while (strTagValue.Length < iTagLength)
                strTagValue.PadRight(1, '\0');
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            byte[] tagvalue = asciiEncoding.GetBytes(strTagValue);
            for (int i = 0; i < tagvalue.Length; i++)
                ba[iTagLengthBytesLenth + i] = tagvalue[i];
            return ba;
        }

        /// <summary>
        /// Serializes a raw payload with two number bytes and a reduced-format length. Number 0x40
        /// with length 300 gives 00 40 81 2C followed by the 300 bytes. A payload longer than
        /// iTagLength throws IndexOutOfRangeException; a shorter one leaves the rest zero.
        /// </summary>
        protected byte[] CreateTagBytes(UInt32 iTagNumber, UInt32 iTagLength, byte[] byTagValue)
        {
            byte[] numBytes = BitConverter.GetBytes((UInt16)iTagNumber);
            byte[] lenBytes = MakeReducedByteFormat(iTagLength);

            int iTagLengthBytesLenth = numBytes.Length + lenBytes.Length;
            byte[] ba = new byte[iTagLength + iTagLengthBytesLenth];

            ba[0] = ReverseByteArray(numBytes)[0];
            ba[1] = ReverseByteArray(numBytes)[1];
            for (int i = 0; i < lenBytes.Length; i++)
                ba[2 + i] = lenBytes[i];
            for (int i = 0; i < byTagValue.Length; i++)
                ba[iTagLengthBytesLenth + i] = byTagValue[i];
            return ba;
        }

        /// <summary>
        /// Serializes a tag with no data. Numbers 0xFF and 0xFFFF both give the end marker FF FF,
        /// which the parsing constructor reads back as number 0xFF with length 0xFF. Any other
        /// number gives its two bytes and a zero length, e.g. 0x21 gives 00 21 00.
        /// </summary>
        protected byte[] CreateTagBytes(UInt32 iTagNumber)
        {
            byte[] ba;
            if (iTagNumber == 0xFF || iTagNumber== 0xFFFF)
            {
                ba = new byte[2];
                ba[0] = 0xFF;
                ba[1] = 0xFF;
            }
            else
            {
                byte[] numBytes = BitConverter.GetBytes((UInt16)iTagNumber);

                ba = new byte[3];

                ba[0] = ReverseByteArray(numBytes)[0];
                ba[1] = ReverseByteArray(numBytes)[1];
                ba[2] = 0x00;
            }

            return ba;
        }

        /// <summary>
        /// Writes the four IEEE single bytes, most significant first on a little-endian host,
        /// through the byte[] overload: 1.0f becomes 3F 80 00 00.
        /// </summary>
        protected byte[] CreateTagBytes(UInt32 iTagNumber, UInt32 iTagLength, float fTagValue)
        {
            byte[] ConvertedValues = System.BitConverter.GetBytes(fTagValue);
            ConvertedValues = ReverseByteArray(ConvertedValues);
            return CreateTagBytes(iTagNumber, iTagLength, ConvertedValues);
        }

        /// <summary>
        /// Same for doubles with eight bytes: 1.0 becomes 3F F0 00 00 00 00 00 00.
        /// </summary>
        protected byte[] CreateTagBytes(UInt32 iTagNumber, UInt32 iTagLength, double dTagValue)
        {
            byte[] ConvertedValues = BitConverter.GetBytes(dTagValue);
            ConvertedValues = ReverseByteArray(ConvertedValues);
            return CreateTagBytes(iTagNumber, iTagLength, ConvertedValues);
        }

        /// <summary>
        /// Serializes a date and time as eight bytes after a three-byte header: century, year
        /// within the century, month, day, hour, minute, second and hundredths of a second.
        /// GetBytesAsDateTime reverses this, so milliseconds lose their last digit: 456 ms is
        /// stored as 45 and read back as 450. The DateTime's Kind is not stored.
        /// </summary>
        protected byte[] CreateTagBytes(UInt32 iTagNumber, UInt32 iTagLength, DateTime dateTime)
        {
            byte[] tagNumBytes = BitConverter.GetBytes((UInt16)iTagNumber);
            byte tagLenByte = (byte)iTagLength;

            byte[] ba = new byte[tagLenByte + 3];

            ba[0] = ReverseByteArray(tagNumBytes)[0];
            ba[1] = ReverseByteArray(tagNumBytes)[1];
            ba[2] = tagLenByte;

            // A year Y is split into Y / 100 and Y % 100, each fitting in one byte.
            ba[3] = (byte)(dateTime.Year / 100);
            ba[4] = (byte)(dateTime.Year % 100);
            ba[5] = (byte)dateTime.Month;
            ba[6] = (byte)dateTime.Day;
            ba[7] = (byte)dateTime.Hour;
            ba[8] = (byte)dateTime.Minute;
            ba[9] = (byte)dateTime.Second;
            ba[10] = (byte)(dateTime.Millisecond / 10);

            return ba;
        }

        /// <summary>
        /// Returns a reversed copy and leaves the input untouched. It converts between
        /// BitConverter's host order and the header's most-significant-first order.
        /// </summary>
        public byte[] ReverseByteArray(byte[] inputArray)
        {
            byte[] revArray = new byte[inputArray.Length];

            for (int i = 0, j = inputArray.Length - 1; i < inputArray.Length; i++, j--)
                revArray[j] = inputArray[i];

            return revArray;
        }

        /// <summary>
        /// Return the length of this entire tag (tag#, len, data bytes) in bytes.
        /// </summary>
        /// <returns></returns>
        public UInt32 GetFullLength()
        {
            // save off to minimize calls in loops
            return m_uiFullLength;
        }


        /// <summary>
        /// Sets the tag's number
        /// </summary>
        public void SetTagNumber(uint number)
        {
            // Changes only the number. m_byaFullTag keeps the old number until
            // UpdateFullTagByteArray runs, and a property name already cached by GetPropertyName
            // is not cleared.
            m_uiTagNumber = number;
        }


        /// <summary>
        /// Gets the tag's number
        /// </summary>
        public uint GetTagNumber()
        {
            // A parsed end marker reports 0xFF here before IsKnownTag runs and 0xFFFF after.
            return m_uiTagNumber;
        }

        
        /// <summary>
        /// Converts the tag's number to hex. Prints out the tag's number in hex.
        /// </summary>
        public String GetTagNumberString()
        {
            // Uppercase hex without zero padding: 0x12 gives "0x12" and 0xFFFF gives "0xFFFF".
            return "0x" + m_uiTagNumber.ToString("X");
        }

        /// <summary>
        /// Sets the tag's name.
        /// </summary>
        /// <param name="name">The tag's name.</param>
        public void SetTagName(String name)
        {
            // Changes the name that FindTagInList and the string constructor compare against. The
            // property name is separate and does not change.
            m_strTagName = name;
        }

        /// <summary>
        /// Gets the tag's name.
        /// </summary>
        /// <returns>The tag's name.</returns>
        public String GetTagName()
        {
            return m_strTagName;
        }

        /// <summary>
        /// Sets the tag's data type.
        /// </summary>
        /// <param name="tagType">Type of the tag as a TAG_TYPEID.</param>
        public void SetTagType(Devices.Properties.TAG_TYPEID tagType)
        {
            // The type decides how GetDataAsString and UpdatePropertyValue read the bytes.
            // Changing it does not convert the stored bytes.
            m_uiTagDataType = tagType;
        }

        /// <summary>
        /// Gets the tag's data type.
        /// </summary>
        /// <returns>Type of the tag as a TAG_TYPEID</returns>
        public Devices.Properties.TAG_TYPEID GetTagType()
        {
            return m_uiTagDataType;
        }

        /// <summary>
        /// Sets the tag's length in bytes
        /// </summary>
        /// <param name="length">Tag's length in bytes</param>
        public void SetTagLength(uint length)
        {
            // Changes only the recorded length; the data array keeps its size. GetDataAsString
            // tests this value, not the array, when deciding that untyped or byte-stream data is
            // empty.
            m_uiTagDataLength = length;
        }

        /// <summary>
        /// Gets the tag's length in bytes
        /// </summary>
        /// <returns>Tag's length in bytes</returns>
        public uint GetTagLength()
        {
            return m_uiTagDataLength;
        }

        /// <summary>
        /// Gets the tag's length in string format.
        /// </summary>
        /// <returns>Tag's length in bytes in string format</returns>
        public String GetTagLengthString()
        {
            // Decimal text, the same as the TagDataLength getter.
            return m_uiTagDataLength.ToString();
        }

        /// <summary>
        /// Sets whether the tag is a group tag
        /// </summary>
        /// <param name="isGroupTag">true if it is a group tag, false otherwise</param>
        public void SetIsGroupTag(bool isGroupTag)
        {
            // IsKnownTag copies these flags from the table and keeps them for callers. The header
            // walks in this class pick group handling by tag number instead.
            m_bIsGroupTag = isGroupTag;
        }
        
        /// <summary>
        /// Checks whether the tag is a grou tag
        /// </summary>
        /// <returns> true if it is a group tag, false otherwise</returns>
        public bool IsGroupTag()
        {
            return m_bIsGroupTag;
        }

        /// <summary>
        /// Sets whether the tag is a group member tag
        /// </summary>
        /// <param name="isGroupMember">true if it is a group member tag, false otherwise</param>
        public void SetIsGroupMember(bool isGroupMember)
        {
            m_bIsGroupMember = isGroupMember;
        }

        /// <summary>
        /// Checks is the tag is a group member tag
        /// </summary>
        /// <returns>true if it is a group member tag, false otherwise</returns>
        public bool IsGroupMember()
        {
            return m_bIsGroupMember;
        }

        /// <summary>
        /// Converts the tag's data to a string and sets it.
        /// </summary>
        public void SetTagDataString()
        {
            // Caches the formatted value. The cache is not invalidated when the bytes or type
            // change later, so call this again, or GetDataString, after such changes.
            m_strDataAsString = GetDataAsString();
        }

        /// <summary>
        /// Gets the tag's data string as last set.
        /// </summary>
        /// <returns>The tag's data as string</returns>
        public String GetTagDataString()
        {
            // Can return null where StrDataAsString returns "", since this reads the field
            // directly.
            return m_strDataAsString;
        }


        /// <summary>
        /// Sets the tag's data and returns it.
        /// </summary>
        /// <returns>The tag's data as string.</returns>
        public String GetDataString()
        {
            // Always reformats from the bytes first, so any text set through StrDataAsString is
            // discarded.
            SetTagDataString();
            return m_strDataAsString;
        }

        /// <summary>
        /// Checks whether it is a known tag based on the tag number, and takes over the known tag's name, type and group flags.
        /// </summary>
        /// <returns>true if it is a known tag, false otherwise</returns>
        /// <remarks>Uses the list of known tags</remarks>
        public bool IsKnownTag()
        {
            // Scans the table values linearly for a matching number. On a match it overwrites this
            // instance's name, type and group flags with the table's, which is how parsed tags get
            // the type that GetDataAsString and UpdatePropertyValue use. The property name is not
            // copied here; GetPropertyName looks it up separately.
            foreach (HOBOHeaderTag tag in m_knownTagList.Values)
            {
                if (tag.GetTagNumber() == m_uiTagNumber)
                {
                    SetTagName(tag.GetTagName());
                    SetTagType(tag.GetTagType());
                    SetIsGroupTag(tag.IsGroupTag());
                    SetIsGroupMember(tag.IsGroupMember());
                    return true;
                }
                else if (m_uiTagNumber == 0xFF && m_uiTagDataLength == 0xFF)
                {
                    // An end marker as parsed (number 0xFF, length 0xFF) is normalised to number
                    // 0xFFFF, length 0 and no type. This branch runs at the first table entry that
                    // does not match. GetFullLength is unaffected, so a walk that already advanced
                    // by 2 stays in step.
                    SetTagName("TAG_END");
                    SetTagNumber(0xFFFF);
                    SetTagLength(0);
                    SetTagType(Devices.Properties.TAG_TYPEID.TYPEIDNAN);
                    SetIsGroupTag(false);
                    SetIsGroupMember(false);
                    return true;
                }
            }

            // No match: name, type and flags keep their current values, which for a freshly parsed
            // tag means a null name.
            return false;
        }

        /// <summary>
        /// Checks whether a tag is known based on the it's number.
        /// </summary>
        /// <param name="thisTag">The tag's number.</param>
        /// <returns>true if it is a known tag, false otherwise</returns>
        public bool IsKnownTag(uint thisTag)
        {
            // The same lookup for a number that need not be this instance's own. On a match it
            // copies the table's name, type and flags but leaves m_uiTagNumber unchanged. The
            // string constructor calls it before it has stored any number.
            foreach (HOBOHeaderTag tag in m_knownTagList.Values)
            {
                if (tag.GetTagNumber() == thisTag)
                {
                    SetTagName(tag.GetTagName());
                    SetTagType(tag.GetTagType());
                    SetIsGroupTag(tag.IsGroupTag());
                    SetIsGroupMember(tag.IsGroupMember());
                    return true;
                }
                else if (thisTag == 0xFF || thisTag == 0xFFFF)
                {
                    // Here 0xFF alone, or 0xFFFF, counts as the end tag; unlike the parameterless
                    // overload, the length is not consulted.
                    SetTagName("TAG_END");
                    SetTagNumber(0xFFFF);
                    SetTagLength(0);
                    SetTagType(Devices.Properties.TAG_TYPEID.TYPEIDNAN);
                    SetIsGroupTag(false);
                    SetIsGroupMember(false);
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Returns how many bytes a reduced-format field takes, judged from its first byte. 0x00
        /// and 0xFF are single bytes; otherwise the count is 1 plus the number of leading 1-bits,
        /// so 0x05 gives 1, 0x81 gives 2 and 0xC0 gives 3.
        /// </summary>
        private UInt32 GetReducedByteFormatLength(byte firstByte)
        {
            UInt32 offset = 0;

            // 0x00 is a zero length. 0xFF is kept to one byte so the end marker's length byte is
            // not read as a longer field.
            if (firstByte == 0x00)
                return 1;

            else if (firstByte == 0xFF)
                return 1;

            else
            {
                offset = 1;
                byte b = firstByte;
                // Counts leading ones by shifting left. A first byte such as 0xFE gives 8, more
                // than MakeReducedByteFormat ever writes.
                while ((b & 0x80) == 0x80)
                {
                    offset++;
                    b = (byte)(b << 1);
                }

                return offset;
            }
        }

        /// <summary>
        /// Masks the width prefix out of the first byte of a field that is length bytes long, in
        /// place: one mask (0x7F) for two bytes, two masks (0x7F then 0x3F) for three. Callers save
        /// and restore the byte because it lives in their buffer.
        /// </summary>
        void CorrectReducedByteFormatLength(byte[] bytes, UInt32 offset, UInt32 length)
        {
            byte bMask = 127;

            // Runs length - 1 times, halving the mask each time, so exactly the prefix bits are
            // cleared: 0xC0 & 0x7F & 0x3F = 0x00.
            while (length-- > 1)
            {
                bytes[offset] &= bMask;
                bMask >>= 1;
            }
        }

        /// <summary>
        /// Encodes a length in the reduced format read by the parsing constructors: up to 127 in
        /// one byte, up to 16383 in two bytes with 0x80 set in the first, up to 2097151 in three
        /// bytes with 0xC0 set. For example 100 gives 64, 300 gives 81 2C and 20000 gives C0 4E 20.
        /// </summary>
        private byte[] MakeReducedByteFormat(UInt32 data)
        {
            byte[] bytes;

            if (data <= 127)
            {
                bytes = new byte[1];
                // 0x00 to 0x7F have no leading one and read back as a one-byte field.
                bytes[0] = Convert.ToByte(data);
            }
            else if (data <= 16383)
            {
                bytes = new byte[2];
                bytes[1] = Convert.ToByte(data & 0xff);
                bytes[0] = Convert.ToByte(data >> 8);
                // data >> 8 is at most 0x3F here, so bit 6 stays clear and the parser counts
                // exactly one leading 1-bit.
                bytes[0] |= 0x80;
            }
            else if (data <= 2097151)
            {
                bytes = new byte[3];
                bytes[2] = Convert.ToByte(data & 0xff);
                data >>= 8;
                bytes[1] = Convert.ToByte(data & 0xff);
                bytes[0] = Convert.ToByte(data >> 8);
                // data >> 16 is at most 0x1F here, so after OR-ing 0xC0 bit 5 stays clear and the
                // parser counts exactly two leading 1-bits.
                bytes[0] |= 0xc0;
            }
            else
            {   // this is end tag FF
                // Anything larger becomes the single byte 0xFF, which the parser reads as a
                // one-byte field of value 255.
                bytes = new byte[1];
                bytes[0] = 0xFF;
            }

            return bytes;
        }

        /// <summary>
        /// Reads length bytes from offset as one unsigned big-endian number: 01 2C gives 300.
        /// </summary>
        private uint ByteToUInt(byte[] bytes, UInt32 offset, UInt32 length)
        {
            UInt32 value = 0;
            UInt32 i = 0;
            for (i = 0; i < length; i++)
            {
                value *= 256;
                value += bytes[i + offset];
            }

            return value;
        }

        /// <summary>
        /// Returns the tag's own array, not a copy, so changes made through it change the tag. It
        /// is null for tags built without data.
        /// </summary>
        public byte[] GetAllDataBytes()
        {
            return m_byaTagDataBytes;
        }

        /// <summary>
        /// Reads the first data byte as signed. Convert.ToSByte throws OverflowException for bytes
        /// above 0x7F instead of wrapping, so 0x80 and higher do not become negative values. An
        /// empty payload throws IndexOutOfRangeException.
        /// </summary>
        public SByte GetBytesAsSignedInt8()
        {
            return Convert.ToSByte(m_byaTagDataBytes[0]);    
        }

        /// <summary>
        /// Unsigned first byte; the other bytes are ignored.
        /// </summary>
        public Byte GetBytesAsUnsignedInt8()
        {
            return Convert.ToByte(m_byaTagDataBytes[0]);
        }

        /// <summary>
        /// Reads a big-endian 16-bit value. A one-byte payload is read as signed 8-bit, and an
        /// empty one gives 0.
        /// </summary>
        public Int16 GetBytesAsSignedInt16()
        {
            if (m_byaTagDataBytes.Length < 2)
            {
                if (m_byaTagDataBytes.Length == 1)
                    return GetBytesAsSignedInt8();
                else
                    return 0;
            }
            // With more than two bytes, the reversed copy puts the last bytes first, so the value
            // comes from the trailing two bytes: 01 02 03 gives 0x0203.
            return BitConverter.ToInt16(ReverseArray(m_byaTagDataBytes), 0);
        }

        /// <summary>
        /// Unsigned form: one byte is returned as it is, and no bytes give 0.
        /// </summary>
        public UInt16 GetBytesAsUnsignedInt16()
        {
            if (m_byaTagDataBytes.Length < 2)
            {
                if (m_byaTagDataBytes.Length == 1)
                    return GetBytesAsUnsignedInt8();
                else
                    return 0;
            }
            return BitConverter.ToUInt16(ReverseArray(m_byaTagDataBytes), 0);
        }

        /// <summary>
        /// Four-byte big-endian value. 1- and 2-byte payloads fall back to the narrower signed
        /// readers, 0 or 3 bytes give 0, and longer payloads use the last four bytes.
        /// </summary>
        public Int32 GetBytesAsSignedInt32()
        {
            if (m_byaTagDataBytes.Length < 4)
            {
                if (m_byaTagDataBytes.Length == 1)
                    return GetBytesAsSignedInt8();
                else if (m_byaTagDataBytes.Length == 2)
                    return GetBytesAsSignedInt16();
                else
                    return 0;
            }
            
            return BitConverter.ToInt32(ReverseArray(m_byaTagDataBytes), 0);
        }

        /// <summary>
        /// Same fallbacks, unsigned: FF FF gives 65535 rather than -1.
        /// </summary>
        public UInt32 GetBytesAsUnsignedInt32()
        {
            if (m_byaTagDataBytes.Length < 4)
            {
                if (m_byaTagDataBytes.Length == 1)
                    return GetBytesAsUnsignedInt8();
                else if (m_byaTagDataBytes.Length == 2)
                    return GetBytesAsUnsignedInt16();
                else
                    return 0;
            }

            return BitConverter.ToUInt32(ReverseArray(m_byaTagDataBytes), 0);
        }

        /// <summary>
        /// Eight-byte value. Payloads of 1, 2 or 4 bytes are widened from the narrower readers, and
        /// other short lengths give 0.
        /// </summary>
        public Int64 GetBytesAsSignedInt64()
        {
            if (m_byaTagDataBytes.Length < 8)
            {
                if (m_byaTagDataBytes.Length == 1)
                    return GetBytesAsSignedInt8();
                else if (m_byaTagDataBytes.Length == 2)
                    return GetBytesAsSignedInt16();
                else if (m_byaTagDataBytes.Length == 4)
                    return GetBytesAsSignedInt32();
                else
                    return 0;
            }

            return BitConverter.ToInt64(ReverseArray(m_byaTagDataBytes), 0);
        }

        public UInt64 GetBytesAsUnsignedInt64()
        {
            if (m_byaTagDataBytes.Length < 8)
            {
                if (m_byaTagDataBytes.Length == 1)
                    return GetBytesAsUnsignedInt8();
                else if (m_byaTagDataBytes.Length == 2)
                    return GetBytesAsUnsignedInt16();
                else if (m_byaTagDataBytes.Length == 4)
                    return GetBytesAsUnsignedInt32();
                else
                    return 0;
            }

            return BitConverter.ToUInt64(ReverseArray(m_byaTagDataBytes), 0);
        }

        /// <summary>
        /// Decodes every data byte as UTF-8, so any NUL padding in the payload stays in the string.
        /// </summary>
        public string GetBytesAsString()
        {
            return Encoding.UTF8.GetString(m_byaTagDataBytes, 0, m_byaTagDataBytes.Length);
        }

        /// <summary>
        /// Big-endian IEEE single with no length check. Fewer than four bytes make BitConverter
        /// throw, and with more the last four are used.
        /// </summary>
        public float GetBytesAsFloat()
        {
            return BitConverter.ToSingle(ReverseArray(m_byaTagDataBytes), 0);
        }

        /// <summary>
        /// Eight bytes are read as an IEEE double. Shorter payloads are read as unsigned integers,
        /// not floats, so the 4-byte float 3F 80 00 00 (1.0f) comes back as 1065353216.
        /// </summary>
        public double GetBytesAsDouble()
        {
            if (m_byaTagDataBytes.Length < 8)
            {
                if (m_byaTagDataBytes.Length == 1)
                    return GetBytesAsUnsignedInt8();
                else if (m_byaTagDataBytes.Length == 2)
                    return GetBytesAsUnsignedInt16();
                else if (m_byaTagDataBytes.Length == 4)
                    return GetBytesAsUnsignedInt32();
                else
                    return 0.0;
            }

            return BitConverter.ToDouble(ReverseArray(m_byaTagDataBytes), 0);
        }

        /// <summary>
        /// Any non-zero first byte is true. An empty payload throws IndexOutOfRangeException.
        /// </summary>
        public bool GetBytesAsBoolean()
        {
            return (m_byaTagDataBytes[0] == 0 ? false : true);
        }

        /// <summary>
        /// Reads the eight-byte layout written by the DateTime overload of CreateTagBytes: bytes 0
        /// and 1 give century and year, then month, day, hour, minute, second and hundredths. The
        /// result has Kind Unspecified. A month or day of 0 throws ArgumentOutOfRangeException from
        /// the DateTime constructor, and fewer than eight bytes throw IndexOutOfRangeException.
        /// </summary>
        public DateTime GetBytesAsDateTime()
        {
            int nYear = m_byaTagDataBytes[0] * 100;
            nYear += m_byaTagDataBytes[1];
            int nMonth = m_byaTagDataBytes[2];
            int nDay = m_byaTagDataBytes[3];

            int nHour = m_byaTagDataBytes[4];
            int nMinute = m_byaTagDataBytes[5];
            int nSecond = m_byaTagDataBytes[6];
            int nMilli = m_byaTagDataBytes[7] * 10;

            // Hundredths above 100 would give more than 1000 ms, so such values are clamped to
            // 999; a byte of 120 gives 999.
            nMilli = nMilli > 1000 ? 999 : nMilli;
            
            return new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond, nMilli);
        }

        /// <summary>
        /// Formats the payload as text according to m_uiTagDataType, which is set only by
        /// IsKnownTag or a constructor. Integers and floats use current-culture Convert.ToString,
        /// byte streams and untyped data become spaced uppercase hex, and types without a case give
        /// "". Exceptions from the byte readers, such as a signed byte above 0x7F, propagate to the
        /// caller.
        /// </summary>
        private String GetDataAsString()
        {
            String strResult = "";
            switch (m_uiTagDataType)
            {
                case Devices.Properties.TAG_TYPEID.TYPEIDInt8:
                    strResult = Convert.ToString(GetBytesAsSignedInt8());
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDInt16:
                    strResult = Convert.ToString(GetBytesAsSignedInt16());
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDInt32:
                    strResult = Convert.ToString(GetBytesAsSignedInt32());
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDInt64:
                    strResult = Convert.ToString(GetBytesAsSignedInt64());
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDBoolean:
                    // Lowercase "true" or "false", which Boolean.TryParse in the string
                    // constructor reads back.
                    strResult = GetBytesAsBoolean() ? "true" : "false";
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDString:
                    strResult = GetBytesAsString();
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDFloat32:
                    strResult = Convert.ToString(GetBytesAsFloat());
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDFloat64:
                case Devices.Properties.TAG_TYPEID.TYPEIDDouble:
                    strResult = Convert.ToString(GetBytesAsDouble());
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDDateTime:
                    byte[] dateBytes = GetAllDataBytes();
                    // Short date payloads give "" instead of throwing. A full value is formatted
                    // with DateTime.ToString in the current culture.
                    if (dateBytes.Length < 8)
                        strResult = "";
                    else
                    {
                        strResult = GetBytesAsDateTime().ToString();
                    }
                    break;

                case Devices.Properties.TAG_TYPEID.TYPEIDNAN:
                    // Emptiness is judged by m_uiTagDataLength rather than by the array. Otherwise
                    // the bytes print as "0A 1B FF", the spaced form that
                    // HexadecimalStringToByteArray reads back.
                    if (m_uiTagDataLength == 0)
                        strResult = "";
                    else
                        strResult = BitConverter.ToString(GetAllDataBytes()).Replace("-", " ");
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDByteStream:
                    if (m_uiTagDataLength == 0)
                        strResult = "";
                    else
                        strResult = BitConverter.ToString(GetAllDataBytes()).Replace("-", " ");
                    break;
                default:
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// Returns a reversed copy, the same result as ReverseByteArray. The byte readers use it to
        /// hand BitConverter the bytes least significant first.
        /// </summary>
        private byte[] ReverseArray(byte[] array)
        {
            Int32 nLength = array.Length;
            byte[] resultArray = new byte[nLength];
            Int32 j = nLength - 1;
            for (Int32 x = 0; x < nLength; x++)
                resultArray[x] = array[j - x];
            return resultArray;
        }

        /// <summary>
        /// Collects the known tags of a header, starting at startIndex (4 by default). It stops
        /// when a tag numbered 0xFF or kTAG_END is read, or at the end of the array. Unknown tags
        /// are dropped but still stepped over by their full length. A tag whose declared length
        /// runs past the array throws ArgumentException out of this method, and the partial list is
        /// lost.
        /// </summary>
        public static  List<HOBOHeaderTag> GetHeaderTagList(byte[] byteArray, uint startIndex = 4)
        {
            List<HOBOHeaderTag> headerTagList = new List<HOBOHeaderTag>();
            // The first startIndex bytes are not parsed as tags.
            uint index = startIndex;

            HOBOHeaderTag tag = new HOBOHeaderTag();
            // A tag takes two bytes at least (number and length); one byte left over is the
            // zero padding that rounds a built header up to 12 bytes.
            while (index + 1 < byteArray.Length)
            {
                HOBOHeaderTag lastTag = new HOBOHeaderTag(byteArray, index);
                // The step uses the full length recorded while parsing, before IsKnownTag can
                // rewrite the end marker's number and length.
                index += lastTag.GetFullLength();

                // IsKnownTag also gives each kept tag its table name, type and group flags, so the
                // returned tags can be formatted and found by name.
                if(lastTag.IsKnownTag())
                {
                    headerTagList.Add(lastTag);
                }

                if (lastTag.GetTagNumber() == 0xFF || lastTag.GetTagNumber() == kTAG_END)
                {
                    break;
                }
            }

            return headerTagList;
        }


        /// <summary>
        /// Replaces the <see cref="HOBOHeaderTag">HOBOHeaderTag</see> data 
        /// with that of the passed in tag value.
        /// </summary>
        /// <param name="loggerData">The header bytes in which the value is replaced.</param>
        /// <param name="iTagNumber">The tag number to be replaced.</param>
        /// <param name="valueData">The new tag value.</param>
        public static  void ReplaceHeaderTagValue(ref byte[] loggerData, UInt32 iTagNumber, byte[] valueData)
        {
            // Overwrites, in place, the value bytes of the first tag numbered iTagNumber, walking
            // from offset 4. valueData is written three bytes past the tag's start, which matches
            // a two-byte number and a one-byte length. It should be no longer than the tag's
            // existing data, since extra bytes spill into the next tag and BlockCopy throws past
            // the end of the array. If no tag matches before the end marker or the end of the
            // array, nothing changes.
            UInt32 headerTagLoc = 4;
            while (headerTagLoc < loggerData.Length)
            {
                HOBOHeaderTag tag = new HOBOHeaderTag(loggerData, headerTagLoc);

                // Compares the raw parsed number; IsKnownTag is not called here.
                if (tag.GetTagNumber() == iTagNumber)
                {
                    UInt32 iHeaderOffsetIndex = headerTagLoc + 3;
                    Buffer.BlockCopy(valueData, 0, loggerData, (int)iHeaderOffsetIndex, valueData.Length);
                    return;
                }

                // Advancing by the full length keeps each iteration on a tag boundary.
                headerTagLoc += tag.GetFullLength();

                if (tag.GetTagNumber() == 0xFF || tag.GetTagNumber() == kTAG_END)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Looks up the property name in the table by tag number on first use and caches it;
        /// table-built tags already hold theirs. Numbers not in the table give null, and the lookup
        /// is repeated on every call until one is found.
        /// </summary>
        public string GetPropertyName()
        {
            if (null == m_strPropertyName)
            {
                HOBOHeaderTag tag;
                m_knownTagList.TryGetValue((int)m_uiTagNumber, out tag);
                if (null != tag)
                    m_strPropertyName = tag.m_strPropertyName;
            }
            return m_strPropertyName;
        }
        /// <summary>
        /// Writes the decoded payload into propertyValue.Value according to this tag's type; byte
        /// streams hand over the tag's own array. Types without a case, such as TYPEIDNAN, leave
        /// the value unchanged and print a line to the console. Decoding exceptions propagate to
        /// the caller.
        /// </summary>
        public void UpdatePropertyValue(Devices.Properties.PropertyValue propertyValue, Devices.Device telnotroDevice)
        {
            switch (m_uiTagDataType)
            {
                case Devices.Properties.TAG_TYPEID.TYPEIDBoolean:
                    propertyValue.Value = GetBytesAsBoolean();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDInt8:
                    propertyValue.Value = GetBytesAsSignedInt8();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDInt16:
                    propertyValue.Value = GetBytesAsSignedInt16();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDInt32:
                    propertyValue.Value = GetBytesAsSignedInt32();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDInt64:
                    propertyValue.Value = GetBytesAsSignedInt64();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDFloat64:
                case Devices.Properties.TAG_TYPEID.TYPEIDDouble:
                    propertyValue.Value = GetBytesAsDouble();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDFloat32:
                    propertyValue.Value = GetBytesAsFloat();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDString:
                    propertyValue.Value = GetBytesAsString();
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDDateTime:
                    DateTime dateTime = GetBytesAsDateTime();
                    propertyValue.Value = dateTime;
                    break;
                case Devices.Properties.TAG_TYPEID.TYPEIDByteStream:
                    propertyValue.Value = GetAllDataBytes();
                    break;
                default:
                    System.Console.WriteLine("UpdatePropertyValue: Unhandled type = " + m_uiTagDataType);
                    break;
            }
        }

        /// <summary>
        /// Applies a whole header to the device and returns the number of known tags seen. Starting
        /// at offset 4, each tag is matched against the table. A known tag with a writable property
        /// of the same name updates that property. Otherwise channel groups, interval groups, pH
        /// and conductivity calibrations and the remaining typed tags are decoded by tag number,
        /// some of them consuming the tags that follow. After the walk, StartTime is converted from
        /// the logger's time zone to UTC.
        /// </summary>
        public static int GetHeaderPropertyList(byte[] byteArray, Devices.Device telnotroDevice, LorraVex.Logs.ILogger _logger)
        {
            List<HOBOHeaderTag> headerTagList = new List<HOBOHeaderTag>();
            uint index = 4;

            HOBOHeaderTag tag = new HOBOHeaderTag();
            int nKnown_TagCount = 0;
            Int32 nUnknown_TagCount = 0;
            // Ordinal of the next sensor channel to fill, starting at 1. Each CHANNEL or INTERVAL
            // group without a writable property goes to the sensor whose ordinal equals it.
            byte byteSensorOrdinal = 1;
            byte lockoutType = 0;
            // Set from the INTERVAL property by the switch at the end of each iteration; channel
            // groups decoded before an INTERVAL tag see 0 here.
            int loggerInterval = 0;
            // LockoutType is read before the walk because GetChannelTags needs it to turn lockout
            // counts into times. Without the property it stays 0, which selects the
            // logging-interval multiplier.
            Devices.Properties.PropertyEntry lockoutEntry = telnotroDevice.GetProperty("LockoutType");
            if (null != lockoutEntry)
                lockoutType = (byte)lockoutEntry.GetPropertyValue().AsInteger8;
            while (index < byteArray.Length)
            {
                HOBOHeaderTag lastTag = new HOBOHeaderTag(byteArray, index);
                // The index advances first, so the continue statements below never re-read the
                // same tag.
                index += lastTag.GetFullLength();

                // IsKnownTag gives the tag its table type and flags before any decoding.
                if (lastTag.IsKnownTag())
                {
                    nKnown_TagCount++;
                    // DEVICE_SIZE is counted but never applied. Its continue also skips the
                    // time-zone and interval switch and the end check at the bottom of the loop.
                    if (lastTag.GetTagNumber() == kTAG_DEVICE_SIZE)
                    {
                        continue;
                    }
                    // Property names come from the table's third column; TAG_INTERVAL, for
                    // example, is looked up as "LoggingInterval".
                    Devices.Properties.PropertyEntry curEntry = telnotroDevice.GetProperty(lastTag.GetPropertyName());
                    // Read-only and missing properties fall through to the tag-number switch below
                    // instead of being updated.
                    if (null != curEntry && curEntry.Category != Devices.Properties.PROPERTY_CATEGORY.READONLY)
                    {
                        try
                        {
                            // For model number 9222, an INTERVAL tag is stored as a one-entry
                            // LoggingIntervals list with zero points instead of updating
                            // LoggingInterval. Because of continue, the trailing switch does not
                            // record loggerInterval for this tag.
                            if (telnotroDevice.ModelNumber == 9222 && lastTag.GetTagNumber() == kTAG_INTERVAL)
                            {
                                var loggingIntervals = new List<Devices.Properties.DynamicProperty>();
                                dynamic dyn = new Devices.Properties.DynamicProperty();
                                dyn.Interval = lastTag.GetBytesAsSignedInt32();
                                dyn.Points = 0;
                                loggingIntervals.Add(dyn);
                                telnotroDevice.SetProperty("LoggingIntervals", new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDDynamic_Intervals, loggingIntervals));
                                continue;
                            }
                            // Same type: the tag decodes straight into the entry's current value.
                            if (curEntry.GetPropertyValue().PropDataType == lastTag.m_uiTagDataType)
                            {
                                lastTag.UpdatePropertyValue(curEntry.GetPropertyValue(), telnotroDevice);
                                _logger.Verbose($"GetHeaderPropertyList: Updated the value in PropertyEntry {curEntry.PropertyName}, value is {curEntry.GetPropertyValue().Value}");
                            }
                            else
                            {
                                // Different type: the entry first gets a new initial value of the
                                // tag's type and the tag then decodes into it, so the property
                                // follows the header's type.
                                curEntry.SetInitialPropertyValue(new Devices.Properties.PropertyValue(lastTag.m_uiTagDataType, ""));
                                lastTag.UpdatePropertyValue(curEntry.GetPropertyValue(), telnotroDevice);
                                _logger.Verbose($"GetHeaderPropertyList: Replaced the type and value in PropertyEntry {curEntry.PropertyName}, prop value type {curEntry.GetPropertyValue().PropDataType}, tag type {lastTag.m_uiTagDataType}, value is {curEntry.GetPropertyValue().Value}");
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Decoding errors are logged, and the walk goes on with the next tag.
                            _logger.Error($"GetHeaderPropertyList: Caught exception handling PropertyEntry {curEntry.PropertyName}, exception is {ex.Message}");
                        }
                    }
                    else
                    {
                        // Tags without a writable property are dispatched by number. Several cases
                        // read further tags from index and move it past them.
                        switch (lastTag.GetTagNumber())
                        {
                            case kTAG_INTERVAL:
                            case kTAG_CHANNEL:
                                _logger.Debug($"{nameof(HOBOHeaderTag)}.{nameof(GetHeaderPropertyList)}: Found CHANNEL/INTERVAL : {lastTag.GetTagNumberString()}|{lastTag.GetTagName()}");

                                // The channel's member tags follow it in the header, and
                                // GetChannelTags reads them up to GROUP_END. If no sensor has the
                                // current ordinal, index does not move and the members are walked
                                // below as ordinary top-level tags.
                                var properties = telnotroDevice.GetProperties(Devices.Properties.PROPERTY_CATEGORY.SENSOR);
                                foreach (var entry in properties.Values)
                                {
                                    try
                                    {
                                        if (entry.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8 == byteSensorOrdinal)
                                        {
                                            uint updatedIndex;
                                            // byteSensorOrdinal++ passes the current ordinal and
                                            // moves to the next one, even if the call throws.
                                            // index takes the out value only when GetChannelTags
                                            // returns normally, so an exception leaves index just
                                            // after the channel tag.
                                            GetChannelTags(telnotroDevice, entry.GetUpdatedSensorProperties(), byteArray, index, out updatedIndex, byteSensorOrdinal++, lockoutType, loggerInterval, _logger);
                                            index = updatedIndex;
                                            break;
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        _logger.Error($"GetHeaderPropertyList: Caught exception handling PropertyEntry {entry.PropertyName}, exception is {ex.Message}");
                                    }
                                }
                                break;

                            // An interval group collects its INTERVAL and POINTS tags, up to
                            // GROUP_END or the end tag, into one entry. Points starts at 0, so a
                            // group without a POINTS tag still has a value.
                            case kTAG_INTERVAL_GROUP:
                                try
                                {
                                    _logger.Debug($"{nameof(HOBOHeaderTag)}.{nameof(GetHeaderPropertyList)}: Found new Interval Group : {lastTag.GetTagNumberString()}|{lastTag.GetTagName()}");
                                    dynamic dyn = new Devices.Properties.DynamicProperty();
                                    dyn.Points = 0;
                                    Devices.Properties.PropertyEntry intervalsEntry = telnotroDevice.GetProperty("LoggingIntervals");
                                    // Reads the following tags directly. A header that ends before
                                    // GROUP_END makes the constructor throw, and the catch below
                                    // logs this at debug level.
                                    while (true)
                                    {
                                        HOBOHeaderTag intervalTag = new HOBOHeaderTag(byteArray, index);
                                        index += intervalTag.GetFullLength();
                                        if (intervalTag.GetTagNumber() == kTAG_END || intervalTag.GetTagNumber() == kTAG_GROUP_END)
                                            break;
                                        switch (intervalTag.GetTagNumber())
                                        {
                                            case kTAG_INTERVAL:
                                                dyn.Interval = intervalTag.GetBytesAsSignedInt32();
                                                break;

                                            case kTAG_POINTS:
                                                dyn.Points = intervalTag.GetBytesAsSignedInt32();
                                                break;

                                            case kTAG_GROUP_START:
                                                break;
                                        }
                                    }

                                    if (null != intervalsEntry)
                                    {
                                        var curProp = intervalsEntry.GetPropertyValue();
                                        var loggingIntervalsAttrib = (List<Devices.Properties.DynamicProperty>)curProp.Value;

                                        // A list holding exactly one entry whose points member is
                                        // 0 is emptied first, so that entry is replaced rather
                                        // than kept next to the groups.
                                        if (loggingIntervalsAttrib.Count == 1)
                                        {
                                            if (((dynamic)loggingIntervalsAttrib[0]).points == 0)
                                            {
                                                loggingIntervalsAttrib.Clear();
                                            }
                                        }

                                        // Appends to the list held by the existing property's
                                        // value; no store call follows on this path.
                                        loggingIntervalsAttrib.Add(dyn);
                                    }
                                    else
                                    {
                                        // Without a LoggingIntervals property, a configurable one
                                        // is created with this group as its only entry.
                                        var loggingIntervals = new List<Devices.Properties.DynamicProperty>();
                                        loggingIntervals.Add(dyn);
                                        intervalsEntry = new Devices.Properties.PropertyEntry("LoggingIntervals", Devices.Properties.PROPERTY_CATEGORY.CONFIGURABLE, new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDDynamic_Intervals, loggingIntervals));
                                        telnotroDevice.StoreProperty(intervalsEntry);
                                    }
                                    _logger.Debug($"{nameof(HOBOHeaderTag)}.{nameof(GetHeaderPropertyList)}: Found new Logging Interval : {dyn.Interval}-seconds|{dyn.Points}-points");
                                }
                                catch(System.Exception ex)
                                {
                                    _logger.Debug($"{nameof(HOBOHeaderTag)}.{nameof(GetHeaderPropertyList)}: kINTERVAL_GROUP - Exception thrown  : {ex.Message}");
                                }
                                break;

                            // The four pH tags each update the last entry of the PHCalibrations
                            // list. The first time, the property is created with one empty entry.
                            case kTAG_PH_CAL_SLOPE:
                            case kTAG_PH_CAL_OFFSET:
                            case kTAG_PH_CAL_DATE:
                            case kTAG_PH_CAL_BUFFERS:
                                Devices.Properties.PropertyEntry pCurEntry = telnotroDevice.GetProperty("PHCalibrations");
                                dynamic phCalibration;
                                List<Devices.Properties.DynamicProperty> phCalibrations;
                                if (null != pCurEntry)
                                {
                                    var curProp = pCurEntry.GetPropertyValue();
                                    phCalibrations = (List<Devices.Properties.DynamicProperty>)curProp.Value;
                                    // Later pH tags edit this same last entry, so the slope,
                                    // offset, date and buffers of one header combine into one
                                    // calibration. An empty list makes Linq.Last throw
                                    // InvalidOperationException, which is not caught here.
                                    phCalibration = Linq.Last(phCalibrations);
                                }
                                else
                                {
                                    phCalibration = new Devices.Properties.DynamicProperty();
                                    phCalibrations = new List<Devices.Properties.DynamicProperty>();
                                    phCalibrations.Add(phCalibration);
                                    pCurEntry = new Devices.Properties.PropertyEntry("PHCalibrations", Devices.Properties.PROPERTY_CATEGORY.CONFIGURABLE, new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDDynamic_PHCalibration, phCalibrations));
                                }
                                switch (lastTag.GetTagNumber())
                                {
                                    case kTAG_PH_CAL_SLOPE:
                                        // Slope is stored in ten-thousandths: raw 9850 gives
                                        // 0.985.
                                        phCalibration.slope = (double)lastTag.GetBytesAsUnsignedInt16() / 10000;
                                        break;
                                    case kTAG_PH_CAL_OFFSET:
                                        // Offset is stored in signed thousandths with the sign
                                        // flipped: raw 125 gives -0.125 and raw -250 gives 0.25.
                                        phCalibration.offset = (double)lastTag.GetBytesAsSignedInt16() / (-1000);
                                        break;
                                    case kTAG_PH_CAL_DATE:
                                        // The date is kept as the raw 32-bit number.
                                        phCalibration.date = lastTag.GetBytesAsUnsignedInt32();
                                        break;
                                    case kTAG_PH_CAL_BUFFERS:

                                        var calPHsList = new List<Devices.Properties.DynamicProperty>();
                                        var index1 = 0;
                                        // Buffers are 12-byte records of three floats, read into
                                        // rawvoltsUV, tempInC and pHstandard. The loop runs while
                                        // bytes remain, stepping 12 at a time.
                                        while (index1 < lastTag.m_uiTagDataLength)
                                        {
                                            dynamic calPHDyn = new Devices.Properties.DynamicProperty();
                                            float rawvoltsUV = UtilityMethods.ConvertToFloat(lastTag.GetAllDataBytes(), index1);
                                            index1 += 4;
                                            float tempInC = UtilityMethods.ConvertToFloat(lastTag.GetAllDataBytes(), index1);
                                            index1 += 4;
                                            float pHstandard = UtilityMethods.ConvertToFloat(lastTag.GetAllDataBytes(), index1);
                                            index1 += 4;
                                            // bufferTypeForPH derives the buffer type from the pH
                                            // standard, and a zero standard marks the buffer
                                            // disabled.
                                            calPHDyn.type = Devices.LoggerUtilities.bufferTypeForPH(pHstandard);
                                            calPHDyn.temp = tempInC;
                                            calPHDyn.mv = rawvoltsUV;
                                            calPHDyn.pH = pHstandard;
                                            calPHDyn.isEnabled = pHstandard != 0;
                                            calPHsList.Add(calPHDyn);
                                        }
                                        phCalibration.buffers = calPHsList;
                                        break;
                                }
                                // StoreProperty is called after every pH tag, for new and existing
                                // entries alike.
                                telnotroDevice.StoreProperty(pCurEntry);
                                break;

                            // Reads a conductivity calibration group up to GROUP_END. Only
                            // CALIBRATION_DATE and CALIBRATION_POINTS are decoded; other member
                            // tags are stepped over. This loop is outside any try, so a header cut
                            // off before GROUP_END throws out of GetHeaderPropertyList.
                            case kTAG_CONDUCTIVITY_CALIBRATION:
                                dynamic conductivityCalibration = new Devices.Properties.DynamicProperty();
                                do
                                {
                                    // lastTag is reused, so after the loop the trailing switch and
                                    // end check see the GROUP_END tag, not the calibration tag.
                                    lastTag = new HOBOHeaderTag(byteArray, index);
                                    index += lastTag.GetFullLength();
                                    if (lastTag.GetTagNumber() == kTAG_CALIBRATION_DATE)
                                    {
                                        DateTime calibrationDate = lastTag.GetBytesAsDateTime();
                                        // The date becomes a uint seconds count from
                                        // UtilityMethods.secondsSinceIOSReference.
                                        uint secondsSinceReference = (uint)UtilityMethods.secondsSinceIOSReference(calibrationDate);
                                        conductivityCalibration.date = secondsSinceReference;
                                    }
                                    else if (lastTag.GetTagNumber() == kTAG_CALIBRATION_POINTS)
                                    {
                                        var calibrationPoints = new List<Devices.Properties.DynamicProperty>();
                                        int dataIndex = 0;
                                        // Points are 12-byte records of three floats: temperature,
                                        // reference and measured.
                                        while (dataIndex < lastTag.m_uiTagDataLength)
                                        {
                                            dynamic calibrationPoint = new Devices.Properties.DynamicProperty();
                                            float temperature = UtilityMethods.ConvertToFloat(lastTag.GetAllDataBytes(), dataIndex);
                                            dataIndex += 4;
                                            float reference = UtilityMethods.ConvertToFloat(lastTag.GetAllDataBytes(), dataIndex);
                                            dataIndex += 4;
                                            float measured = UtilityMethods.ConvertToFloat(lastTag.GetAllDataBytes(), dataIndex);
                                            dataIndex += 4;
                                            calibrationPoint.temperature = temperature;
                                            calibrationPoint.reference = reference;
                                            calibrationPoint.measured = measured;
                                            calibrationPoints.Add(calibrationPoint);
                                        }
                                        conductivityCalibration.points = calibrationPoints;
                                    }
                                    else if (lastTag.GetTagNumber() == kTAG_GROUP_END)
                                    {
                                        // At GROUP_END the calibration is stored as a one-entry
                                        // ConductivityCalibrations list.
                                        var conductivityCalibrations = new List<Devices.Properties.DynamicProperty>();
                                        conductivityCalibrations.Add(conductivityCalibration);
                                        telnotroDevice.DeviceProperties.SetProperty("ConductivityCalibrations", new Devices.Properties.PropertyValue(conductivityCalibrations));
                                        // The device counts as calibrated when the stored date is
                                        // non-zero.
                                        telnotroDevice.IsCalibrated = ((dynamic)conductivityCalibrations[0]).date != 0;
                                    }
                                } while (lastTag.GetTagNumber() != kTAG_GROUP_END);
                                break;

                            default:
                                // Untyped tags, such as group markers and events with no handler
                                // here, are counted as rejected and not stored.
                                if (lastTag.m_uiTagDataType == Devices.Properties.TAG_TYPEID.TYPEIDNAN)
                                {
                                    nUnknown_TagCount++;
                                    _logger.Debug($"GetHeaderPropertyList: Rejected tag {lastTag.GetTagName()}, type is {lastTag.m_uiTagDataType}");
                                    break;
                                }
                                // Other typed tags become new configurable properties, named by
                                // their property name and holding the decoded value.
                                Devices.Properties.PropertyEntry newEntry = new Devices.Properties.PropertyEntry(lastTag.GetPropertyName(), Devices.Properties.PROPERTY_CATEGORY.CONFIGURABLE, new Devices.Properties.PropertyValue(lastTag.m_uiTagDataType, ""));
                                try
                                {
                                    _logger.Verbose($"GetHeaderPropertyList: Adding PropertyEntry for Tag {lastTag.GetTagNumberString()}|{lastTag.GetPropertyName()}, and tag type {lastTag.m_uiTagDataType}");
                                    lastTag.UpdatePropertyValue(newEntry.GetPropertyValue(), telnotroDevice);
                                    telnotroDevice.StoreProperty(newEntry);
                                    _logger.Verbose($"GetHeaderPropertyList: Stored property for PropertyEntry for Tag {lastTag.GetPropertyName()}, and value {newEntry.GetPropertyValue().AsString}");
                                }
                                catch (System.Exception ex)
                                {
                                    _logger.Error($"GetHeaderPropertyList: Caught exception handling PropertyEntry {newEntry.PropertyName}, exception is {ex.Message}");
                                }
                                break;
                        }
                    }
                }

                // Runs for every tag not skipped by continue, after its property has been stored
                // or updated, and copies selected values from device properties onto device
                // fields.
                switch (lastTag.GetTagNumber())
                {
                    // The time-zone offset, name and DST flag are read back from the stored
                    // properties, so they take effect only when those properties exist.
                    case kTAG_START_TZ_OFFSET:
                        Devices.Properties.PropertyEntry tzEntry = telnotroDevice.GetProperty(lastTag.GetPropertyName());
                        if (tzEntry != null)
                        {
                            telnotroDevice.ConfigurationTZOffsetFromUTC = tzEntry.GetPropertyValue().AsInteger32;
                        }
                        break;

                    case kTAG_START_TZ_STRING:
                        Devices.Properties.PropertyEntry tzNameEntry = telnotroDevice.GetProperty(lastTag.GetPropertyName());
                        if (tzNameEntry != null)
                        {
                            telnotroDevice.ConfigurationTZName = tzNameEntry.GetPropertyValue().AsString;
                        }
                        break;

                    case kTAG_START_TZ_IS_DST:
                        Devices.Properties.PropertyEntry tzIsDSTEntry = telnotroDevice.GetProperty(lastTag.GetPropertyName());
                        if (tzIsDSTEntry != null)
                        {
                            telnotroDevice.ConfigurationTZIsDST = tzIsDSTEntry.GetPropertyValue().AsBoolean;
                        }
                        break;

                    // Captures the logging interval for later channel groups, where GetChannelTags
                    // multiplies lockout counts by it.
                    case kTAG_INTERVAL:
                        Devices.Properties.PropertyEntry intervalEntry = telnotroDevice.GetProperty(lastTag.GetPropertyName());
                        if (intervalEntry != null)
                            loggerInterval = intervalEntry.GetPropertyValue().AsInteger32;
                        break;
                }

                if (lastTag.GetTagNumber() == 0xFF || lastTag.GetTagNumber() == kTAG_END)
                {
                    break;
                }

            }
            _logger.Debug($"GetHeaderPropertyList: Rejected tag count = {nUnknown_TagCount}");

            //Record Local Start Time
            DateTime telnotroLoggerTime = telnotroDevice.GetProperty("StartTime").GetPropertyValue().AsDateTime;
            // Keeps the device-local start time under StartTimeInTZ before StartTime is
            // overwritten with UTC. The StartTime and StartTZString properties must exist at this
            // point.
            telnotroDevice.SetProperty("StartTimeInTZ", new Devices.Properties.PropertyValue(telnotroLoggerTime));

            string timeZoneIDStr = telnotroDevice.GetProperty("StartTZString").GetPropertyValue().AsString;
            // The time zone is resolved from the StartTZString id through the registered time zone
            // service.
            TimeZoneInfo telnotroLoggerTimeZone = NorsaFen.Current.GetInstance<ITimeZoneService>("").GetTimeZoneInfoById(timeZoneIDStr);
            // The logged time is marked Unspecified, so ConvertTime treats it as wall-clock time
            // in the logger's zone: 10:00 in a zone at UTC+2 becomes 08:00 UTC. A time that does
            // not exist in that zone, such as one skipped by a DST change, makes ConvertTime throw
            // ArgumentException.
            DateTime startTimeUtc = TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(telnotroLoggerTime, DateTimeKind.Unspecified), telnotroLoggerTimeZone, TimeZoneInfo.Utc);
            telnotroDevice.SetProperty("StartTime", new Devices.Properties.PropertyValue(startTimeUtc));
            // The count includes every known tag, even those skipped or rejected.
            return nKnown_TagCount;
        }

        /// <summary>
        /// Reads one channel group's member tags, starting at headerIndex, into sensorProps until a
        /// GROUP_END tag. That tag's bytes are consumed too, and updatedHeaderIndex ends just past
        /// it. Tags are compared by raw number and never pass through IsKnownTag. Failures while
        /// handling a tag are logged and the loop continues.
        /// </summary>
        public static void GetChannelTags(Devices.Device telnotroDevice, SensorProperties sensorProps,  byte[] byteArray, uint headerIndex, out uint updatedHeaderIndex, byte channelOrdinal, byte lockoutType, int loggingInterval, LorraVex.Logs.ILogger _logger)
        {
            // This is the running cursor. The caller reads it only when this method returns
            // normally.
            updatedHeaderIndex = headerIndex;
            HOBOHeaderTag chanTag = null;
            do
            {
                // The tag is built outside the try, so a tag running past the array ends the
                // method with an exception instead of being logged.
                chanTag = new HOBOHeaderTag(byteArray, updatedHeaderIndex);
                updatedHeaderIndex += chanTag.GetFullLength();
                try
                {
                    // Member tags not listed here are consumed without effect.
                    switch (chanTag.GetTagNumber())
                    {
                        case kTAG_CHANNEL_NAME:
                            sensorProps.PropSensorName = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDString, chanTag.GetBytesAsString());
                            _logger.Debug("HOBOHeaderTag.GetChannelTags : Extracted CHANNEL_NAME Value : " + sensorProps.PropSensorName.AsString);
                            break;
                        case kTAG_DA_SERIES_NAME:
                            sensorProps.PropSeriesName = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDString, chanTag.GetBytesAsString());
                            _logger.Debug("HOBOHeaderTag.GetChannelTags : Extracted DA_SERIES_NAME Value : " + sensorProps.PropSeriesName.AsString);
                            break;
                        case kTAG_DA_PARAMS:
                            // An empty DA_PARAMS value keeps the sensor's previous parameters.
                            String paramSource = chanTag.GetBytesAsString();
                            if (paramSource != null && paramSource.Length > 0)
                            {
                                sensorProps.PropParamValue = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDString, paramSource);
                                _logger.Debug("HOBOHeaderTag.GetChannelTags : Extracted TAG_DA_PARAMS Value : " + paramSource);
                            }
                            break;
                        case kTAG_CHANNEL_SCALING_SELECTOR:
                            // Signed read: a byte above 0x7F throws, which is logged and leaves
                            // the previous selection.
                            sensorProps.PropScalingSelection = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDInt8, chanTag.GetBytesAsSignedInt8());
                            _logger.Debug($"HOBOHeaderTag.GetChannelTags : Extracted TAG_CHANNEL_SCALING_SELECTOR Value : {sensorProps.PropScalingSelection.AsInteger16}");
                            break;
                        case kTAG_GROUP_START:
                            break;
                        case kTAG_ENABLED:
                            // For a sensor that is not derived, not configurable, not a battery
                            // and whose PropSelected is not 43, the tag's value is ignored and the
                            // channel is enabled; otherwise the tag decides. PropSelected here is
                            // its value before this tag, so a SELECTED tag later in the same group
                            // does not affect this check.
                            if (!sensorProps.IsDerived && !sensorProps.IsConfigurable && sensorProps.PropSensorType.AsSensorTypeID != SENSOR_TYPEID.TYPE_Battery && sensorProps.PropSelected.AsInteger32 != 43)
                            {
                                sensorProps.PropSensorEnabled = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDBoolean, true);
                            }
                            else
                            {
                                sensorProps.PropSensorEnabled = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDBoolean, chanTag.GetBytesAsBoolean());
                            }
                            break;
                        case kTAG_SELECTED:
                            byte ordinalType;
                            // Non-interchangeable sensors always take their own SID; only
                            // interchangeable ones take the stored selection byte.
                            if (!sensorProps.IsInterchangable)
                            {
                                ordinalType = sensorProps.DeviceSensor.SID;
                            }
                            else
                            {
                                ordinalType = chanTag.GetBytesAsUnsignedInt8();
                            }
                            sensorProps.SetSensorSelected(new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDInt8, ordinalType));
                            _logger.Debug($"HOBOHeaderTag.GetChannelTags : Extracted TAG_SELECTED Value : {sensorProps.PropSelected.AsInteger16}");
                            break;

                        // A high real alarm value alone enables the high alarm; the low one below
                        // works the same way.
                        case kTAG_ALARM_HIGH_REAL:
                            sensorProps.AlarmHighEnabled = new Devices.Properties.PropertyValue(true);
                            sensorProps.AlarmHighRealValue = new Devices.Properties.PropertyValue(chanTag.GetBytesAsFloat());
                            break;
                        // Display deltas come from 32-bit floats and are stored as double-typed
                        // values.
                        case kTAG_ALARM_HIGH_DISPLAY:
                            sensorProps.AlarmHighDeltaValue = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDDouble, chanTag.GetBytesAsFloat());
                            break;
                        case kTAG_ALARM_LOW_DISPLAY:
                            sensorProps.AlarmLowDeltaValue = new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDDouble, chanTag.GetBytesAsFloat());
                            break;
                        case kTAG_LOCKOUT_HIGH:
                            TimeSpan highRaiseAfterTime;
                            // Lockout counts become times as (count - 1) × 15 seconds when
                            // lockoutType is 1, else (count - 1) × the logging interval. A count
                            // of 5 gives 60 s with type 1, or 1200 s with a 300-second interval.
                            if (lockoutType == 1)
                            {
                                highRaiseAfterTime = TimeSpan.FromSeconds((chanTag.GetBytesAsUnsignedInt16() - 1) * 15);
                            }
                            else
                            {
                                highRaiseAfterTime = TimeSpan.FromSeconds((chanTag.GetBytesAsUnsignedInt16() - 1) * loggingInterval);
                            }
                            sensorProps.HighAlarmRaiseAfterTime = new Devices.Properties.PropertyValue(highRaiseAfterTime);
                            // AlarmRaiseAfterTime is also set, so it ends up holding whichever of
                            // the high and low lockouts came last in the group.
                            sensorProps.AlarmRaiseAfterTime = new Devices.Properties.PropertyValue(highRaiseAfterTime);
                            break;
                        case kTAG_ALARM_LOW_REAL:
                            sensorProps.AlarmLowEnabled = new Devices.Properties.PropertyValue(true);
                            sensorProps.AlarmLowRealValue = new Devices.Properties.PropertyValue(chanTag.GetBytesAsFloat());
                            break;

                        case kTAG_LOCKOUT_LOW:
                            TimeSpan lowRaiseAfterTime;
                            if (lockoutType == 1)
                            {
                                lowRaiseAfterTime = TimeSpan.FromSeconds((chanTag.GetBytesAsUnsignedInt16() - 1) * 15);
                            }
                            else
                            {
                                lowRaiseAfterTime = TimeSpan.FromSeconds((chanTag.GetBytesAsUnsignedInt16() - 1) * loggingInterval);
                            }
                            sensorProps.LowAlarmRaiseAfterTime = new Devices.Properties.PropertyValue(lowRaiseAfterTime);
                            sensorProps.AlarmRaiseAfterTime = new Devices.Properties.PropertyValue(lowRaiseAfterTime);
                            break;
                        // The hysteresis mode and the high and low hysteresis bytes go unsigned
                        // into the sensor's cumulative raise-after fields.
                        case kTAG_ALARM_HYSTERESIS_MODE:
                            sensorProps.AlarmRaiseAfterTimeCumulative = new Devices.Properties.PropertyValue(chanTag.GetBytesAsUnsignedInt8());
                            break;
                        case kTAG_ALARM_HYSTERESIS_HIGH:
                            sensorProps.HighAlarmRaiseAfterTimeCumulative = new Devices.Properties.PropertyValue(chanTag.GetBytesAsUnsignedInt8());
                            break;
                        case kTAG_ALARM_HYSTERESIS_LOW:
                            sensorProps.LowAlarmRaiseAfterTimeCumulative = new Devices.Properties.PropertyValue(chanTag.GetBytesAsUnsignedInt8());
                            break;
                        // The CO2 and altitude options are copied straight from their tags:
                        // booleans from the first byte, and altitude as a float.
                        case kTAG_USE_CO2_AUTO_CAL:
                            sensorProps.UseCO2AutoCalibration = new Devices.Properties.PropertyValue(chanTag.GetBytesAsBoolean());
                            break;
                        case kTAG_USE_CO2_MANUAL_CAL:
                            sensorProps.UseCO2ManCalibration = new Devices.Properties.PropertyValue(chanTag.GetBytesAsBoolean());
                            break;
                        case kTAG_USE_CO2_ALT_COMPENSATION:
                            sensorProps.UseCO2AltitudeCompensation = new Devices.Properties.PropertyValue(chanTag.GetBytesAsBoolean());
                            break;
                        case kTAG_ALTITUDE_UNITS_ENGLISH:
                            sensorProps.AltitudeUnitsInEnglish = new Devices.Properties.PropertyValue(chanTag.GetBytesAsBoolean());
                            break;
                        case kTAG_ALTITUDE_VALUE:
                            sensorProps.AltitudeValue = new Devices.Properties.PropertyValue(chanTag.GetBytesAsFloat());
                            break;

                        // Channel calibration bytes are stored as a device-level byte-stream
                        // property named by the table's property name, not on sensorProps.
                        case kTAG_CHANNEL_CALIB:
                            var curEntry = new Devices.Properties.PropertyEntry(chanTag.GetPropertyName(), Devices.Properties.PROPERTY_CATEGORY.CONFIGURABLE, new Devices.Properties.PropertyValue(Devices.Properties.TAG_TYPEID.TYPEIDByteStream, chanTag.GetAllDataBytes()));
                            try
                            {
                                _logger.Verbose($"GetHeaderPropertyList: Adding PropertyEntry for Tag {chanTag.GetTagNumberString()}|{chanTag.GetPropertyName()}, and tag type {chanTag.m_uiTagDataType}");
                                chanTag.UpdatePropertyValue(curEntry.GetPropertyValue(), telnotroDevice);
                                telnotroDevice.StoreProperty(curEntry);
                                _logger.Verbose($"GetHeaderPropertyList: Stored property for PropertyEntry for Tag {chanTag.GetPropertyName()}, and value {curEntry.GetPropertyValue().AsString}");
                            }
                            catch (System.Exception ex)
                            {
                                _logger.Error($"GetHeaderPropertyList: Caught exception handling PropertyEntry {curEntry.PropertyName}, exception is {ex.Message}");
                            }
                            break;

                        // GROUP_END needs no work; the loop condition stops after it.
                        case kTAG_GROUP_END:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while applying one tag is logged at debug level, and the group
                    // walk continues.
                    _logger.Debug($"GetChannelTags: Caught exception handling PropertyEntry {chanTag.GetPropertyName()}, exception is {ex.Message}");
                }
            } while (chanTag.GetTagNumber() != kTAG_GROUP_END);
        }


        /// <summary>
        /// True only after the user-defined-tag constructor or SetWasUnknowTag(true). The
        /// explicit-value constructor and ReformatDataString clear it.
        /// </summary>
        bool m_bWasUnknown = false;
        public bool WasUnknownTag()
        {
            return m_bWasUnknown;
        }
        public void SetWasUnknowTag(bool unknown)
        {
            m_bWasUnknown = unknown;
        }

        /// <summary>
        /// Recomputes the tag's data length from its manually edited data string 
        /// and regenerates the formatted data string.
        /// </summary>
        /// <returns>void</returns>
        public void ReformatDataString()
        {
            // generate proper byte[] based on new input
            String tagData = m_strDataAsString.Replace(" ", String.Empty);
            int nLen = tagData.Length;
            // The new length is one byte per pair of hex digits, with an odd trailing digit
            // dropped: "0A 1B F" gives 2.
            m_uiTagDataLength = (uint)(m_strDataAsString.Replace(" ", String.Empty).Length / 2);
            // The length is already updated when the text is converted, so a character that is not
            // a hex digit makes Convert.ToByte throw FormatException with the new length kept and
            // the old bytes still in place.
            byte[] newData = HexadecimalStringToByteArray(m_strDataAsString);
            // SetTagDataString then reformats by the tag's type, so for an Int16 tag the edited
            // hex "01 2C" comes back as "300".
            m_byaTagDataBytes = newData;

            // regenerate formatted data string based on new input
            SetTagDataString();

            // The tag no longer counts as unknown once edited. m_bTagIsModified is not set because
            // the fields are assigned directly, and UpdateFullTagByteArray is needed to refresh
            // the serialized bytes.
            SetWasUnknowTag(false);
        }
        /// <summary>
        /// Extends existingList with tags parsed from byteArray, starting where the existing tags
        /// end: the sum of their full lengths, counted from offset 0. The existing tags must
        /// therefore cover the header from its first byte, in order, and come from the parsing
        /// constructor, since other constructors report a full length of 0. Parsing stops at the
        /// end of the array, at a tag numbered 0xFF or kTAG_END, or at the first unknown tag. The
        /// stop position is saved for GetParsedHeaderSize.
        /// </summary>
        public static List<HOBOHeaderTag> UpdateHeaderTagList(byte[] byteArray, List<HOBOHeaderTag> existingList)
        {
            List<HOBOHeaderTag> headerTagList = new List<HOBOHeaderTag>();
            uint index = 0;

            foreach (HOBOHeaderTag existingTag in existingList)
            {
                index += existingTag.GetFullLength();
                headerTagList.Add(existingTag);
            }

            while (index < byteArray.Length)
            {
                int currentIndex = (int)index;
                HOBOHeaderTag lastTag = new HOBOHeaderTag(byteArray, index);
                index += lastTag.GetFullLength();

                if (lastTag.IsKnownTag())
                {
                    headerTagList.Add(lastTag);
                }
                else
                {
                    // The unknown tag is re-read from its own start with the fixed two-byte number
                    // layout, so its payload is kept as hex, and the walk stops after it.
                    HOBOHeaderTag badTag = new HOBOHeaderTag(byteArray, currentIndex, 16);
                    headerTagList.Add(badTag);
                    break;
                }

                if (lastTag.GetTagNumber() == 0xFF || lastTag.GetTagNumber() == kTAG_END)
                {
                    break;
                }
            }

            // The saved position lies past the last tag read, including an unknown one. Existing
            // tags covering 40 bytes, then a 7-byte known tag and a 5-byte unknown tag, give 52.
            m_uiParsedHeaderSize = index;

            return headerTagList;
        }

        /// <summary>
        /// Static, so it is shared by all callers and holds the result of the latest
        /// UpdateHeaderTagList call, or 0 before the first.
        /// </summary>
        static uint m_uiParsedHeaderSize = 0;
        public static UInt32 GetParsedHeaderSize()
        {
            return m_uiParsedHeaderSize;
        }
    }
}
