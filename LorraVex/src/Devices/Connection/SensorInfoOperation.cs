/*
 * Polls a connected device for sensor state and republishes what it finds. StartTask runs one poll
 * under _operationLock, and the poll's finally block arms a one-shot timer whose callback calls
 * StartTask again, so the loop is a chain of single firings rather than a periodic timer. StopTask
 * sets IsKilled, waits up to one period for the running poll to signal sensorinfoStoppedEvent,
 * then disposes the timer. Depending on the model number, a poll either matches hardware-reported
 * SIDs against interchangeable sensor properties, or queries the sensor list, each sensor's info
 * and job status, and replaces the device's SensorStatuses.
 */
namespace LorraVex.Devices.Connection
{
    using LorraVex.Commands;
    using static LorraVex.Commands.DeviceCommands;
    using LorraVex.Common;
    using LorraVex.Devices;
    using LorraVex.Logs;
    using LorraVex.Sensors;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class SensorInfoOperation : Operation
    {
        /// <summary>
        /// Used both as the delay before the next poll and as the longest time StopTask waits for a
        /// running poll.
        /// </summary>
        private static readonly int LOOP_PERIOD_SECONDS = 1;

        private readonly ILogger _logger;
        private readonly Device _telnotroDevice;
        private readonly bool Publish;

        private Timer loopTimer = null;
        private bool IsKilled = false;
        private bool IsRunning = false;

        /// <summary>
        /// Set when a poll or timer callback finds the operation killed or the device disconnected;
        /// as an AutoResetEvent it releases one StopTask wait and then resets itself.
        /// </summary>
        private AutoResetEvent sensorinfoStoppedEvent = new AutoResetEvent(false);

        public SensorInfoOperation(Device telnotroDevice, ILogger logger, bool publish)
        {
            _telnotroDevice = telnotroDevice;
            _logger = logger;
            Publish = publish;
        }

        ~SensorInfoOperation()
        {
        }


        public async Task StartTask()
        {
            if (_logger != null) _logger.Debug("SensorInfoOperation.StartTask: SensorInfoOperation started");
            IsKilled = false;
            RunGetSensorInfo();
        }

        private void HandleTimerFired(Object data)
        {
            if (_logger != null) _logger.Debug("SensorInfoOperation.HandleTimerFired: started");
            if (IsInvalid()) sensorinfoStoppedEvent.Set();
            else
                StartTask();
        }

        public async Task StopTask()
        {
            IsKilled = true;
            // The wait is bounded, so StopTask goes on to dispose the timer after one period even
            // if no poll signals.
            if (IsRunning) sensorinfoStoppedEvent.WaitOne(new TimeSpan(0, 0, LOOP_PERIOD_SECONDS));

            if (loopTimer != null)
            {
                loopTimer.Dispose();
                loopTimer = null;
            }
            if (_logger != null) _logger.Debug("SensorInfoOperation.StopOperation: SensorInfoOperation stopped");
        }

        private Boolean IsInvalid()
        {
            // A device disconnect ends the loop just as StopTask does, without needing StopTask to
            // be called.
            if (IsKilled || !_telnotroDevice.IsConnected) return true;
            return false;
        }

        private void RunGetSensorInfo()
        {
            try
            {
                lock (_operationLock)
                {
                    IsRunning = true;
                    // IsRunning is set before this check, so a StopTask arriving now waits for the
                    // event that this early return sets.
                    if (IsInvalid()) { sensorinfoStoppedEvent.Set(); return; }
                    if (_logger != null) _logger.Debug("SensorInfoOperation.RunGetSensorInfo: SensorInfoOperation running");

                    // These two model numbers take the hardware-SID path; every other model takes
                    // the command-by-command path.
                    if (_telnotroDevice.ModelNumber == 4356 || _telnotroDevice.ModelNumber == 4357)
                        MXAnalogSensorInfo();
                    else
                        GetSensorInfo();

                    if (IsInvalid()) { sensorinfoStoppedEvent.Set(); return; }
                }
            }
            catch (Exception e)
            {
                if (_logger != null) _logger.Debug("SensorInfoOperation.RunGetSensorInfo: Caught exception " + e.Message);
            }
            finally
            {
                if (_logger != null) _logger.Debug(String.Format("SensorInfoOperation.RunGetSensorInfo: Finishing the loop, will run again in {0} seconds - Exiting", LOOP_PERIOD_SECONDS));
                // Re-armed even after an early return for an invalid state; that next firing then
                // only sets the stopped event in HandleTimerFired and schedules nothing more.
                loopTimer = new Timer(HandleTimerFired, 0, LOOP_PERIOD_SECONDS * 1000, Timeout.Infinite);
                IsRunning = false;
            }
        }

        private void GetSensorInfo()
        {
            var isChanged = false;
            var cmd = new CommandGETSENSORLIST(_logger);
            var resp = _telnotroDevice.ExecuteCommand(cmd, CancellationToken.None).Result;

            // Any null or failed response returns before SensorStatuses is assigned, so the device
            // keeps its previous statuses and any partial results are dropped.
            if (resp == null) return;
            if (resp.CommandStatus != STATUS_CODES.SUCCESS)
            {
                if (_logger != null) _logger.Debug("SensorInfoOperation.GetSensorInfo: Command " + cmd.CommandName + " failed");
                return;
            }

            var sNos = cmd.SensorSerialNumbers;
            var statuses = new List<ISensorStatus>();

            // loop through list of serial numbers and get sensor infos
            foreach (var serialNumber in sNos)
            {
                var cmd2 = new CommandGETSENSORINFO(_logger, serialNumber);
                resp = _telnotroDevice.ExecuteCommand(cmd2, CancellationToken.None).Result;

                if (resp == null) return;
                if (resp.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    if (_logger != null) _logger.Debug("SensorInfoOperation.GetSensorInfo: Command " + cmd.CommandName + " failed");
                    return;
                }
                if (_telnotroDevice.SensorStatuses != null && (_telnotroDevice.SensorStatuses.Any(s => s.SerialNumber == serialNumber) == false ||
                    _telnotroDevice.SensorStatuses.First(s => s.SerialNumber == serialNumber).CompareTo(cmd2.SensorStatus) == 0)) isChanged = true;

                if (_logger != null) _logger.Debug(string.Format("SensorInfoOperation.GetSensorInfo: isSensorStatusChanged {0}", isChanged));
                // Statuses are gathered in the order of the serial numbers returned by
                // GETSENSORLIST.
                statuses.Add(cmd2.SensorStatus);
            }

            // loop through list of sensor statuses to get job statuses
            foreach (var sensor in statuses)
            {
                if (sensor.JobId == 0) continue;        // GETSENSORINFO may not be able to get jobInfo, so use GETJOBSTATUS

                // GET JOB
                var cmd3 = new CommandGETJOBSTATUS(_logger, sensor.JobId);
                resp = _telnotroDevice.ExecuteCommand(cmd3, CancellationToken.None).Result;
                if (resp == null) return;
                if (resp.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    if (_logger != null) _logger.Debug("SensorInfoOperation.GetSensorInfo: Command " + cmd.CommandName + " failed");
                    return;
                }
                // update job infomation
                if (cmd3.JobStatus.CompareTo(cmd3.JobStatus) == 0) isChanged = true;
                (sensor as SensorStatus).JobInfo = cmd3.JobStatus;
            }

            // The whole list is replaced, so sensors no longer reported drop out of
            // SensorStatuses.
            _telnotroDevice.SensorStatuses = statuses;
            Messenger.Current.Publish(new SensorStatusUpdateMessage());
            if (_logger != null) _logger.Debug("SensorInfoOperation.GetSensorInfo: SensorStatusUpdateMessage published");
        }

        private void MXAnalogSensorInfo()
        {
            var cmd = new CommandGETSENSHW(_logger);
            var resp = _telnotroDevice.ExecuteCommand(cmd, CancellationToken.None).Result;

            if (resp.CommandStatus != STATUS_CODES.SUCCESS)
            {
                if (_logger != null) _logger.Debug("SensorInfoOperation.RunGetSensorInfo: Command " + cmd.CommandName + " failed");
            }
            // The properties are walked in the device's ordering so that they line up with the
            // positions in cmd.ConnectedSIDs.
            var propEntries = _telnotroDevice.GetSensorPropertiesOrdered();
            var indx = 0;
            var sensorChanged = false;
            var changedSensors = new List<int>();
            foreach (var propEntry in propEntries)
            {
                var propList = propEntry.GetUpdatedSensorProperties();

                if ((propList.PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery) || (propList.IsInterchangable == false))
                {
                    // Skipped entries do not advance indx: with entries [battery, A, B], A is
                    // compared with ConnectedSIDs[0] and B with ConnectedSIDs[1].
                    continue;
                }

                if (propList.PropConnected.AsInteger32 != cmd.ConnectedSIDs[indx])
                {
                    // Convert.ToByte throws OverflowException for SID values outside 0–255; like
                    // an index past the end of ConnectedSIDs, this ends the poll in
                    // RunGetSensorInfo's catch.
                    var changed = propList.UpdateSensorPropertiesWithSID(Convert.ToByte(cmd.ConnectedSIDs[indx]));
                    if (changed)
                    {
                        // The ordinal is read again from freshly retrieved properties after the
                        // update has been applied.
                        changedSensors.Add(propEntry.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32);
                        sensorChanged = true;
                    }
                }
                indx++;
            }
            // One message carries the ordinals of every sensor whose SID changed during this poll;
            // nothing is published when none changed.
            if (sensorChanged)  Messenger.Current.Publish(new SensorInfoMessage(changedSensors));
        }
    }
}
