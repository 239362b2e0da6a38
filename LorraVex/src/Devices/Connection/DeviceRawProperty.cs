namespace LorraVex.Devices.Connection
{
    /// <summary>
    /// A value read from the link or a standard characteristic rather than by a command; the
    /// signal strength is the link's RSSI.
    /// </summary>
    public enum DeviceRawProperty
    {
        RSSI,
        DeviceRawPropertySignalStrength = RSSI,
        OperatingSystemVersion,
        SoftwareRevision
    }
}
