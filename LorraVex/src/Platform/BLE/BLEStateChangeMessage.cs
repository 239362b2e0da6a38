using LorraVex.Common;
using LorraVex.Platform.Devices.BLE;
using System;

namespace LorraVex.Platform.BLE
{
    /// <summary>
    /// Published by the platform Bluetooth layer each time the adapter changes state.
    /// </summary>
    [Serializable]
    public class BLEStateChangeMessage : LorraVexMessege
    {
        public BLEState State { get; set; }
    }
}
