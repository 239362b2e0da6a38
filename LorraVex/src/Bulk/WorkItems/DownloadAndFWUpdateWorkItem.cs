/*
 * Takes one logger by serial number through connect, stop logging, memory download and firmware
 * update, for use as an item in the bulk queue. RunAsync drives the whole sequence and raises the
 * item's own exceptions for missing advertisements, failed connections, corrupt data and failed
 * offloads, which the queue logs and hands to failure policies. Optional callbacks run before
 * download, after download and after the firmware update, each given this item and the concrete
 * device. Cancellation comes from a caller-owned token source that Abort cancels.
 */
using LorraVex.Bulk.Exceptions;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.States;
using LorraVex.Logs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Bulk.WorkItems
{
    /// <summary>
    /// Connects, stops logging, downloads memory and then updates firmware, refusing loggers whose
    /// data is marked corrupt.
    /// </summary>
    public class DownloadAndFWUpdateWorkItem : BaseWorkItem
    {
        #region Private
        private readonly string _serialNumber;
        private readonly string _password;
        private readonly bool _stayConnected;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger;
        /// <summary>
        /// Called after connecting and before logging is stopped.
        /// </summary>
        private readonly Func<IWorkItem, Device, Task> _preDownloadBlock;
        /// <summary>
        /// Receives the raw offload result and whether logging was actually stopped.
        /// </summary>
        private readonly Func<IWorkItem, Device, bool, bool, Task> _postDownloadBlock;
        private readonly Func<IWorkItem, Device, bool, Task> _postFWUpdateBlock;
        #endregion

        #region Methods
        public DownloadAndFWUpdateWorkItem(
            String serialNumber,
            String password,
            CancellationTokenSource cancellationTokenSource,
            bool stayConnected = false,
            Func<IWorkItem, Device, Task> preDownloadBlock = null,
            Func<IWorkItem, Device, bool, bool, Task> postDownloadBlock = null,
            Func<IWorkItem, Device, bool, Task> postFWUpdateBlock = null)
        {
            // The serial number doubles as the item name, which the queue uses in its log lines.
            this.Name = serialNumber;
            _serialNumber = serialNumber;
            _password = password;
            // Shared with the caller, so cancelling it elsewhere also stops this item at its next
            // check.
            _cancellationTokenSource = cancellationTokenSource;
            _stayConnected = stayConnected;
            _logger = NorsaFen.Current.GetInstance<ILogger>("");
            _preDownloadBlock = preDownloadBlock;
            _postDownloadBlock = postDownloadBlock;
            _postFWUpdateBlock = postFWUpdateBlock;
        }

#pragma warning disable 0419

        public override async Task<Object> RunAsync(Object args)
        {
            CancellationToken cancellationToken = _cancellationTokenSource.Token;
            // Checked before the device lookup, so an already cancelled item never touches the
            // device manager.
            cancellationToken.ThrowIfCancellationRequested();

            IDevice requiredDevice = NorsaFen.Current.DeviceManager.FindBySerialNumber(_serialNumber);
            if (requiredDevice == null)
            {
                _logger.Information("Device Advertisement Not Found For Device: " + _serialNumber);
                // Set before throwing; the queue then also stores the exception on the item and
                // marks it failed.
                this.CurrentStatus = WorkItemStatus.FAILED;
                throw new DeviceAdvertisementNotFoundException(_serialNumber);
            }

            _logger.Information("Connecting to device: " + _serialNumber);
            // Uses the IDevice returned by Connect; null means the connection failed.
            if (!requiredDevice.IsConnected)
                requiredDevice = await requiredDevice.Connect(
                    _password,
                    cancellationToken,
                    DeviceStatusChangedHandlerBlock);

            // This branch overwrites any INVALID_VERIFICATION_KEY_ERROR the status handler set
            // during Connect with FAILED_TO_CONNECT.
            if (requiredDevice == null)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }
                else
                {
                    this.CurrentStatus = WorkItemStatus.FAILED_TO_CONNECT;
                    throw new DeviceConnectionFailedException(_serialNumber);
                }
            }

            // The concrete type gives access to HeaderState, offload and firmware members that the
            // rest of the run needs.
            Device device = requiredDevice as Device;
            // A cancellation raised during connect still releases the link before throwing.
            if (cancellationToken.IsCancellationRequested)
            {
                if (device.IsConnected)
                {
                    await device.Disconnect();
                }
                cancellationToken.ThrowIfCancellationRequested();
            }

            // Corrupt data stops the job before any download, unlike the other download items that
            // force an offload.
            if (IsDataCurrupt(device.HeaderState)) throw new DataCorruptException(device.SerialNumber);

            if (_preDownloadBlock != null) await _preDownloadBlock(this, requiredDevice as Device);

            bool isLoggerStopped = false;

            //Stop Logging
            isLoggerStopped = await StopLogging(device);

            // Only HEADER_CORRUPT and LEFT_FOR_DEAD take the forced path here; DATA_CORRUPT has
            // already thrown above.
            bool offloadResult = false;

            //Here do a force offload
            if (IsHeaderCorrupt(device.HeaderState))
                offloadResult = await device.ForceOffloadDeviceMemory(cancellationToken);
            else
                offloadResult =  await device.OffloadDeviceMemory(cancellationToken);

            if (_postDownloadBlock != null) await _postDownloadBlock(this, requiredDevice as Device, offloadResult, isLoggerStopped);
            // A new logger counts as offloaded, but only after the post-download callback has seen
            // the real result.
            if (Utilities.UtilityMethods.IsNewLogger(device)) offloadResult = true;


            // Example: offload false and no cancellation gives OffloadFailedException; offload
            // false after cancellation gives OperationCanceledException, which the queue logs as a
            // cancellation instead of running failure policies.
            if (!offloadResult && !cancellationToken.IsCancellationRequested)
            {
                _logger.Information("Offload Failed For Device: " + device.SerialNumber);
                this.CurrentStatus = WorkItemStatus.FAILED;
                throw new OffloadFailedException(device.SerialNumber);
            }

            if (!offloadResult && cancellationToken.IsCancellationRequested)
            {
                _logger.Information("Offload Cancelled For Device: " + device.SerialNumber);
                this.CurrentStatus = WorkItemStatus.FAILED;
                cancellationToken.ThrowIfCancellationRequested();
            }
            else if(offloadResult)
            {
                _logger.Information("Offload Completed For Device: " + device.SerialNumber);
                // The downloaded header and data are kept on the item before the firmware update
                // begins.
                this.Result = device.DeviceMemory.GetHeaderAndDeviceData();


                // Passes CancellationToken.None so Abort cannot interrupt a firmware update once
                // started; the callback is always told true.
                await device.UpdateFirmware(device.ModelNumber, CancellationToken.None);
                if (_postFWUpdateBlock != null) await _postFWUpdateBlock(this, requiredDevice as Device, true);
            }

            // Without a finally block, an exception anywhere above skips this disconnect and the
            // device stays connected.
            if (!_stayConnected)
            {
                await device.Disconnect();
            }
            _logger.Information("Disconnected from device: " + _serialNumber);
            // Null is returned even on success, so a following queue item that requires the
            // previous result is marked failed without running.
            return null;
        }

        /// <summary>
        /// Because of the connect failure branch above, the recorded status survives only when
        /// Connect still returns a device.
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
            return headerState == HEADER_STATE.HEADER_CORRUPT || headerState == HEADER_STATE.LEFT_FOR_DEAD;
        }

        private bool IsDataCurrupt(HEADER_STATE headerState)
        {
            return headerState == HEADER_STATE.DATA_CORRUPT;
        }
#pragma warning restore 0419
        /// <summary>
        /// Nothing to release; the queue calls this after every item whatever the outcome.
        /// </summary>
        public override void TakeDown() { }
        /// <summary>
        /// Nothing from this item is serialized.
        /// </summary>
        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>();
        }
        public override void Abort()
        {
            base.Abort();
            // Other items created with the same token source are cancelled as well; a firmware
            // update already running is not affected.
            _cancellationTokenSource.Cancel();
        }
        /// <summary>
        /// Up to two readiness checks 3 seconds apart; returns false when the logger is not logging
        /// or never becomes ready.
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

                // The delay also follows the second failed check, so a logger that never becomes
                // ready costs about 6 seconds before false is returned.
                await Task.Delay(3000);

                tries++;
                // Only way this goes out of scope is when we are in an error state
            } while (tries < 2);

            return false;
        }
        #endregion
    }
}
