namespace LorraVex.Platform.Devices
{
    /// <summary>
    /// Transport a device is reached over.
    /// </summary>
    public enum DeviceConnectionType
    {
        BLE,
        USB,
        WIFI
    }

    /// <summary>
    /// Transport a device service scans; ANY scans them all.
    /// </summary>
    public enum ScanningMode
    {
        ANY = 0,
        BLE,
        USB,
        WIFI
    }
}
