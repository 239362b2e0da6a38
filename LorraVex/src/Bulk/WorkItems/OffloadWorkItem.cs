/*
 * Work item that connects to a device by serial number and offloads its memory, refusing devices
 * whose header flags corrupt data. Unlike the download items, it always calls Connect and creates
 * its own cancellation token source. It can be rebuilt from what GetSerializedObject produces,
 * whose Parameters entry holds the same three keys the dictionary constructor reads. The offloaded
 * header and data go to Result while RunAsync returns null.
 */
using LorraVex.Bulk.Exceptions;
using LorraVex.Logs;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Bulk.WorkItems
{
    public class OffloadWorkItem : BaseWorkItem
    {

        private readonly string _serialNumber;
        private readonly string _password;
        private readonly bool _stayConnected;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger;
        /// <summary>
        /// Expects the inner Parameters dictionary, not the outer one. A missing key throws
        /// KeyNotFoundException, and StayConnected may be any value Convert.ToBoolean accepts, such
        /// as a bool or the string "True".
        /// </summary>
        public OffloadWorkItem(Dictionary<string, object> info)
            : this(info["SerialNumber"] as string,
                   info["Password"] as string,
                   Convert.ToBoolean(info["StayConnected"]))
        {

        }

        public OffloadWorkItem(string serialNumber, string password, bool stayConnected = false)
        {
            Name = serialNumber;
            _serialNumber = serialNumber;
            _password = password;
            // Each item owns a fresh source, so Abort cancels only this item.
            _cancellationTokenSource = new CancellationTokenSource();
            _stayConnected = stayConnected;
            _logger = NorsaFen.Current.GetInstance<ILogger>();
        }

        public override async Task<object> RunAsync(object args)
        {
            var cancellationToken = _cancellationTokenSource.Token;
            cancellationToken.ThrowIfCancellationRequested();

            var requiredDevice = NorsaFen.Current.DeviceManager.FindBySerialNumber(_serialNumber);
            if (requiredDevice == null)
            {
                _logger.Information($"Device Advertisement Not Found For Device: {_serialNumber}");
                throw new DeviceAdvertisementNotFoundException(_serialNumber);
            }
            _logger.Information($"Connecting to device: {_serialNumber}");
            // Connect is called even when the device is already connected.
            var connectedDevice = await requiredDevice.Connect(_password, cancellationToken);
            // A null connection throws, as cancellation if it was requested, otherwise as
            // DeviceConnectionFailedException; unlike the download items, no status is set.
            if (connectedDevice == null)
            {
                if (cancellationToken.IsCancellationRequested)
                    cancellationToken.ThrowIfCancellationRequested();
                else
                    throw new DeviceConnectionFailedException(_serialNumber);
            }

            var device = connectedDevice as Devices.Device;
            if (cancellationToken.IsCancellationRequested)
            {
                if (device.IsConnected)
                {
                    await device.Disconnect();
                }
                cancellationToken.ThrowIfCancellationRequested();
            }
            // Data-flagged devices are rejected with DataCorruptException before any offload; only
            // the soft and hard header flags force the offload.
            if (IsDataCurrupt(device.HeaderState))
                throw new DataCorruptException(device.SerialNumber);
            bool offloadResult;
            if (IsHeaderCorrupt(device.HeaderState))
                offloadResult = await device.ForceOffloadDeviceMemory(cancellationToken);
            else
                offloadResult = await device.OffloadDeviceMemory(cancellationToken);
            // Disconnects before the result is judged, unless stayConnected is set.
            if (!_stayConnected)
            {
                await device.Disconnect();
            }
            // New loggers count as a successful offload whatever the call returned.
            if (UtilityMethods.IsNewLogger(device)) offloadResult = true;
            // Failure without cancellation throws OffloadFailedException, failure with
            // cancellation throws OperationCanceledException, and success stores the header and
            // data in Result.
            if (!offloadResult && !cancellationToken.IsCancellationRequested)
            {
                _logger.Information($"Offload Failed For Device: {device.SerialNumber}");
                throw new OffloadFailedException(device.SerialNumber);
            }
            else if (!offloadResult && cancellationToken.IsCancellationRequested)
            {
                _logger.Information($"Offload Cancelled For Device: {device.SerialNumber}");
                cancellationToken.ThrowIfCancellationRequested();
            }
            else if (offloadResult)
            {
                _logger.Information($"Offload Completed For Device: {device.SerialNumber}");
                Result = device.DeviceMemory.GetHeaderAndDeviceData();
            }
            _logger.Information($"Disconnected from device: {device.SerialNumber}");
            return null;
        }

        private bool IsHeaderCorrupt(Devices.States.HEADER_STATE headerState)
        {
            return headerState == Devices.States.HEADER_STATE.SOFT_HEADER_FLAG ||
                headerState == Devices.States.HEADER_STATE.HARD_HEADER_FLAG;
        }

        private bool IsDataCurrupt(Devices.States.HEADER_STATE headerState)
        {
            return headerState == Devices.States.HEADER_STATE.DATA_FLAG;
        }

        public override void TakeDown()
        {
          
        }


        /// <summary>
        /// Produces Type, Parameters and FailurePolicies entries; Parameters matches the dictionary
        /// constructor's keys. Any exception while building it is logged and null is returned.
        /// </summary>
        public override Dictionary<string, object> GetSerializedObject()
        {
            try
            {
                var parameters = new Dictionary<string, object>
                {
                    { "SerialNumber" , _serialNumber }
                    ,{ "Password",_password }
                    ,{"StayConnected",_stayConnected }
                };
                return new Dictionary<string, object>
                {
                    {"Type", "OffloadWorkItem"}
                    ,{"Parameters",parameters }
                    ,{"FailurePolicies" , SerializeFailurePolicies()}
                };
            }
            catch (Exception e)
            {
                _logger.Error(e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Base abort first, then this item's own token source is cancelled.
        /// </summary>
        public override void Abort()
        {
            base.Abort();
            _cancellationTokenSource.Cancel();
        }

        
    }
}
