namespace LorraVex.Platform.Devices.BLE
{
    /// <summary>
    /// A GATT service with the characteristic that takes commands and the one that takes their
    /// arguments.
    /// </summary>
    public interface IBLECharacteristic
    {
        string ServiceId { get; }
        string CommandCharacteristicId { get; }
        string ArgumentCharacteristicId { get; }

        /// <summary>
        /// True when the uuid is one of this service's characteristics.
        /// </summary>
        bool IsExpectedCharacterstic(string uuid);
    }
}
