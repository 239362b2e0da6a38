namespace LorraVex.Devices.Connection
{
    /// <summary>
    /// Outcome of authenticating to a logger.
    /// </summary>
    public enum LOGGER_AUTHENTICATION_STATUS
    {
        AUTHENTICATED = 0,
        AUTHENTICATION_FAILED,
        DEVICE_NOT_RESPONDING,
        FAILED_TO_EXCHANGE_KEYS
    }
}
