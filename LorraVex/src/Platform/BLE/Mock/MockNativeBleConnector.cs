using System;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Mock;
using LorraVex.Platform.Devices;

namespace LorraVex.Platform.BLE.Mock
{
    /// <summary>
    /// The connector of the mock scanner's loggers. Each of them is its own link, so there is
    /// nothing to open or close here; a logger that restarts on new firmware drops its link, and
    /// this reports it through DeviceDisconnected as the phone's Bluetooth connector does.
    /// </summary>
    public class MockNativeBleConnector : IConnector
    {
        public event EventHandler DeviceDisconnected;

        public Task<bool> Connect(IDevice device, DeviceConnectionMode connectionMode, CancellationToken token)
            => Task.FromResult(device?.NativeDevice?.Ref is MockNativeBleDevice);

        public Task<bool> Disconnect(IDevice device) => Task.FromResult(true);

        /// <summary>
        /// A mock logger has no Bluetooth device information to read them from; its header holds them.
        /// </summary>
        public string GetPICFirmwareVersion() => null;

        public string GetRadioFirmwareVersion() => null;

        internal void LinkDropped(MockNativeBleDevice logger) => DeviceDisconnected?.Invoke(logger, EventArgs.Empty);
    }
}
