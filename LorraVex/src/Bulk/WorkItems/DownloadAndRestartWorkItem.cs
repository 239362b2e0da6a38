/*
 * Work item that connects to one device by serial number, stops its logging, offloads its memory
 * and then reconfigures it, with optional caller hooks around the stages. RunAsync returns null;
 * the offloaded header and data are stored in Result instead. Cancellation through the supplied
 * token source is checked before and after connecting, and again when an offload fails, each time
 * surfacing as OperationCanceledException. Other failures become the Bulk exceptions. Unless
 * stayConnected is set, the finally block disconnects whatever device was obtained, on success and
 * failure alike.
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
    public class DownloadAndRestartWorkItem : BaseWorkItem
    {
        private readonly string _serialNumber;
        private readonly string _password;
        private readonly bool _stayConnected;
        /// <summary>
        /// Supplied by the caller, so Abort cancels every token drawn from this source, not just
        /// this item's.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger;

        private readonly Func<IWorkItem, Device, Task> _preDownloadBlock;
        /// <summary>
        /// Receives the raw offload result and whether logging was stopped, before the new-logger
        /// override changes the result.
        /// </summary>
        private readonly Func<IWorkItem, Device, bool,bool, Task> _postDownloadBlock;
        /// <summary>
        /// Receives whether configuration ended in CONFIGURE_SUCCESS_WITH_VALIDATION, and runs only
        /// after a successful offload.
        /// </summary>
        private readonly Func<IWorkItem, Device,bool, Task> _postLaunchBlock;
        public DownloadAndRestartWorkItem(string serialNumber, string password, CancellationTokenSource cancellationTokenSource, bool stayConnected = false,
            Func<IWorkItem, Device,Task> preDownloadBlock=null,
            Func<IWorkItem,Device, bool,bool, Task> postDownloadBlock = null,
            Func<IWorkItem, Device,bool, Task> postLaunchBlock = null
            )
        {
            Name = serialNumber;
            _serialNumber = serialNumber;
            _password = password;
            _cancellationTokenSource = cancellationTokenSource;
            _stayConnected = stayConnected;
            _logger = NorsaFen.Current.GetInstance<ILogger>();
            _preDownloadBlock = preDownloadBlock;
            _postDownloadBlock = postDownloadBlock;
            _postLaunchBlock = postLaunchBlock;
        }

        public override async Task<object> RunAsync(object args)
        {
            var requiredDevice = NorsaFen.Current.DeviceManager.FindBySerialNumber(_serialNumber) as Device;
            // Starts as the found device, so an already connected device is reused without calling
            // Connect; the finally block disconnects this variable.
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
                if(!requiredDevice.IsConnected)
                    connectedDevice = (Device)await requiredDevice.Connect(_password, cancellationToken);

                // Past this block connectedDevice is non-null. A null from Connect throws, either
                // as cancellation or as a connection failure marked CancelledDueToLowBattery.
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

                if (cancellationToken.IsCancellationRequested)
                {
                    if (connectedDevice.IsConnected)
                    {
                        await connectedDevice.Disconnect();
                    }
                    cancellationToken.ThrowIfCancellationRequested();
                }

                if (_preDownloadBlock != null)
                    await _preDownloadBlock(this, connectedDevice);

                var isLoggerStopped = false;
                // Logging is stopped before the offload; the flag is only passed on to the
                // post-download hook.
                isLoggerStopped = await StopLogging(connectedDevice);
                bool offloadResult;
                // A soft or hard header flag, or a data flag, selects the forced offload instead
                // of the normal one.
                if (IsHeaderCorrupt(connectedDevice.HeaderState) || IsDataCurrupt(connectedDevice.HeaderState))
                    offloadResult = await connectedDevice.ForceOffloadDeviceMemory(cancellationToken);
                else
                    offloadResult = await connectedDevice.OffloadDeviceMemory(cancellationToken);

                if (_postDownloadBlock != null)
                    await _postDownloadBlock(this, connectedDevice, offloadResult, isLoggerStopped);

                // New loggers are treated as a successful offload regardless of what the call
                // returned.
                if (UtilityMethods.IsNewLogger(connectedDevice))
                    offloadResult = true;
               
                // There are three outcomes. Failure without cancellation throws
                // OffloadFailedException, failure with cancellation throws
                // OperationCanceledException, and success stores the data and configures the
                // device.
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
                    // Configuration runs only after a successful offload; its status is used only
                    // for the flag the post-launch hook receives.
                    var status  = await connectedDevice.ConfigureDevice();
                    
                    
                    if(_postLaunchBlock!=null)
                        await _postLaunchBlock(this, connectedDevice, status.ConfigureState == ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_SUCCESS_WITH_VALIDATION);
                }

                return null;

            }
            catch (Exception ex)
            {
                // Logs with the serial number if a device was obtained, then rethrows to the
                // caller.
                _logger.Error($"Caught Exception in Download and Restart Work Item for {connectedDevice?.SerialNumber??"Serial Number Unknown"} Error "+ex.Message+" "+ex.StackTrace);
                throw ex;
            }
            finally
            {
                // Runs on every exit path; when Connect returned null there is nothing to
                // disconnect.
                if (!_stayConnected)
                {
                    if (connectedDevice != null)
                        await connectedDevice.Disconnect();
                }
                _logger.Information($"Disconnected from device: {_serialNumber}");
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
        /// No parameters are written, so this item's serial number, password and hooks are not kept
        /// in serialized form.
        /// </summary>
        public override Dictionary<string, object> GetSerializedObject()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Base abort first, then the token source is cancelled, so a running RunAsync stops at its
        /// next cancellation check.
        /// </summary>
        public override void Abort()
        {
            base.Abort();
            _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Checks readiness at most twice, waiting 3000 ms after each failed check, so a device
        /// that is never ready returns false after about 6 seconds. Returns true only when the
        /// device was logging and StopLogging reported success; a ready device that is not logging
        /// returns false.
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
