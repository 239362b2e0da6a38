namespace LorraVex.Devices.Configuration.Gateway
{
    /// <summary>
    /// Result byte of a gateway's network test.
    /// </summary>
    public enum CONNECTION_TEST_RESULT
    {
        FAILURE = 0,
        SUCCESS = 1
    }

    /// <summary>
    /// Wi-Fi connection state byte a gateway reports.
    /// </summary>
    public enum WIFI_CONNECTION_STATE
    {
        UNKNOWN = 0,
        NETWORK_FOUND = 1,
        CONNECTED = 2,
        INVALID_PASSWORD = 3,
        CONNECTION_TIMEOUT = 4
    }
}
