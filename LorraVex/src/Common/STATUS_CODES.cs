namespace LorraVex.Common
{
    /// <summary>
    /// Result of a command or an operation. A logger's reply carries it as one byte: 0 is success, 1 failure; the success and failure names used by the different callers share those two values.
    /// </summary>
    public enum STATUS_CODES
    {
        SUCCESS = 0,
        Successful = 0,
        STATUS_OK = 0,
        OK = 0,
        Success = 0,
        STATUS_COMMAND_SUCCESS = 0,
        STATUS_SUCCESS = 0,
        CommandSuccessful = 0,
        RESULTS_SUCCESSFULLY_RETURNED = 0,
        STATUS_CODE_SUCCESS = 0,
        Failed = 1,
        FAILED = 1,
        CommandFailed = 1,
        STATUS_ERROR = 1,
        APP_NO_RESPONSE,
        AUTHENTICATION_DONE,
        AUTHENTICATION_FAILED,
        CONFIG_OPERATION_INTERRUPTED,
        CONNECTED,
        CONNECTION_CLOSED,
        Canceled,
        DEVICE_LOST_LINK,
        DEVICE_RESPONSE_ERROR,
        DISCOVERY_TIME_OUT,
        INCOMPLETE,
        INVALID_ARGS,
        INVALID_VERIFICATION_KEY_ERROR,
        Inprogress,
        NOT_FOUND,
        NOT_SUPPORTED,
        PENDING,
        STOP_DEVICE_SEARCH_AND_DEVICE_CONNECT,
        TIMEOUT
    }
}
