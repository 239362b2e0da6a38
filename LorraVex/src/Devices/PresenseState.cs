namespace LorraVex.Devices
{
    /// <summary>
    /// How present a device is and what it allows: the app sorts the device list by it, and
    /// housekeeping sets STALE or GONE when advertisements stop.
    /// </summary>
    public enum PresenseState
    {
        PickMe,
        ApplicationPossibleLogging,
        ApplicationNotPossibleLogging,
        NothingPossibleNotLogging,
        AlreadyLogging,
        STALE,
        GONE
    }
}
