namespace LorraVex.Utilities
{
    /// <summary>
    /// What a device filter compares.
    /// </summary>
    public enum DeviceFilterType
    {
        SerialNumber,
        ModelNumber,
        Name,
        Rssi
    }
}
