/*
 * Offloads a device's memory as one queue work item, without stopping logging and without
 * configuring the device. RunAsync finds the device, connects if needed and closes the connection
 * if cancellation was requested. It then runs an optional pre-download callback, offloads memory
 * (forced when the header or data is marked corrupt) and reports to an optional post-download
 * callback. The offloaded header and data go to Result. Failures throw, and the finally block
 * disconnects unless stayConnected was set.
 */
using LorraVex.Bulk.Exceptions;
using LorraVex.Devices;
using LorraVex.Devices.States;
using LorraVex.Logs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Bulk.WorkItems
{
    public class DownloadAndContinueWorkItem : BaseWorkItem
    {
        #region Private
        private readonly string _serialNumber;

        private readonly string _password;

        private readonly bool _stayConnected;

        /// <summary>
        /// Supplied by the caller, so Abort here also cancels any other holder of the same source.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;

        private readonly ILogger _logger;

        private readonly Func<IWorkItem, Device, Task> _preDownloadBlock;

        private readonly Func<IWorkItem, Device, bool, bool, Task> _postDownloadBlock;
        #endregion

        #region Methods
        public DownloadAndContinueWorkItem(
            String serialNumber,
            String password,
            CancellationTokenSource cancellationTokenSource,
            bool stayConnected = false,
            Func<IWorkItem, Device, Task> preDownloadBlock = null,
            Func<IWorkItem, Device, bool, bool, Task> postDownloadBlock = null)
        {
            this.Name = serialNumber;
            _serialNumber = serialNumber;
            _password = password;
            _cancellationTokenSource = cancellationTokenSource;
            _stayConnected = stayConnected;
            _logger = NorsaFen.Current.GetInstance<ILogger>("");
            _preDownloadBlock = preDownloadBlock;
            _postDownloadBlock = postDownloadBlock;
        }



        public override async Task<Object> RunAsync(Object args)
        {
            Device device = NorsaFen.Current.DeviceManager.FindBySerialNumber(_serialNumber) as Device;

            try
            {
                var cancellationToken = _cancellationTokenSource.Token;
                cancellationToken.ThrowIfCancellationRequested();

                if (device == null)
                {
                    _logger.Information("Device Advertisement Not Found For Device: " + _serialNumber);
                    throw new DeviceAdvertisementNotFoundException(_serialNumber);
                }

                _logger.Information("Connecting to device: " + _serialNumber);

                // No status callback is passed, so a failed connection is only ever reported as
                // FAILED_TO_CONNECT.
                if (!device.IsConnected)
                    device = await device.Connect(
                        _password,
                        cancellationToken,
                        null) as Device;

                if (device == null)
                {
                    if (cancellationToken.IsCancellationRequested)
                        cancellationToken.ThrowIfCancellationRequested();
                    else
                    {
                        // ProcessWorkItemAsync replaces this status with FAILED once the exception
                        // reaches it.
                        this.CurrentStatus = WorkItemStatus.FAILED_TO_CONNECT;
                        throw new DeviceConnectionFailedException(_serialNumber);
                    }
                }

                // Cancellation that arrives after a successful connect closes the connection
                // before OperationCanceledException is thrown.
                if (cancellationToken.IsCancellationRequested)
                {
                    if (device.IsConnected) await device.Disconnect();
                    cancellationToken.ThrowIfCancellationRequested();
                }

                if (_preDownloadBlock != null) await _preDownloadBlock(this, device);

                // Only download
                // There is a chance that we are only able to download and not read the header info


                bool offloadResult = false;
                if (IsHeaderCorrupt(device.HeaderState) || IsDataCurrupt(device.HeaderState))
                {
                    offloadResult = await device.ForceOffloadDeviceMemory(cancellationToken);
                }
                else
                {
                    offloadResult = await device.OffloadDeviceMemory(cancellationToken);
                }

                // The fourth argument is always false, because this item never stops logging. The
                // callback sees the offload result before the IsNewLogger override below.
                if (_postDownloadBlock != null) await _postDownloadBlock(this, device, offloadResult, false);
                if (Utilities.UtilityMethods.IsNewLogger(device))
                    offloadResult = true;

                // No status is set here before throwing. ProcessWorkItemAsync marks the item
                // FAILED, or CANCELLED for the cancellation branch below.
                if (!offloadResult && !cancellationToken.IsCancellationRequested)
                {
                    _logger.Information("Offload Failed For Device: " + device.SerialNumber);
                    throw new OffloadFailedException(device.SerialNumber);
                }


                if (!offloadResult && cancellationToken.IsCancellationRequested)
                {
                    _logger.Information("Offload Cancelled For Device: " + device.SerialNumber);
                    cancellationToken.ThrowIfCancellationRequested();
                }
                else if (offloadResult)
                {
                    _logger.Information("Offload Completed For Device: " + device.SerialNumber);
                    // Result holds the offloaded header and data, while the return value stays
                    // null, so the queue chains null to the next item.
                    this.Result = device.DeviceMemory.GetHeaderAndDeviceData();
                }

                return null;
            }
            catch (Exception ex)
            {
                _logger.Error("Caught Exception in Download and Continue Work Item for " + (device?.SerialNumber ?? "Serial Number Unknown") + " Error " + ex.Message + " " + ex.StackTrace);
                throw ex;
            }
            finally
            {
                // Runs on every exit path; device is null when lookup or connect failed.
                if (!_stayConnected)
                {
                    if (device != null) await device.Disconnect();

                }
                _logger.Information("Disconnected from device: " + _serialNumber);
            }
        }

        private bool IsHeaderCorrupt(HEADER_STATE headerState)
        {
            return (headerState == HEADER_STATE.HEADER_CORRUPT || headerState == HEADER_STATE.LEFT_FOR_DEAD);
        }

        private bool IsDataCurrupt(HEADER_STATE headerState)
        {
            return (headerState == HEADER_STATE.DATA_CORRUPT);
        }
        public override void TakeDown() { }
        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// base.Abort runs first, then the token source is cancelled.
        /// </summary>
        public override void Abort()
        {
            base.Abort();
            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Checks at most twice, 5 ms apart, whether the device is connected and ready for
        /// configuration and readout. It returns the same way whether or not readiness was seen, so
        /// a caller learns nothing of the outcome.
        /// </summary>
        private async Task WaitTillReadyForDownload(Device device)
        {
            int tries = 0;

            do
            {
                if (device.IsConnected && device.IsLoggerReadyForConfigurationAndReadout())
                    return;

                await Task.Delay(5);

                tries++;
                // Only way this goes out of scope is when we are in an error state
            } while (tries < 2);
        }
        #endregion
    }
}
