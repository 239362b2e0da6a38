using LorraVex.Common;
using System;
using System.Collections.Generic;

namespace LorraVex.Devices.Manager
{
    /// <summary>
    /// Published when discovery finds new or updated devices, or housekeeping marks devices as
    /// stale or gone.
    /// </summary>
    [Serializable]
    public class DeviceDataChangeMessage : LorraVexMessege
    {
        public List<IDevice> DiscoveredDevices { get; set; }
    }
}
