using System;
using LorraVex.Advertisements;
using LorraVex.Platform.Devices;

namespace LorraVex.Platform.BLE
{
    /// <summary>
    /// A device found by a scanner: the platform's handle to it, its address and its latest
    /// advertisement, with the time that advertisement was seen.
    /// </summary>
    public class NativeDevice : INativeDevice
    {
        public NativeDevice(object deviceRef, Advertisement advertisement, DeviceConnectionType connectionType, string deviceAddress)
        {
            UpdateReference(deviceRef, advertisement, connectionType);
            DeviceAddress = deviceAddress;
        }

        public object Ref { get; private set; }
        public Advertisement Advertisement { get; private set; }
        public DeviceConnectionType ConnectionType { get; private set; }
        public string DeviceAddress { get; private set; }

        /// <summary>
        /// When the latest advertisement was seen; housekeeping marks a device stale or gone
        /// from it.
        /// </summary>
        public DateTime Timestamp { get; private set; }

        public string SerialNumber => Advertisement?.SerialNumber();

        public void UpdateReference(object deviceRef, Advertisement advertisement, DeviceConnectionType connectionType)
        {
            Ref = deviceRef;
            Advertisement = advertisement;
            ConnectionType = connectionType;
            Timestamp = DateTime.Now;
        }
    }
}
