namespace LorraVex.Devices.States
{
    /// <summary>
    /// State of a logger's header (the stored configuration and data) as read from the device.
    /// </summary>
    public enum HEADER_STATE
    {
        READY = 0,
        DATA_CORRUPT,
        DATA_FLAG,
        ERASED_HEADER,
        FIRMWARE_HEADER,
        HARD_HEADER_FLAG,
        HEADER_ASSEMBLY_ERROR,
        HEADER_CORRUPT,
        HEADER_TAG_DATA_CORRUPTED,
        HEADER_TAG_INVALID,
        HEADER_TAG_MISSING,
        HEADER_TAG_VALID,
        INVALID_HEADER,
        LEFT_FOR_DEAD,
        LOADER_HEADER,
        READY_UNKNOWN,
        SOFT_HEADER_FLAG,
        STOPPED_USER_KNOWN,
        VALID_HEADER
    }

    /// <summary>
    /// State of the housekeeping task that ages discovered devices.
    /// </summary>
    public enum HOUSEKEEPING_STATE
    {
        RUNNING,
        STOPPED,
        SUSPENDED
    }

    /// <summary>
    /// Message code in a gateway's status (a 16-bit value).
    /// </summary>
    public enum GatewayMessageCode : ushort
    {
        None
    }
}
