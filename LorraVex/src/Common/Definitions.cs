namespace LorraVex.Common
{
    /// <summary>
    /// Names shared by the SDK: request keys and content types for the web services, the
    /// firmware update messages, and the logger options that the header stores as numbers.
    /// </summary>
    public static class Definitions
    {
        /// <summary>Key of the API token in a service's URL list and in request parameters.</summary>
        public const string API_TOKEN = "token";
        public const string APPLICATION_JSON = "application/json";
        public const string APPLICATION_OCTET_STREAM = "application/octet-stream";

        public const string DOWNLOADING_FIRMWARE_BINARY = "Downloading firmware";
        public const string FIRMWARE_UPDATE_IN_PROGRESS = "Firmware update in progress";
        public const string UPDATING_FIRMWARE_RADIO_MODULE = "Updating radio module firmware";
        public const string DEVICE_INIT_STARTED = "Device initialization started";
        public const string FIRMWARE_UPDATE_SUCCESSFULLY_COMPLETED = "Firmware update completed";
        public const string FIRMWARE_UPDATE_FAILED = "Firmware update failed";
        public const string FIRMWARE_UPDATE_CANCELED = "Firmware update canceled";
        public const string FIRMWARE_UPDATED_API_FAILED = "Firmware download failed";

        /// <summary>
        /// How logging starts; the header's StartType holds the number.
        /// </summary>
        public enum StartOptions
        {
            Now = 0,
            NextLoggingInterval = 1,
            OnButtonPush = 2,
            AfterDelay = 3,
            OnDate = 4,
            OnButtonPushDelay = 5,
            StartNowOverride = 6
        }

        /// <summary>
        /// When logging stops; the header's StopType holds the number.
        /// </summary>
        public enum StopOptions
        {
            Manual = 0,
            AfterDelay = 1,
            OnDate = 2
        }

        /// <summary>
        /// What the logger's button does to a running log.
        /// </summary>
        public enum StopButtonOptions
        {
            None = 0,
            OnButtonPush = 1,
            AllowButtonRestart = 2
        }

        /// <summary>
        /// Units a logger shows its readings in; the header's DisplayMetric flag holds the number.
        /// </summary>
        public enum SENSOR_VALUE_UNITS
        {
            US = 0,
            SI = 1
        }

        /// <summary>
        /// What a logger is doing with its logging, as the state machine tracks it.
        /// </summary>
        public enum LoggerLoggingState
        {
            Stopped = 0,
            AwaitingButtonRestart,
            AwaitingButtonStart,
            AwaitingDelayedStart,
            Logging
        }

        /// <summary>
        /// Events and user actions that move a logger between logging states.
        /// </summary>
        public enum Trigger
        {
            LoggerStartEv,
            LoggerStopEv,
            LoggerPauseEv,
            LoggerRestartEv,
            UserStartAction,
            UserStopAction,
            UserPauseAction,
            UserRestartAction
        }

        /// <summary>
        /// The change of a logger's logging state that a LoggerStateChangedMessage reports.
        /// </summary>
        public enum LoggertStateChangedEvent
        {
            Started,
            Stopped,
            Paused,
            Restarted
        }
    }
}
