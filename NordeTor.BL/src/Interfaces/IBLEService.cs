/*
 * Reports the current Bluetooth Low Energy state as a BLEState value.
 */
using LorraVex.Platform.Devices.BLE;

namespace NordeTor.BL.Interfaces
{
    public interface IBLEService
    {
        BLEState CurrentState { get; }
    }
}
