/*
 * Gives int tag numbers to the settings of a logger's configuration header. 32 of the 59 constants
 * are casts of HOBOHeaderTag.kTAG_* values, so they move with those numbers. The other 27 are
 * literals, and HOBOHeaderTag's static constructor pairs most of them with a device property and a
 * value type so the header builder can write them. Code that keys on a number cannot tell apart
 * two constants that share one.
 */
namespace LorraVex.HOBO
{
    /// <summary>
    /// Numbers of the configuration tags of a logger's header. Tags that the data file header
    /// knows as well (HOBOHeaderTag.kTAG_*) share its number; the others follow the data file
    /// tags.
    /// </summary>
    public static class EDeviceTags
    {
        /// <summary>
        /// Each cast is evaluated at compile time, so an alias here is exactly the data file tag's
        /// number, and a comparison against either name sees the same value.
        /// </summary>
        public const int CHANNEL_CALIBRATION = (int)HOBOHeaderTag.kTAG_CHANNEL_CALIB;
        public const int CO2_ALTITUDE_COMPENSATION = (int)HOBOHeaderTag.kTAG_USE_CO2_ALT_COMPENSATION;
        public const int CO2_ALTITUDE_UNITS = (int)HOBOHeaderTag.kTAG_ALTITUDE_UNITS_ENGLISH;
        public const int CO2_ALTITUDE_VALUE = (int)HOBOHeaderTag.kTAG_ALTITUDE_VALUE;
        public const int CO2_AUTO_CALIBRATION = (int)HOBOHeaderTag.kTAG_USE_CO2_AUTO_CAL;
        public const int CO2_MAN_CALIBRATION = (int)HOBOHeaderTag.kTAG_USE_CO2_MANUAL_CAL;
        /// <summary>
        /// The literal numbers run from 35050 to 35075 in the order they appear, one apart with no
        /// gap or repeat, so 35076 is the first number this run leaves free.
        /// </summary>
        public const int HOBO_TAG_99_THRESHOLD = 35050;
        public const int HOBO_TAG_CO2_SENSOR_PRIVATE_PRESSURE_COMPENSATION_SCALE = 35051;
        public const int HOBO_TAG_CODE_VALIDATION = 35052;
        public const int HOBO_TAG_CUSTOM_COMMENT_START = 35053;
        public const int HOBO_TAG_DEVICE_STATUS_MASK = 35054;
        public const int HOBO_TAG_END_LOG_POWER_FAIL_TIME = 35055;
        public const int HOBO_TAG_ID_ALARM_HIGH_ENG_LIMIT_CONFIGURED = (int)HOBOHeaderTag.kTAG_ALARM_HIGH_DISPLAY;
        public const int HOBO_TAG_ID_ALARM_HIGH_RAISE_AFTER_TIME = (int)HOBOHeaderTag.kTAG_ALARM_HYSTERESIS_HIGH;
        public const int HOBO_TAG_ID_ALARM_HIGH_RAISE_AFTER_TIME_CUMULATIVE = 35056;
        public const int HOBO_TAG_ID_ALARM_HIGH_RAW_LIMIT = (int)HOBOHeaderTag.kTAG_ALARM_HIGH_REAL;
        public const int HOBO_TAG_ID_ALARM_LOW_ENG_LIMIT_CONFIGURED = (int)HOBOHeaderTag.kTAG_ALARM_LOW_DISPLAY;
        public const int HOBO_TAG_ID_ALARM_LOW_RAISE_AFTER_TIME = (int)HOBOHeaderTag.kTAG_ALARM_HYSTERESIS_LOW;
        public const int HOBO_TAG_ID_ALARM_LOW_RAISE_AFTER_TIME_CUMULATIVE = 35057;
        public const int HOBO_TAG_ID_ALARM_LOW_RAW_LIMIT = (int)HOBOHeaderTag.kTAG_ALARM_LOW_REAL;
        public const int HOBO_TAG_ID_ALARM_RAISE_TIMER_MODE = (int)HOBOHeaderTag.kTAG_ALARM_HYSTERESIS_MODE;
        /// <summary>
        /// Same number as HOBO_TAG_ID_ALARM_RAISE_TIMER_MODE above, since both name
        /// kTAG_ALARM_HYSTERESIS_MODE. A switch over tag numbers cannot hold both as case labels,
        /// because C# rejects duplicate constant cases.
        /// </summary>
        public const int HOBO_TAG_ID_ALARM_TIMER_MODE = (int)HOBOHeaderTag.kTAG_ALARM_HYSTERESIS_MODE;
        public const int HOBO_TAG_ID_ALT_SENSOR_SELECTIONS = 35058;
        public const int HOBO_TAG_ID_BATTERY_VOLT_START = (int)HOBOHeaderTag.kTAG_START_BATTERY;
        public const int HOBO_TAG_ID_END_OF_HEADER = (int)HOBOHeaderTag.kTAG_END_OF_HEADER;
        public const int HOBO_TAG_ID_EVENT_MIN_MAX_ENABLED_MASK = (int)HOBOHeaderTag.kTAG_MIN_MAX_AVG_STDDEV;
        public const int HOBO_TAG_ID_EXPANSION = 35059;
        public const int HOBO_TAG_ID_FIRST_LOG_TIME_SECONDS = (int)HOBOHeaderTag.kTAG_START_TIME;
        public const int HOBO_TAG_ID_FIRST_MIN_MAX_LOGGING_TIME = 35060;
        /// <summary>
        /// Shares kTAG_ENABLED with HOBO_TAG_ID_SENSOR_ENABLE, so a header entry with that number
        /// matches both names.
        /// </summary>
        public const int HOBO_TAG_ID_LOGGER_ENABLED = (int)HOBOHeaderTag.kTAG_ENABLED;
        public const int HOBO_TAG_ID_LOGGING_INTERVAL = (int)HOBOHeaderTag.kTAG_INTERVAL;
        public const int HOBO_TAG_ID_MAX_INT_SECONDS = 35061;
        public const int HOBO_TAG_ID_MIN_INT_CHANGE_SECONDS = 35062;
        public const int HOBO_TAG_ID_MIN_INT_SECONDS = 35063;
        public const int HOBO_TAG_ID_NUMBER_OF_SENSORS = 35064;
        public const int HOBO_TAG_ID_PAYLOAD_SENSOR_DATA = 35065;
        /// <summary>
        /// 35066, 35067 and 35068 (PREPARE_TO_SEND_HEADER, SENSOR_CONFIG_DONE, SENSOR_CONFIG_INDEX)
        /// are the only literals that HOBOHeaderTag's static constructor does not register.
        /// </summary>
        public const int HOBO_TAG_ID_PREPARE_TO_SEND_HEADER = 35066;
        public const int HOBO_TAG_ID_SAMPLES_PER_TIMESTAMP_RATIO = (int)HOBOHeaderTag.kTAG_INTERVAL_DIVISOR;
        public const int HOBO_TAG_ID_SELECT_SENSOR_TYPE = (int)HOBOHeaderTag.kTAG_SELECTED;
        public const int HOBO_TAG_ID_SENSOR = (int)HOBOHeaderTag.kTAG_CHANNEL;
        public const int HOBO_TAG_ID_SENSOR_CONFIG_DONE = 35067;
        public const int HOBO_TAG_ID_SENSOR_CONFIG_INDEX = 35068;
        public const int HOBO_TAG_ID_SENSOR_ENABLE = (int)HOBOHeaderTag.kTAG_ENABLED;
        public const int HOBO_TAG_ID_SENSOR_NAME = (int)HOBOHeaderTag.kTAG_CHANNEL_NAME;
        public const int HOBO_TAG_ID_STARTUP_FLAG = 35069;
        public const int HOBO_TAG_ID_START_DELAY_SECONDS = (int)HOBOHeaderTag.kTAG_DELAY;
        public const int HOBO_TAG_ID_START_MODE = (int)HOBOHeaderTag.kTAG_START_TYPE;
        public const int HOBO_TAG_ID_STATISTIC_EVENT_SELECTION = (int)HOBOHeaderTag.kTAG_CHANNEL_STATISTICS;
        public const int HOBO_TAG_ID_STATISTIC_EVENT_TIMER = 35070;
        public const int HOBO_TAG_ID_STATISTIC_EVENT_TO_REPORT = 35071;
        public const int HOBO_TAG_ID_STOP_MODE = (int)HOBOHeaderTag.kTAG_STOP_TYPE;
        public const int HOBO_TAG_ID_USER_DEPLOYMENT_ID = (int)HOBOHeaderTag.kTAG_LAUNCH_COUNT;
        public const int HOBO_TAG_LED_MODE_CONFIG = 35072;
        /// <summary>
        /// Same number as HOBO_TAG_ID_LOGGING_INTERVAL. Likewise HOBO_TAG_SAMPLES_PER_TIMESTAMP
        /// below equals HOBO_TAG_ID_SAMPLES_PER_TIMESTAMP_RATIO.
        /// </summary>
        public const int HOBO_TAG_LOGGING_INTERVAL = (int)HOBOHeaderTag.kTAG_INTERVAL;
        /// <summary>
        /// The one literal outside the 35050–35075 run; HOBOHeaderTag's static constructor
        /// registers it as TAG_PRESSURE_UNITS with an Int8 value.
        /// </summary>
        public const int HOBO_TAG_PRESSURE_UNITS = 34824;
        public const int HOBO_TAG_SAMPLES_PER_TIMESTAMP = (int)HOBOHeaderTag.kTAG_INTERVAL_DIVISOR;
        public const int HOBO_TAG_TEMPCONNECT_BIN_SLOTS = 35073;
        public const int HOBO_TAG_TEMPCONNECT_CONTAINER_SERIAL_NUMBER = 35074;
        public const int HOBO_TAG_TEMPCONNECT_USER_BIN_HEADER = 35075;
    }
}
