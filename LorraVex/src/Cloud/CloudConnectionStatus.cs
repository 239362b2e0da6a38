namespace LorraVex.Cloud
{
    /// <summary>
    /// State of a cloud connection or the outcome of a cloud call. The services of the different
    /// clouds name some states differently; such names share one value (an upload done is
    /// Uploaded, Success or ACCOUNT_ACTIVATED; no network is Failed, NetworkError or NO_INTERNET).
    /// </summary>
    public enum CloudConnectionStatus
    {
        Unknown,
        Ok,
        SUCCESS = Ok,
        CreatedSuccessfully,
        Uploaded,
        Success = Uploaded,
        ACCOUNT_ACTIVATED = Uploaded,
        ServerConnectionInProgress,
        Validating = ServerConnectionInProgress,
        Disconnected,
        LOGGED_OUT = Disconnected,
        LOGOUT = Disconnected,
        Unauthorized,
        InvalidCredentials = Unauthorized,
        InvalidUsernamePassword = Unauthorized,
        Forbidden,
        NotAuthorized,
        NotReachable,
        ServerUnreachable = NotReachable,
        ServerError,
        ConnectionFailure = ServerError,
        Error,
        UnknownError,
        Failed,
        NetworkError = Failed,
        NO_INTERNET = Failed,
        NoInternetConnection = Failed,
        COMMUNICATION_ERROR,
        RESPONSE_PARSE_ERROR,
        DEVICE_IN_USE_OR_NOT_RESPONDING,
        HARDWARE_OR_OS_ISSUE,
        ACCOUNT_RESEND_ACTIVATION_CODE,
        EMAIL_PASSWORD_VERIFICATION_CODE_SENT,
        RESET_PASSWORD,
        FAILURE_SENDING_PASSWORD_RESET_REQUEST
    }
}
