namespace LorraVex.Devices.States
{
    /// <summary>
    /// Internet status of a gateway. The first four are the two-bit value in its advertisement;
    /// the others come from the gateway status read over a connection.
    /// </summary>
    public enum GATEWAY_NETWORK_STATUS
    {
        NONE = 0,
        VALID_CREDENTIALS = 1,
        INVALID_CREDENTIALS = 2,
        PINGABLE = 3,
        ACTIVE,
        LOST_CONNECTION,
        SCANNING,
        IDLE,
        GATEWAY_CONNECTED_WAIT,
        GATEWAY_CONNECTING,
        GATEWAY_CONNECTED,
        GATEWAY_CONNECTION_ERROR
    }
}
