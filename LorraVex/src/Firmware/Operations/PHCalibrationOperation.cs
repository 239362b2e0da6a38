/*
 * Runs a pH calibration session on a connected device. Start, stop and cancel each send one
 * control command and report success as a bool. SetCalibration pauses the device's keep-alive and
 * sensor-info tasks, writes the calibration and its buffer points, stores the result as the
 * "PHCalibrations" property and resumes those tasks. A polling loop works alongside: StartListener
 * pauses keep-alive and calls RunReadings, which sends one read command, passes the sensor
 * dictionary to the handler given at construction, and arms a one-second one-shot timer whose
 * callback calls StartListener again. StopListener resumes keep-alive, sets IsKilled so the next
 * pass exits, waits briefly on ListenerStoppedEvent and disposes the timer, and these paths share
 * the three state flags.
 */
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Calibration.pH;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Firmware.Operations
{
    public class PHCalibrationOperation : Operation
    {
        private readonly ILogger _logger;
        private Device TelnotroDevice;

        /// <summary>
        /// Delay before the next pass, in seconds; it is multiplied by 1000 for the timer, so 1
        /// gives a 1000 ms gap between one pass ending and the next starting.
        /// </summary>
        const int kLOOP_PERIOD_SECONDS = 1;
        /// <summary>
        /// Holds the one-shot timer armed at the end of each RunReadings pass; every pass replaces
        /// it, and StopListener disposes whichever is current.
        /// </summary>
        Timer loopTimer = null;
        private bool IsKilled = false;
        /// <summary>
        /// True only from the start of RunReadings until its finally block; StopListener waits on
        /// the stop event only while it is true.
        /// </summary>
        private bool IsRunning = false;
        /// <summary>
        /// Starts true because keep-alive and sensor-info tasks are taken as running before any
        /// listener starts; StartListener pauses them only while this is true.
        /// </summary>
        private bool IsKeepAliveRunning = true;

        /// <summary>
        /// Auto-reset, so each Set releases a single WaitOne; it is set when a pass finds the loop
        /// stopped or the device disconnected.
        /// </summary>
        private AutoResetEvent ListenerStoppedEvent = new AutoResetEvent(false);

        /// <summary>
        /// Receives the read command's int-to-double dictionary after every pass, even when the
        /// command failed.
        /// </summary>
        private event EventHandler<Dictionary<int, double>> OnNewReading;

        public PHCalibrationOperation(Device telnotroDevice, EventHandler<Dictionary<int, double>> newReadingHandler, ILogger logger) : base()
        {
            TelnotroDevice = telnotroDevice;
            _logger = logger;
            OnNewReading = newReadingHandler;

        }

        public async Task<bool> StopAllTasks()
        {
            return await Task.Run(async () =>
            {
                return true;
            });
        }

        public Task<bool> StartCalibration()
        {
            return Task.Run(async () =>
            {
                CommandCONTROLPHCAL commandCONTROLPHCAL = new CommandCONTROLPHCAL(CommandCONTROLPHCAL.PHCAL_ControlType.TYPE_START, _logger);
                // Blocks this pool thread on the command; any status other than SUCCESS gives
                // false, while an exception faults the returned task instead.
                var myCommandResponse = TelnotroDevice.ExecuteCommand(commandCONTROLPHCAL).Result;
                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug("PHCalibrationOperation: Start command " + commandCONTROLPHCAL.CommandName + " failed");
                    return false;
                }

                return true;

            });
        }

        /// <summary>
        /// Same shape as StartCalibration but sends the STOP control type.
        /// </summary>
        public Task<bool> StopCalibration()
        {
            return Task.Run(async () =>
            {
                CommandCONTROLPHCAL commandCONTROLPHCAL = new CommandCONTROLPHCAL(CommandCONTROLPHCAL.PHCAL_ControlType.TYPE_STOP, _logger);
                var myCommandResponse = TelnotroDevice.ExecuteCommand(commandCONTROLPHCAL).Result;
                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug("PHCalibrationOperation: Stop command " + commandCONTROLPHCAL.CommandName + " failed");
                    return false;
                }

                return true;

            });
        }

        /// <summary>
        /// Same shape again, with the CANCEL control type.
        /// </summary>
        public Task<bool> CancelCalibration()
        {
            return Task.Run(async () =>
            {
                CommandCONTROLPHCAL commandCONTROLPHCAL = new CommandCONTROLPHCAL(CommandCONTROLPHCAL.PHCAL_ControlType.TYPE_CANCEL, _logger);
                var myCommandResponse = TelnotroDevice.ExecuteCommand(commandCONTROLPHCAL).Result;
                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug("PHCalibrationOperation: Cancel command " + commandCONTROLPHCAL.CommandName + " failed");
                    return false;
                }

                return true;

            });
        }

        public Task<bool> SetCalibration(CalibrationObject calibration)
        {
            return Task.Run(async () => {

                // Paused before any write; the finally block restarts them on every exit path,
                // including the early false returns and caught exceptions.
                await StopKeepAlive();

                try
                {
                    CommandSETPHCAL commandSETPHCAL = new CommandSETPHCAL(calibration, _logger);
                    // The calibration header is written first; if it fails, no buffer point is
                    // sent and the device properties stay unchanged.
                    var myCommandResponse = await TelnotroDevice.ExecuteCommand(commandSETPHCAL);
                    if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                    {
                        _logger?.Debug("PHCalibrationOperation:  command " + commandSETPHCAL.CommandName + " failed");
                        return false;
                    }

                    // One buffer command per point, in list order; the first failure ends the
                    // loop, leaving the points already sent written.
                    foreach (ICalibrationPoint point in calibration.CalPoints)
                    {
                        CommandSETPHBUFFER commandSETPHBUFFER = new CommandSETPHBUFFER(point, _logger);
                        var myBufferCommandResponse = await TelnotroDevice.ExecuteCommand(commandSETPHBUFFER);
                        if (myBufferCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                        {
                            _logger?.Debug("PHCalibrationOperation:  command " + commandSETPHBUFFER.CommandName + " failed");
                            return false;
                        }
                    }

                    // Reached only after the header and every buffer point succeeded.
                    UpdateDeviceProperties(calibration);

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    // Not awaited, so the returned task can complete before keep-alive and sensor
                    // info are running again.
                    StartKeepAlive();
                }
            });

        }

        /// <summary>
        /// Builds one calibration entry with slope, offset, the date converted to seconds, and
        /// exactly three buffer items typed 0, 1 and 2, then stores it and commits it. CalPoints
        /// must hold at least three entries; fewer throws an index exception, which SetCalibration
        /// turns into false.
        /// </summary>
        private void UpdateDeviceProperties(CalibrationObject newCalibration)
        {

            dynamic calProp = new DynamicProperty();
            calProp.slope = newCalibration.Slope;
            calProp.offset = newCalibration.Offset;
            calProp.date = UtilityMethods.secondsSinceIOSReference(newCalibration.Date);

            var buffers = new List<DynamicProperty>();
            for (int i = 0; i < 3; i++)
            {
                dynamic item = new DynamicProperty();
                // A point with status NONE becomes a disabled item of zeros; if point 1 is NONE,
                // its item is type 1 with temp, mv and pH 0 and isEnabled false, while the others
                // copy their reading's temperature, mV and buffer pH.
                if( newCalibration.CalPoints[i].Status == CalibrationPointStatus.CAL_POINT_TYPE_NONE)
                {
                    item.type = i;
                    item.temp = 0d;
                    item.mv = 0d;
                    item.pH = 0d;
                    item.isEnabled = false;
                }
                else
                {
                    item.type = i;
                    item.temp = newCalibration.CalPoints[i].Reading.TempC;
                    item.mv = newCalibration.CalPoints[i].Reading.Mv;
                    item.pH = newCalibration.CalPoints[i].Reading.BufferPH;
                    item.isEnabled = true;
                }

                buffers.Add(item);
            }

            calProp.buffers = buffers;

            var calPropList = new List<DynamicProperty>();
            calPropList.Add(calProp);
            // The value is a one-element list, so the property holds only this calibration
            // afterwards.
            TelnotroDevice.DeviceProperties.SetProperty("PHCalibrations", new PropertyValue(calPropList));

            // Commit is called on the property fetched back from the device, not on the value just
            // built.
            var phCalibrations = TelnotroDevice.GetProperty("PHCalibrations");
            phCalibrations.Commit();
        }

        /// <summary>
        /// Each task is started only if the device has one, keep-alive before sensor info;
        /// StopKeepAlive mirrors this with stops in the same order.
        /// </summary>
        private Task StartKeepAlive()
        {
            return Task.Run(async () =>
            {
                if (TelnotroDevice.KeepAliveOperation != null)
                    await TelnotroDevice.KeepAliveOperation.StartTask();

                if (TelnotroDevice.SensorInfoOperation != null)
                    await TelnotroDevice.SensorInfoOperation.StartTask();
            });
        }

        private Task StopKeepAlive()
        {
            return Task.Run(async () =>
            {
                if (TelnotroDevice.KeepAliveOperation != null)
                    await TelnotroDevice.KeepAliveOperation.StopTask();

                if (TelnotroDevice.SensorInfoOperation != null)
                    await TelnotroDevice.SensorInfoOperation.StopTask();
            });
        }

        // Starts watching for new data

        public async void StartListener()
        {
            // The flag keeps repeated timer-driven calls from stopping keep-alive again on every
            // one-second pass; it is set back by StopListener, or here when a stop arrives
            // while keep-alive is being paused.
            IsKilled = false;
            if (IsKeepAliveRunning)
            {
                await StopKeepAlive();
                IsKeepAliveRunning = false;
                if (IsKilled)
                {
                    await StartKeepAlive();
                    IsKeepAliveRunning = true;
                    return;
                }
            }

            _logger?.Debug("PHCalibrationOperation: StartListener started");

            // Runs synchronously and ends by arming the timer, so each call leads to another pass
            // a second later unless that pass finds the loop invalid.
            RunReadings();
        }

        // Stop watching for new data; the returned task ends once the loop is told to stop and
        // its timer is gone, so a reading started after it is not stopped by it.

        public async Task StopListener()
        {

            // Keep-alive resumes before IsKilled is set; the next HandleTimerFired or RunReadings
            // check then sees the flag and signals the event instead of reading.
            await StartKeepAlive();
            IsKeepAliveRunning = true;

            IsKilled = true;

            // Waits at most one second, the same as the loop period, and only if a pass is
            // mid-run; a timeout is not checked, so disposal below proceeds anyway.
            if( IsRunning )
                ListenerStoppedEvent.WaitOne(new TimeSpan(0, 0, 1));

            if( loopTimer != null )
            {
                loopTimer.Dispose();
                loopTimer = null;
            }

            _logger?.Debug("PHCalibrationOperation: StopListener stopped");
        }

        private void HandleTimerFired(object data)
        {
            _logger?.Debug("HandleTimerFired: started");

            // When the loop is stopped or the device disconnected, waiters are signalled and
            // StartListener is not called again, which ends the loop.
            if (IsInvalid())
            {
                ListenerStoppedEvent.Set();
                return;
            }

            StartListener();
        }

        // Check to see if the data watching can continue

        private bool IsInvalid()
        {
            // A disconnected device ends the loop in the same way as an explicit stop.
            if (IsKilled || !TelnotroDevice.IsConnected)
                return true;

            return false;
        }

        // Main code that runs on a timer

        private void RunReadings()
        {
            try
            {
                IsRunning = true;

                // Checked again here because StartListener awaits the keep-alive pause, and the
                // state can change during that wait.
                if (IsInvalid())
                {
                    ListenerStoppedEvent.Set();
                    return;
                }

                _logger?.Debug("PHCalibrationOperation: RunReadings running");

                var sensorProperties = UtilityMethods.GetSensorPropertiesOrdered(TelnotroDevice.GetProperties(PROPERTY_CATEGORY.SENSOR));
                var commandNEWREAD64 = new CommandNEWREAD64(_logger, sensorProperties, TelnotroDevice.ModelNumber);

                // Blocks on the read; a failed status is only logged, and the handler below still
                // receives the command's dictionary.
                var myCommandResponse = TelnotroDevice.ExecuteCommand(commandNEWREAD64).Result;
                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug("PHCalibrationOperation: RunReadings - Command " + commandNEWREAD64.CommandName + " failed");
                }

                try
                {
                    // Handler exceptions are logged and swallowed, so the finally block still
                    // re-arms the timer.
                    OnNewReading?.Invoke(this, commandNEWREAD64.SensorReadingDictionary);

                }
                catch (Exception ex)
                {
                    _logger?.Error("PHCalibrationOperation: Caught exception \"" + ex.Message + "\" invoking EventHandler");
                }
            }
            catch (Exception ex)
            {
                _logger?.Error("PHCalibrationOperation: Caught exception \"" + ex.Message + "\" while setting up NEWREAD64");
            }
            finally
            {
                _logger?.Debug(string.Format("PHCalibrationOperation: RunReadings - Finishing the loop, will run again in {0} seconds - Exiting", kLOOP_PERIOD_SECONDS));
                // Due time 1 × 1000 = 1000 ms with period Timeout.Infinite, so it fires once and
                // the next pass arms its own. This also runs after the invalid early return, so a
                // stopped loop gets one more callback, which exits at its IsInvalid check.
                loopTimer = new Timer(new TimerCallback(HandleTimerFired), 0, kLOOP_PERIOD_SECONDS * 1000, Timeout.Infinite);
                IsRunning = false;
            }
        }
    }
}
