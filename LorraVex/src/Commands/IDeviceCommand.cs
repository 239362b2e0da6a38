using LorraVex.Platform.Devices.BLE;

namespace LorraVex.Commands
{
    /// <summary>
    /// A command that a device's data stream writes to its characteristic; the response is handed
    /// back to the command to decode.
    /// </summary>
    public interface IDeviceCommand
    {
        bool IsReponseExpected { get; }
        IBLECharacteristic BLECharacteristic { get; }
        int GetExpectedResponseSize();
        bool ProcessCommandResults(ICommandResponse commandResponse);
    }
}
