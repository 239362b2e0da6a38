/*
 * Reboots a connected device into its boot loader and returns a new connection to it.
 * BootloadDevice hooks the disconnect and DFU-mode-found events, sends the boot-load command,
 * waits for the device to drop, then scans until the device manager reports the device in DFU
 * mode, and connects to it. Two TaskCompletionSource fields turn those events into awaitable
 * tasks; they live on the single shared instance, and each call replaces them.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Logs;
using LorraVex.Platform.Devices;

namespace LorraVex.Firmware.Operations
{
    public class BootloadOperation : Operation
    {
        /// <summary>
        /// Created on first access to Instance and reused after that.
        /// </summary>
        private static BootloadOperation instance;
        private readonly ILogger _logger;
        private readonly IScanner _nativeBLEImplementation;
        private readonly IDeviceManager _deviceManager;
        private readonly IConnector _nativeConnector;
        /// <summary>
        /// Completed by NordicDeviceFound with the first device reported; replaced before each
        /// scan.
        /// </summary>
        private TaskCompletionSource<IDevice> _scanForDevice;
        /// <summary>
        /// Completed by LoggerDisconncted; replaced at the start of every BootloadDevice call.
        /// </summary>
        private TaskCompletionSource<bool> _deviceDisconnection;

        private BootloadOperation()
        {
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _nativeBLEImplementation = NorsaFen.Current.GetInstance<IScanner>();
            _nativeConnector = NorsaFen.Current.GetInstance<IConnector>();
            _deviceManager = NorsaFen.Current.DeviceManager;
        }

        public static BootloadOperation Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BootloadOperation();
                }

                return instance;
            }
        }

      
        public async Task<IDevice> BootloadDevice(IDevice device, DeviceConnectionMode connectionMode, bool isBootRadio, CancellationToken token)
        {
            _deviceManager.DFUModeDeviceFound += NordicDeviceFound;
            NorsaFen.Current.IsRebooting = true;
            _nativeConnector.DeviceDisconnected += LoggerDisconncted;
            // Created before the command is sent, so a disconnect that arrives while
            // ExecuteCommand is still running is recorded and not missed.
            _deviceDisconnection = new TaskCompletionSource<bool>();
            try
            {
                var command = new CommandBOOTLOAD(_logger, isBootRadio);
                var result = await ((Device)device).ExecuteCommand(command, token);  //Wait for device to be disconnected. It must rebooted to communicate with boot loader
                // A logger that refused the command stays connected, so no disconnect would come.
                if (result.CommandStatus != STATUS_CODES.SUCCESS && ((Device)device).IsConnected && !_deviceDisconnection.Task.IsCompleted)
                    return null;
                // Cancelling the token cancels this wait, so the await throws; the finally block
                // below still unhooks both handlers.
                using (token.Register(() => _deviceDisconnection.TrySetCanceled()))
                    await _deviceDisconnection.Task;

                //Wait for the boot loader
                _scanForDevice = new TaskCompletionSource<IDevice>();
                // Scans with the device's own address, since the same device should reappear once
                // it is in DFU mode.
                _deviceManager.StartScanning(new[] { device.DeviceAddress });
                try
                {
                    using (token.Register(() => _scanForDevice.TrySetCanceled()))
                        device = await _scanForDevice.Task;
                }
                finally
                {
                    // Scanning stops whether the device was found or the wait was cancelled.
                    _deviceManager.StopScanning();
                }
                if (device != null)
                {
                    // The reported device is a new object; the connection is opened on it, not on
                    // the original argument.
                    device = await device.Connect(connectionMode, token);
                }
                return device;
            }
            finally
            {
                // Runs on success, failure and cancellation alike.
                NorsaFen.Current.IsRebooting = false;
                _nativeConnector.DeviceDisconnected -= LoggerDisconncted;
                _deviceManager.DFUModeDeviceFound -= NordicDeviceFound;
            }
        }

        private void LoggerDisconncted(object sender, EventArgs e)
        {
            // TrySetResult lets repeated disconnect events pass without throwing.
            _deviceDisconnection.TrySetResult(true);
        }

        private void NordicDeviceFound(object sender, IDevice device)
        {
            // Only the first report completes the task; later reports are ignored.
            _scanForDevice.TrySetResult(device);
        }

    }
}
