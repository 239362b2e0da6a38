using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Platform.Devices;

namespace LorraVex.Devices.Manager
{
    /// <summary>
    /// Keeps the devices that the scanners find, and connects them through the device service of
    /// their transport.
    /// </summary>
    public interface IDeviceManager
    {
        event EventHandler<IDevice> DFUModeDeviceFound;

        ScanningMode ScanningMode { get; set; }
        bool IsScanning { get; }

        void SetScanningMode(ScanningMode scanningMode);
        void StartScanning(string[] addresses = null);
        void StopScanning();
        Task<IDataStream> Connect(IDevice device, DeviceConnectionMode connectionMode, CancellationToken cancellationToken);
        Task<bool> Disconnect(IDevice device);
        IEnumerable<IDevice> Find(Func<IDevice, bool> predicate);
        List<IDevice> RetrieveDeviceReps();
        bool RemoveDeviceFromList(IDevice device);
        IDevice FindBySerialNumber(string serialNumber);
    }

    /// <summary>
    /// How long a device may go unseen before housekeeping marks it stale, and then gone; each
    /// platform scans at its own pace.
    /// </summary>
    public class PlatformThreshold
    {
        public static readonly PlatformThreshold ANDROIDPLATFORMTHRESHOLD = new PlatformThreshold(30, 60);
        public static readonly PlatformThreshold IOSPLATFORMTHRESHOLD = new PlatformThreshold(30, 60);
        public static readonly PlatformThreshold MACPLATFORMTHRESHOLD = new PlatformThreshold(30, 60);
        public static readonly PlatformThreshold UWPPLATFORMTHRESHOLD = new PlatformThreshold(45, 90);
        public static readonly PlatformThreshold DEFAULTPLATFORMTHRESHOLD = new PlatformThreshold(30, 60);

        public PlatformThreshold(int staleSeconds, int goneSeconds)
        {
            STALE_THRESHOLD_SECONDS = staleSeconds;
            GONE_THRESHOLD_SECONDS = goneSeconds;
        }

        public int STALE_THRESHOLD_SECONDS { get; }
        public int GONE_THRESHOLD_SECONDS { get; }
    }
}
