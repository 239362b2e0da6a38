using System;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Logs;
using LorraVex.Platform.Devices;

namespace LorraVex.Firmware.Operations
{
    /// <summary>
    /// Secure Radio Firmware update operation helper
    /// </summary>
    public class SecureRadioUpdateOperation : Operation
    {
        #region Privates

        private static readonly int SECURE_RADIO_WRITE_CHUNK_SIZE = 4096;
        private static SecureRadioUpdateOperation instance = null;
        private readonly ILogger _logger;
        private readonly IScanner _nativeBLEImplementation;
        private readonly IConnector _nativeConnector;
        private readonly IDeviceManager _deviceManager;
        private TaskCompletionSource<bool> _deviceDisconnection;
        private TaskCompletionSource<IDevice> _scanForDevice;
        private System.Threading.Timer timerForDisconnection;
        #endregion

        #region Constructor
        public SecureRadioUpdateOperation()
        {
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _nativeBLEImplementation = NorsaFen.Current.GetInstance<IScanner>();
            _nativeConnector = NorsaFen.Current.GetInstance<IConnector>();
            _deviceManager = NorsaFen.Current.GetInstance<IDeviceManager>();
        }
        #endregion

        #region singleton implementation
        public static SecureRadioUpdateOperation Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SecureRadioUpdateOperation();
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Prepares the logger restart.
        /// </summary>
    private void PrepareForLoggerRestart()
    {
            // Subscribes and creates a new disconnection source before the logger restarts, so the
            // reset's disconnect event completes it. Each call replaces any previous source.
            _deviceManager.DFUModeDeviceFound += DFUModeDeviceFound;

            NorsaFen.Current.IsRebooting = true;
            _nativeConnector.DeviceDisconnected += LoggerDisconncted;
            _deviceDisconnection = new TaskCompletionSource<bool>();
        }


        /// <summary>
        /// Cleanup the resources
        /// </summary>
        /// <param name="device"></param>
        private void CleanUp(IDevice device)
    {
            (device as Device).SetRecoveryMode(false);
            (device as Device).Disconnect("").Wait();
            // Clears the reboot flag and removes both handlers. Removing handlers that were not
            // added has no effect, so this can run on any exit path.
            NorsaFen.Current.IsRebooting = false;
            _nativeConnector.DeviceDisconnected -= LoggerDisconncted;
            _deviceManager.DFUModeDeviceFound -= DFUModeDeviceFound;
        }



        /// <summary>
        /// Reconnect to the device after the Secured firmaware is updated and logger is reset
        /// </summary>
        /// <returns>The to device.</returns>
        /// <param name="device">Device.</param>
        private async Task<IDevice> ReconnectToDevice(IDevice device, CancellationToken token)
    {

            //Wait for device to shut down first
            var disconnection = _deviceDisconnection;
            using (token.Register(() => disconnection.TrySetCanceled()))
                await disconnection.Task;

            //Wait for some time before trying for reconnection because device will continue to be in Secured Radio DFU mode for some time
            await Task.Delay(TimeSpan.FromSeconds(3), token);

            // This is created after the delay and before scanning, so a DFU-mode device reported
            // during the scan completes the wait below.
            _scanForDevice = new TaskCompletionSource<IDevice>();
            _deviceManager.StartScanning(new string[] { device.DeviceAddress });

            //Wait for device to be available
            var scan = _scanForDevice;
            try
            {
                using (token.Register(() => scan.TrySetCanceled()))
                    device = await scan.Task;
            }
            finally
            {
                _deviceManager.StopScanning();
            }

            // A null scan result returns null without attempting a connection.
            if (device != null)
            {
                device = await (device as Device).Connect("", token);
                return device;
            }
            else
                return null;
        }




        /// <summary>
        /// Signal has been recieved from secure Radio service for dfu mode device detected
        /// </summary>
        private void DFUModeDeviceFound(object sender, IDevice device)
        {
            // TrySetResult ignores later sightings once this wait has a result.
            _scanForDevice.TrySetResult(device);
        }


        /// <summary>
        /// Signal has been recieved from bluetooth service for device disconnetion 
        /// </summary>
        private void LoggerDisconncted(object sender, EventArgs e)
        {
            // TrySetResult lets repeated disconnect events arrive without throwing.
            _deviceDisconnection.TrySetResult(true);
        }
    }
}
