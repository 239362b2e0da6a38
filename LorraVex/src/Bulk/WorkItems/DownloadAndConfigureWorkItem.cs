/*
 * Offloads a device's memory and then configures the device, as one queue work item. RunAsync
 * finds and connects to the device, runs an optional pre-download callback and tries to stop
 * logging. It then offloads memory, using a forced offload when the header or data is marked
 * corrupt, and reports to an optional post-download callback. Next it stores the offloaded header
 * and data in Result, applies the properties and configures the device. Failures mark the item and
 * throw, and the finally block disconnects unless stayConnected was set.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Bulk.Exceptions;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Logs;

namespace LorraVex.Bulk.WorkItems
{
    public class DownloadAndConfigureWorkItem : BaseWorkItem
    {
        #region Private
        private readonly String _serialNumber;
        private readonly String _password;
        private readonly bool _stayConnected;
        private readonly Dictionary<string, PropertyValue> _properties;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger;
        private readonly Func<IWorkItem, Device, Task> _preDownloadBlock;
        private readonly Func<IWorkItem, Device, bool, bool, Task> _postDownloadBlock;
        private readonly Func<IWorkItem, Device, bool, Task> _postLaunchBlock;
        #endregion

        #region Methods

        public DownloadAndConfigureWorkItem(
            String serialNumber,
            String password,
            Dictionary<string, PropertyValue> properties,
            CancellationTokenSource cancellationTokenSource,
            bool stayConnected = false,
            Func<IWorkItem, Device, Task> preDownloadBlock = null,
            Func<IWorkItem, Device, bool, bool, Task> postDownloadBlock = null,
            Func<IWorkItem, Device, bool, Task> postLaunchBlock = null)
        {
            this.Name = serialNumber;
            _serialNumber = serialNumber;
            _password = password;
            // Supplied by the caller rather than created here. Cancelling it elsewhere, or
            // aborting another item that holds the same source, also cancels this item.
            _cancellationTokenSource = cancellationTokenSource;
            _stayConnected = stayConnected;
            _properties = properties;
            _logger = NorsaFen.Current.GetInstance<ILogger>("");
            _preDownloadBlock = preDownloadBlock;
            _postDownloadBlock = postDownloadBlock;
            _postLaunchBlock = postLaunchBlock;
        }

#pragma warning disable 0419

        public override async Task<Object> RunAsync(Object args)
        {
            // Looked up before the try so the catch and finally blocks can use it. It is null when
            // no advertisement matches the serial number or the match is not a Device.
            Device device = NorsaFen.Current.DeviceManager.FindBySerialNumber(_serialNumber) as Device;
            try
            {
                var cancellationToken = _cancellationTokenSource.Token;
                cancellationToken.ThrowIfCancellationRequested();

                if (device == null)
                {
                    _logger.Information("Device Advertisement Not Found For Device: " + _serialNumber);
                    this.CurrentStatus = WorkItemStatus.FAILED;
                    throw new DeviceAdvertisementNotFoundException(_serialNumber);
                }

                _logger.Information("Connecting to device: " + _serialNumber);


                // A null return is treated as a failed connection. While connecting,
                // DeviceStatusChangedHandlerBlock may mark this item
                // INVALID_VERIFICATION_KEY_ERROR.
                if (!device.IsConnected)
                    device = await device.Connect(
                        _password,
                        cancellationToken,
                        DeviceStatusChangedHandlerBlock) as Device;

                if (device == null)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                    else
                    {
                        // Keeps the verification-key status set by the handler and uses
                        // FAILED_TO_CONNECT otherwise. ProcessWorkItemAsync overwrites either one
                        // with FAILED once the exception reaches it.
                        if (this.CurrentStatus != WorkItemStatus.INVALID_VERIFICATION_KEY_ERROR)
                            this.CurrentStatus = WorkItemStatus.FAILED_TO_CONNECT;
                        throw new DeviceConnectionFailedException(_serialNumber);
                    }
                }

                if (cancellationToken.IsCancellationRequested)
                {
                    if (device.IsConnected) await device.Disconnect();
                    cancellationToken.ThrowIfCancellationRequested();
                }

                if (_preDownloadBlock != null) await _preDownloadBlock(this, device);

                // StopLogging sets this to false when the device was not logging, never became
                // ready, or stopping failed. The value only goes to the post-download callback.
                bool isLoggerStopped = false;

                //Stop Logging
                isLoggerStopped = await StopLogging(device);

                // A header state of HEADER_CORRUPT, LEFT_FOR_DEAD or DATA_CORRUPT selects a forced
                // offload; any other state uses the normal offload.
                var offloadResult = false;

                //Here do a force offload
                if (IsHeaderCorrupt(device.HeaderState) || IsDataCurrupt(device.HeaderState))
                    offloadResult = await device.ForceOffloadDeviceMemory(cancellationToken);
                else
                    offloadResult = await device.OffloadDeviceMemory(cancellationToken);

                // The callback sees the offload result before the override below. For a device
                // that IsNewLogger accepts, the callback can get false while the item carries on
                // as if the offload had succeeded.
                if (_postDownloadBlock != null) await _postDownloadBlock(this, device, offloadResult, isLoggerStopped);
                if (Utilities.UtilityMethods.IsNewLogger(device))
                    offloadResult = true;


                // Failed and not cancelled: the item is marked FAILED and OffloadFailedException
                // is thrown.
                if (!offloadResult && !cancellationToken.IsCancellationRequested)
                {
                    _logger.Information("Offload Failed For Device: " + device.SerialNumber);
                    this.CurrentStatus = WorkItemStatus.FAILED;
                    throw new OffloadFailedException(device.SerialNumber);
                }
                // Failed and cancelled: the item is marked FAILED and OperationCanceledException
                // is thrown, which ProcessWorkItemAsync then turns into CANCELLED.
                if (!offloadResult && cancellationToken.IsCancellationRequested)
                {
                    _logger.Information("Offload Cancelled For Device: " + device.SerialNumber);
                    this.CurrentStatus = WorkItemStatus.FAILED;
                    cancellationToken.ThrowIfCancellationRequested();
                }
                else if (offloadResult)
                {
                    _logger.Information("Offload Completed For Device: " + device.SerialNumber);
                    // Result holds the offloaded header and data; RunAsync itself still returns
                    // null.
                    this.Result = device.DeviceMemory.GetHeaderAndDeviceData();

                    //Property Values are passed lets configure the device
                    if (_properties != null && _properties.Count > 0)
                    {

                        foreach (var property in _properties)
                        {
                            device.SetProperty(property.Key, property.Value);
                        }
                    }

                    // Only ConfigureState is read, to tell the post-launch callback whether
                    // configuration completed after launch. The item finishes normally whatever
                    // ProgressState says.
                    var status = await device.ConfigureDevice(null);

                    if (_postLaunchBlock != null)
                        await _postLaunchBlock(this, device, status.ConfigureState == ConfigurationProgressStatus.CONFIGURE_STATUS.COMPLETED_AFTER_LAUNCHED);
                }
                return null;
            }
            catch (Exception ex)
            {
                _logger.Error("Caught Exception in Download and Configure Work Item for " + (device?.SerialNumber ?? "Serial Number Unknown") + " Error " + ex.Message + " " + ex.StackTrace);
                throw ex;
            }
            finally
            {
                // Runs on success, failure and cancellation alike. The device is null when lookup
                // or connect failed, so there is then nothing to disconnect.
                if (!_stayConnected)
                {
                    if (device != null) await device.Disconnect();
                }
                _logger.Information("Disconnected from device: " + _serialNumber);
            }
        }

        /// <summary>
        /// Passed to Connect as the status callback. Only INVALID_VERIFICATION_KEY_ERROR changes
        /// anything; every other status is ignored.
        /// </summary>
        private Task DeviceStatusChangedHandlerBlock(ILorraVexMessage deviceStatusChangedMessage)
        {
            switch (deviceStatusChangedMessage.Status)
            {
                case STATUS_CODES.INVALID_VERIFICATION_KEY_ERROR:
                    this.CurrentStatus = WorkItemStatus.INVALID_VERIFICATION_KEY_ERROR;
                    break;
            }

            return Task.CompletedTask;
        }

        private bool IsHeaderCorrupt(HEADER_STATE headerState)
        {
            return (headerState == HEADER_STATE.HEADER_CORRUPT || headerState == HEADER_STATE.LEFT_FOR_DEAD);
        }

        private bool IsDataCurrupt(HEADER_STATE headerState)
        {
            return (headerState == HEADER_STATE.DATA_CORRUPT);
        }
#pragma warning restore 0419
        public override void TakeDown() { }
        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>();
        }
        public override void Abort()
        {
            base.Abort();
            _cancellationTokenSource.Cancel();
        }
        /// <summary>
        /// Checks at most twice, waiting 3000 ms after each failed check, whether the device is
        /// connected and ready for configuration and readout. Once ready, it returns StopLogging's
        /// result if the device is logging, or false if it was not. If neither check finds the
        /// device ready, it returns false after about 6 seconds.
        /// </summary>
        private async Task<bool> StopLogging(Device device)
        {
            int tries = 0;

            do
            {
                if (device.IsConnected && device.IsLoggerReadyForConfigurationAndReadout())
                {
                    if (device.IsLogging)
                        return await device.StopLogging();
                    else
                        return false;
                }

                await Task.Delay(3000);

                tries++;
                // Only way this goes out of scope is when we are in an error state
            } while (tries < 2);

            return false;
        }
        #endregion
    }
}
