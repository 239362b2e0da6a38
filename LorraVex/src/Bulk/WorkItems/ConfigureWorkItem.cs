/*
 * Configures one device as a queue work item. It finds the device by serial number, connects with
 * the password if the device is not already connected, writes every dictionary property and runs
 * the device configuration. An optional callback then learns whether configuration completed after
 * launch. The device is disconnected unless stayConnected was set. Abort cancels the token source
 * that the constructor creates, and the run checks that token between steps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Bulk.Exceptions;
using LorraVex.Devices;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Bulk.WorkItems
{
    public class ConfigureWorkItem : BaseWorkItem
    {

        #region Private
        private readonly string _serialNumber;
        private readonly string _password;
        private readonly bool _stayConnected;
        private readonly Dictionary<string, PropertyValue> _properties;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger;
        private readonly Func<IWorkItem, Device, bool, Task> _postLaunchBlock;
        #endregion

        #region Methods

        public ConfigureWorkItem(
            String serialNumber,
            String password,
            Dictionary<string, PropertyValue> properties,
            bool stayConnected = false,
            Func<IWorkItem, Device, bool, Task> postLaunchBlock = null)
        {
            _serialNumber = serialNumber;
            _password = password;
            _properties = properties;
            _cancellationTokenSource = new CancellationTokenSource();
            _stayConnected = stayConnected;
            _logger = NorsaFen.Current.GetInstance<ILogger>("");
            _postLaunchBlock = postLaunchBlock;
        }

        public override async Task<Object> RunAsync(Object args)
        {
            // The token belongs to this item alone, so only this item's Abort cancels it.
            CancellationToken cancellationToken = _cancellationTokenSource.Token;
            cancellationToken.ThrowIfCancellationRequested();

            IDevice requiredDevice = NorsaFen.Current.DeviceManager.FindBySerialNumber(_serialNumber);
            if (requiredDevice == null)
            {
                _logger.Information("Device Advertisement Not Found For Device: " + _serialNumber);
                throw new DeviceAdvertisementNotFoundException(_serialNumber);
            }

            _logger.Information("Connecting to device: " + _serialNumber);
            Device device = requiredDevice as Device;

            // Connect's return value is ignored, and success is judged from IsConnected
            // afterwards.
            if (!device.IsConnected)
                await device.Connect(
                        _password,
                        cancellationToken,
                        null);

            if (!device.IsConnected && !cancellationToken.IsCancellationRequested)
                throw new DeviceConnectionFailedException(device.SerialNumber);

            // Cancellation during connect can still leave a live connection, so the connection is
            // closed before OperationCanceledException is thrown.
            if (cancellationToken.IsCancellationRequested)
            {
                await device.Disconnect();
                cancellationToken.ThrowIfCancellationRequested();
            }

            foreach (var property in _properties)
            {
                device.SetProperty(property.Key, property.Value);
            }

            var configurationStatus = await device.ConfigureDevice(null);

            // Runs before the failure checks below, so the callback is called even when
            // configuration did not succeed.
            if (_postLaunchBlock != null)
                await _postLaunchBlock(this, device, configurationStatus.ConfigureState == ConfigurationProgressStatus.CONFIGURE_STATUS.COMPLETED_AFTER_LAUNCHED);
            // Disconnect comes before the success check, so a failed configuration still leaves
            // the device disconnected. Disconnect's return value is stored in Result.
            if (!_stayConnected) Result = await device.Disconnect();

            // An unsuccessful configuration throws with the device's message. If cancellation was
            // requested, OperationCanceledException is thrown instead, and the queue records that
            // as CANCELLED.
            if (configurationStatus.ProgressState != ConfigurationProgressStatus.PROGRESS_STATE.SUCCESS && !cancellationToken.IsCancellationRequested)
                throw new DeviceConfigurationFailedException(configurationStatus.ExceptionMessage);

            if (configurationStatus.ProgressState != ConfigurationProgressStatus.PROGRESS_STATE.SUCCESS && cancellationToken.IsCancellationRequested)
                cancellationToken.ThrowIfCancellationRequested();

            _logger.Information("Disconnected from device: " + _serialNumber);
            // Returns null, so the queue passes null to the next item in the chain.
            return null;
        }

        public override void TakeDown() { }
        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>();
        }

        public override void Abort()
        {
            _cancellationTokenSource.Cancel();
        }
        #endregion
    }
}
