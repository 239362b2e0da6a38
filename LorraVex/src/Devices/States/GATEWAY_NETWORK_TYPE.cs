namespace LorraVex.Devices.States
{
    /// <summary>
    /// Network a gateway uses; the gateway reports it as one byte (ETHERNET = 0, WIFI = 1,
    /// CELLULAR = 2).
    /// </summary>
    public enum GATEWAY_NETWORK_TYPE
    {
        ETHERNET = 0,
        WIFI = 1,
        CELLULAR = 2,
        NONE = 3
    }
}
