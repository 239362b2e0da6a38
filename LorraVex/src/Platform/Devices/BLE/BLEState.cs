namespace LorraVex.Platform.Devices.BLE
{
    /// <summary>
    /// State of the phone's Bluetooth adapter.
    /// </summary>
    public enum BLEState
    {
        Unknown = 0,
        NotAvailable,
        On,
        PoweredOff,
        Ready
    }
}
