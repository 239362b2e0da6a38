namespace LorraVex.Platform.Devices.BLE
{
    /// <summary>
    /// The state of the phone's Bluetooth adapter.
    /// </summary>
    public interface IBLEInfo
    {
        BLEState CurrentState { get; set; }
    }

    /// <summary>
    /// Keeps the adapter state that the platform's Bluetooth layer sets on every change.
    /// </summary>
    public class BLEInfo : IBLEInfo
    {
        public BLEState CurrentState { get; set; }
    }
}
