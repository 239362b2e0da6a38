using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Advertisements;
using LorraVex.Commands;
using LorraVex.Devices;
using LorraVex.Devices.Connection;

namespace LorraVex.Platform.Devices
{
    /// <summary>
    /// A device as the platform's scanner saw it: the platform's own handle and its last
    /// advertisement.
    /// </summary>
    public interface INativeDevice
    {
        object Ref { get; }
        Advertisement Advertisement { get; }
        DeviceConnectionType ConnectionType { get; }
        string DeviceAddress { get; }
        string SerialNumber { get; }
    }

    /// <summary>
    /// Finds devices by their advertisements.
    /// </summary>
    public interface IScanner
    {
        event EventHandler<EventArgs> BLEStateChanged;
        event EventHandler<EventArgs> DeviceDiscovered;
        event EventHandler<List<INativeDevice>> DevicesDiscovered;

        bool IsScanning { get; }
        bool IsBLEEnabled { get; }
        IConnector NativeConnector { get; set; }

        IConnector GetNativeConnector();
        void EnableBLE();
        void StartScanning(string filter);
        void StopScanning();
    }

    /// <summary>
    /// Opens and closes the link to a device.
    /// </summary>
    public interface IConnector
    {
        event EventHandler DeviceDisconnected;

        Task<bool> Connect(IDevice device, DeviceConnectionMode connectionMode, CancellationToken token);
        Task<bool> Disconnect(IDevice device);
        string GetPICFirmwareVersion();
        string GetRadioFirmwareVersion();
    }

    /// <summary>
    /// Carries commands to a connected device and their responses back.
    /// </summary>
    public interface IDataStream
    {
        Task<ICommandResponse> ExecuteCommand(IDevice device, IDeviceCommand outboundCommand, CancellationToken token);
        Task<T> GetDeviceRawProperty<T>(IDevice device, DeviceRawProperty rawProperty);
    }

    /// <summary>
    /// One transport (Bluetooth, USB, Wi-Fi): its scanner, connector and data stream.
    /// </summary>
    public interface IDeviceService
    {
        ScanningMode ScanningMode { get; }
        IScanner Scanner { get; }
        IConnector Connector { get; }
        IDataStream DataStream { get; }
        bool IsScanning { get; }

        Task<IDataStream> Connect(IDevice device, DeviceConnectionMode connectionMode, CancellationToken cancellationToken);
        Task<bool> Disconnect(IDevice device);
        void StartScanning();
        void StartScanning(string[] udid);
        void StopScanning();
    }
}
