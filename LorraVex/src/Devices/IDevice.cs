/*
 * Declares what callers can read and do with a found logger or gateway: its fixed identity
 * (address, serial, model, type, name), state that callers may set (signal strength, presence,
 * header state, key, firmware versions, sensor lists), named properties, and connecting and
 * disconnecting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Common;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Platform.Devices;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Sensors;

namespace LorraVex.Devices
{
    /// <summary>
    /// A logger or gateway that the SDK has found, and the link to it.
    /// </summary>
    public partial interface IDevice
    {
        INativeDevice NativeDevice { get; }
        string DeviceAddress { get; }
        DeviceConnectionType DeviceConnectionType { get; }
        string SerialNumber { get; }
        short ModelNumber { get; }
        DeviceType DeviceType { get; }
        string DeviceName { get; }
        bool IsGateway { get; }
        /// <summary>
        /// Signal strength and presence have setters, so code outside the device implementation can
        /// update them.
        /// </summary>
        short Rssi { get; set; }
        PresenseState PresenceState { get; set; }
        DateTime StateChangedTime { get; }
        bool IsDFUMode { get; }
        bool IsInRecoveryMode { get; }
        bool IsAlarmed { get; }
        bool IsConnected { get; }
        HEADER_STATE HeaderState { get; set; }
        uint PrivateKey { get; set; }
        ushort PICFirmwareVersion { get; set; }
        ushort RadioFirmwareVersion { get; set; }
        List<ISensorStatus> SensorStatuses { get; set; }
        List<SensorReading> SensorReadings { get; set; }
        PropertyDictionary DeviceProperties { get; }

        PropertyEntry GetProperty(string propertyName);
        void SetProperty(string propertyName, PropertyValue propertyValue);
        List<PropertyEntry> GetSensorPropertiesOrdered();
        IBLECharacteristic GetBLEChacteristic(DeviceConnectionMode connectionMode);

        /// <summary>
        /// There are two ways to connect: by connection mode, or by password with an optional
        /// handler that receives status messages. Both resolve to an IDevice.
        /// </summary>
        Task<IDevice> Connect(DeviceConnectionMode connectionMode, CancellationToken token);
        Task<IDevice> Connect(string password, CancellationToken token, Func<ILorraVexMessage, Task> statusHandler = null);
        /// <summary>
        /// Called with no arguments, it reports status OK and an empty message.
        /// </summary>
        Task<bool> Disconnect(STATUS_CODES status = STATUS_CODES.OK, string message = "");
    }
}
