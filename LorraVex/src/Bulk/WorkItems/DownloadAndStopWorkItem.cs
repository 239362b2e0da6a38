/*
 * Work item that connects to one device by serial number, stops its logging and offloads its
 * memory, leaving it stopped rather than reconfiguring it. Optional hooks run before stopping,
 * right after stopping and after the offload. RunAsync always returns null and places the
 * offloaded header and data in Result. Cancellation from the supplied token source surfaces as
 * OperationCanceledException, other failures as the Bulk exceptions. The finally block disconnects
 * unless stayConnected is set.
 */
using LorraVex.Bulk.Exceptions;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.States;
using LorraVex.Logs;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Bulk.WorkItems
{
    public class DownloadAndStopWorkItem :BaseWorkItem
    {
        private readonly string _serialNumber;
        private readonly string _password;
        private readonly bool _stayConnected;
        /// <summary>
        /// Provided by the caller; Abort cancels it, which reaches every token taken from the same
        /// source.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger;

        private readonly Func<IWorkItem,Device,Task> _preDownloadBlock;
        private readonly Func<IWorkItem, Device, bool, bool, Task> _postDownloadBlock;
        /// <summary>
        /// Runs after the stop attempt and before the offload, without being told whether the stop
        /// succeeded.
        /// </summary>
        private readonly Func<IWorkItem, Device, Task> _postStopBlock;

        public DownloadAndStopWorkItem(string serialNumber, 
            string password, 
            CancellationTokenSource cancellationTokenSource, 
            bool stayConnected = false, 
            Func<IWorkItem, Device,Task> preDownloadBlock = null, 
            Func<IWorkItem, Device, bool,bool, Task> postDownloadBlock = null, 
            Func<IWorkItem, Device, Task> postStopBlock=null)
        {
            Name = serialNumber;
            _serialNumber = serialNumber;
            _password = password;
            _cancellationTokenSource = cancellationTokenSource;
            _stayConnected = stayConnected;
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _preDownloadBlock = preDownloadBlock;
            _postDownloadBlock = postDownloadBlock;
            _postStopBlock = postStopBlock;
        }

        public override async Task<object> RunAsync(object args)
        {
            var requiredDevice = NorsaFen.Current.DeviceManager.FindBySerialNumber(_serialNumber) as Device;
            // Reuses an already connected device. Only a device that is not connected goes through
            // Connect, whose result replaces this value.
            Device connectedDevice = requiredDevice;
            try
            {
                var cancellationToken = _cancellationTokenSource.Token;
                cancellationToken.ThrowIfCancellationRequested();

                if (requiredDevice == null)
                {
                    _logger.Information($"Device Advertisement Not Found For Device: {_serialNumber}");
                    throw new DeviceAdvertisementNotFoundException(_serialNumber);
                }
                _logger.Information($"Connecting to device: {_serialNumber}");
                if (!requiredDevice.IsConnected)
                    connectedDevice =(Device) await requiredDevice.Connect(_password, cancellationToken);
               
                // A null connection never continues. If cancellation was requested it throws that;
                // otherwise the item is marked CancelledDueToLowBattery and
                // DeviceConnectionFailedException is thrown.
                if (connectedDevice == null)
                {
                    if (cancellationToken.IsCancellationRequested)
                        cancellationToken.ThrowIfCancellationRequested();
                    else
                    {
                        CurrentStatus = WorkItemStatus.CancelledDueToLowBattery;
                        throw new DeviceConnectionFailedException(_serialNumber);
                    }
                }

                // If cancellation arrived while connecting, disconnect first, then throw.
                if (cancellationToken.IsCancellationRequested)
                {
                    if (connectedDevice.IsConnected)
                    {
                        await connectedDevice.Disconnect();
                    }
                    cancellationToken.ThrowIfCancellationRequested();
                }

                if (_preDownloadBlock != null)
                    await _preDownloadBlock(this,connectedDevice);

                var isLoggerStopped=false;
                // True only if the device was logging and accepted the stop.
                isLoggerStopped = await StopLogging(connectedDevice);
                if (_postStopBlock != null)
                    await _postStopBlock(this,connectedDevice);
                bool offloadResult;
                // Header flags or a data flag select the forced offload; any other state uses the
                // normal one.
                if (IsHeaderCorrupt(connectedDevice.HeaderState) || IsDataCurrupt(connectedDevice.HeaderState))
                    offloadResult = await connectedDevice.ForceOffloadDeviceMemory(cancellationToken);
                else
                    offloadResult = await connectedDevice.OffloadDeviceMemory(cancellationToken);

                // The hook sees the offload result before the new-logger override below.
                if (_postDownloadBlock != null)
                    await _postDownloadBlock(this, connectedDevice, offloadResult,isLoggerStopped);
               
                // New loggers count as successful offloads whatever the call returned.
                if (UtilityMethods.IsNewLogger(connectedDevice))
                    offloadResult = true;
                // Failure without cancellation throws OffloadFailedException, and failure with
                // cancellation throws OperationCanceledException; otherwise Result takes the
                // header and data.
                if (!offloadResult && !cancellationToken.IsCancellationRequested)
                {
                    _logger.Information($"Offload Failed For Device: {connectedDevice.SerialNumber}");
                    throw new OffloadFailedException(connectedDevice.SerialNumber);
                }
                else if (!offloadResult && cancellationToken.IsCancellationRequested)
                {
                    _logger.Information($"Offload Cancelled For Device: {connectedDevice.SerialNumber}");
                    cancellationToken.ThrowIfCancellationRequested();
                }
                else if (offloadResult)
                {
                    _logger.Information($"Offload Completed For Device: {connectedDevice.SerialNumber}");
                    Result = connectedDevice.DeviceMemory.GetHeaderAndDeviceData();
                }
                // Logged before the finally block, which is where any disconnect happens.
                _logger.Information($"Disconnected from device: {connectedDevice.SerialNumber}");

                return null;

            }
            catch (Exception ex)
            {
                // Logs with the configured serial number, then rethrows to the caller.
                _logger.Error($"Caught Exception in Download and stop Work Item for {_serialNumber ?? "Serial Number Unknown"} Error " + ex.Message + " " + ex.StackTrace);
                throw ex;
            }
            finally
            {
                // Runs on every exit path; stayConnected leaves the link open for later work.
                if (!_stayConnected)
                {
                    if (connectedDevice != null)
                        await connectedDevice.Disconnect();
                }
            }
        }

        private bool IsHeaderCorrupt(HEADER_STATE headerState)
        {
            return headerState == HEADER_STATE.SOFT_HEADER_FLAG ||
                headerState == HEADER_STATE.HARD_HEADER_FLAG;
        }

        private bool IsDataCurrupt(HEADER_STATE headerState)
        {
            return headerState == HEADER_STATE.DATA_FLAG;
        }

        public override void TakeDown()
        {
            
        }


        /// <summary>
        /// Returns an empty dictionary, so none of this item's parameters are serialized.
        /// </summary>
        public override Dictionary<string, object> GetSerializedObject()
        {
            return  new Dictionary<string, object>();
        }

        /// <summary>
        /// Base abort first, then the token source is cancelled so RunAsync stops at its next
        /// check.
        /// </summary>
        public override void Abort()
        {
            base.Abort();
            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Makes up to two readiness checks with a 3000 ms wait after each miss, about 6 seconds
        /// before giving up with false. A ready device that is not logging also yields false.
        /// </summary>
        private async Task<bool> StopLogging(Device device)
        {
            // number of times to retry.
            var tries = 0;

            do
            {
                if (device.IsConnected && device.IsLoggerReadyForConfigurationAndReadout())
                {
                    if (device.IsLogging)
                        return await device.StopLogging();

                    return false;
                }
                await Task.Delay(3000);
                tries++;
            } while (tries < 2);
            return false;
        }

      
    }
}
