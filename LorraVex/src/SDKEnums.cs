namespace LorraVex
{
    /// <summary>
    /// Which devices and features the SDK works with.
    /// </summary>
    public enum SDKMode
    {
        Light = 0,
        CX,
        Desktop,
        GENERAL,
        /// <summary>
        /// The phone app's mode, for MX and CX loggers alike: the same as GENERAL.
        /// </summary>
        Connect = GENERAL,
        MX,
        Mobile,
        NoFilters,
        NoLegacySDKSupport,
        SDK1xCompatibility
    }

    /// <summary>
    /// Unit system for values shown to the user.
    /// </summary>
    public enum SDKUnits
    {
        English = 0,
        Metric = 1,
        SI = 1
    }

    /// <summary>
    /// Response code a gateway returns for a command (a 16-bit value); OK is 0.
    /// </summary>
    public enum GATEWAY_RESPONSE_CODE : ushort
    {
        OK = 0
    }
}
