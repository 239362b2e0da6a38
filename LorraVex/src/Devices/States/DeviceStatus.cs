namespace LorraVex.Devices.States
{
    /// <summary>
    /// Logging status of a device as shown in the device list.
    /// </summary>
    public enum DeviceStatus
    {
        UNKNOWN,
        IN_RANGE,
        WAITING,
        DELAY_STARTED,
        LOGGING,
        PAUSED,
        STOPPED,
        TIMED_OUT,
        COMPLETED,
        ERROR
    }
}
