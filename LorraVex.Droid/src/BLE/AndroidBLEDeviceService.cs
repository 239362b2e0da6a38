/*
 * Adapts the BLE scanner, connector and data stream it receives to the IDeviceService contract,
 * with BLE as its only scanning mode. Scanning calls and the IsScanning state go straight to the
 * scanner. Connect and Disconnect go through the connector, and a successful connect hands back
 * the injected data stream.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Droid;
using LorraVex.Logs;
using LorraVex.Platform.Devices;
using LorraVex.Platform.Devices.BLE;

namespace LorraVex.Droid.BLE;

public class AndroidBLEDeviceService : IDeviceService
{
    private readonly ILogger logger;

    public AndroidBLEDeviceService(IScanner bleScanner, IConnector bleConnector, IDataStream bleDataStream, ILogger logger)
    {
        Scanner = bleScanner;
        Connector = bleConnector;
        DataStream = bleDataStream;
        this.logger = logger;
    }

    public ScanningMode ScanningMode => ScanningMode.BLE;

    public IScanner Scanner { get; private set; }

    public IConnector Connector { get; private set; }

    public IDataStream DataStream { get; private set; }

    public bool IsScanning => Scanner.IsScanning;

    /// <summary>
    /// The connector reports success as a bool. On true this returns the same injected DataStream
    /// instance for every device, and on false it returns null.
    /// </summary>
    public async Task<IDataStream?> Connect(IDevice device, DeviceConnectionMode connectionMode, CancellationToken cancellationToken)
    {
        var result = await Connector.Connect(device, connectionMode, cancellationToken);
        return result ? DataStream : null;
    }

    /// <summary>
    /// The connector's disconnect runs on a thread-pool task, and its bool result is passed through
    /// unchanged.
    /// </summary>
    public Task<bool> Disconnect(IDevice device)
    {
        return Task.Run(async () =>
        {
            return await Connector.Disconnect(device);
        });
    }

    public void StartScanning()
    {
        Scanner.StartScanning(null);
    }

    public void StartScanning(string[]? udid)
    {
        Scanner.StartScanning(null);
    }

    public void StopScanning()
    {
        Scanner.StopScanning();
    }
}
