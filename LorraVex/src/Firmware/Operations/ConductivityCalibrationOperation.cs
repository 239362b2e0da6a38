/*
 * Runs a conductivity calibration session on one device by exchanging commands with it.
 * StartCalibration, StopCalibration and CancelCalibration each send one control command and report
 * success as a bool. StartListener pauses the device's keep-alive and sensor-info operations and
 * starts a polling loop. In that loop, RunReadings takes one reading, swaps in a separately
 * fetched factory-cal conductivity value, raises the reading event, and then arms a one-shot timer
 * that calls StartListener again. StopListener restarts the background operations and sets the
 * flag that ends the loop. SetCalibration sends the calibration as JSON in small numbered chunks,
 * asks the device to apply it, and mirrors it into the device's property store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static System.Threading.Thread;
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Logs;
using LorraVex.Devices;
using LorraVex.Devices.Calibration.Conductivity;
using LorraVex.Devices.Properties;
using LorraVex.HOBO;
using static LorraVex.Common.Operation;
using System.Threading;
using LorraVex.Utilities;
using LorraVex.Common;

namespace LorraVex.Firmware.Operations
{

    /// <summary>
    /// Holds loop state shared by the caller's thread and the timer callbacks: IsKilled, IsRunning,
    /// IsKeepAliveRunning, loopTimer and the stop signal are plain fields read and written from
    /// both sides.
    /// </summary>
    public class ConductivityCalibrationOperation:Common.Operation
    {
        /// <summary>
        /// Most log calls use ?. so this may be null, but SetCalibration's catch block and the
        /// per-block log in WriteNewHeader call it directly.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Every command, property lookup and keep-alive or sensor-info control in this class goes
        /// through this device.
        /// </summary>
        private Device TelnotroDevice;
        /// <summary>
        /// These are sensor ordinals, used as keys into the reading dictionary built in
        /// RunReadings: the same as ConductivityCalibration reads them.
        /// </summary>
        private int kSENSOR_ORD_COND_FACTORY = 4;
        private int kSENSOR_ORD_TEMP = 2;
        /// <summary>
        /// Delay between the end of one RunReadings pass and the next tick; multiplied by 1000 it
        /// gives the 2000 ms due time of the loop timer.
        /// </summary>
        private const int kLOOP_PERIOD_SECONDS = 2;
        /// <summary>
        /// Recreated at the end of every RunReadings pass, so it always refers to the most recently
        /// armed one-shot timer, which StopListener disposes.
        /// </summary>
        private Timer loopTimer = null;
        /// <summary>
        /// Set by StopListener and cleared at the start of StartListener; IsInvalid reads it, so
        /// the next tick or pass ends the loop.
        /// </summary>
        private bool IsKilled = false;
        /// <summary>
        /// True from the start of a RunReadings pass until its finally block; StopListener waits
        /// for the stop signal only while this is set.
        /// </summary>
        private bool IsRunning = false;
        /// <summary>
        /// Starts true because the background operations are taken to be running before any
        /// listening; once StartListener clears it, later timer-driven calls skip StopKeepAlive.
        /// </summary>
        private bool IsKeepAliveRunning = true;
        /// <summary>
        /// Set by the loop when it finds itself invalid, so StopListener's wait can return before
        /// its 2-second timeout; auto-reset means each Set releases one wait.
        /// </summary>
        private AutoResetEvent ListenerStoppedEvent = new AutoResetEvent(false);

        /// <summary>
        /// Seeded only from the constructor's handler; it receives a sensor-ordinal-to-value
        /// dictionary once per completed reading pass.
        /// </summary>
        private event EventHandler<Dictionary<int, double>> OnNewReading;

        /// <summary>
        /// Only stores its arguments; no command is sent and no loop starts until StartListener is
        /// called.
        /// </summary>
        public ConductivityCalibrationOperation(Device telnotroDevice, EventHandler<Dictionary<int, double>> newReadingHandler, ILogger logger)
        {
            TelnotroDevice = telnotroDevice;
            _logger = logger;
            OnNewReading = newReadingHandler;
        }

        /// <summary>
        /// Completes with true without sending anything to the device.
        /// </summary>
        public async Task<bool> StopAllTasks()
        {
            return await Task.Run(async () =>
            {
                Boolean lRetVal = true;

                return lRetVal;
            });
        }

        /// <summary>
        /// Blocks a pool thread on the command's Result; returns false when the device reports any
        /// status other than SUCCESS, while an exception from ExecuteCommand faults the returned
        /// task instead.
        /// </summary>
        public Task<bool> StartCalibration()
        {
            return Task.Run(async () =>
            {
                CommandCONTROLCONDUCTIVITYCAL CommandCONTROLCondCal = new CommandCONTROLCONDUCTIVITYCAL(CommandCONTROLCONDUCTIVITYCAL.ConductivityCAL_ControlType.TYPE_START, _logger);
                CommandResponse myCommandResponse = TelnotroDevice.ExecuteCommand(CommandCONTROLCondCal, CancellationToken.None).Result;
                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug("ConductivityCalibrationOperation: Start command " + CommandCONTROLCondCal.CommandName + " failed");
                    return false;
                }
                return true;
            });
        }
        /// <summary>
        /// Same exchange as StartCalibration, with the stop control type.
        /// </summary>
        public Task<bool> StopCalibration()
        {
            return Task.Run(async () =>
            {
                CommandCONTROLCONDUCTIVITYCAL CommandCONTROLCondCal = new CommandCONTROLCONDUCTIVITYCAL(CommandCONTROLCONDUCTIVITYCAL.ConductivityCAL_ControlType.TYPE_STOP, _logger);
                CommandResponse myCommandResponse = TelnotroDevice.ExecuteCommand(CommandCONTROLCondCal, CancellationToken.None).Result;
                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug("ConductivityCalibrationOperation: Stop command " + CommandCONTROLCondCal.CommandName + " failed");
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// Same exchange as StartCalibration, with the cancel control type.
        /// </summary>
        public Task<bool> CancelCalibration()
        {
            return Task.Run(async () =>
            {
                CommandCONTROLCONDUCTIVITYCAL CommandCONTROLCondCal = new CommandCONTROLCONDUCTIVITYCAL(CommandCONTROLCONDUCTIVITYCAL.ConductivityCAL_ControlType.TYPE_CANCEL, _logger);
                CommandResponse myCommandResponse = TelnotroDevice.ExecuteCommand(CommandCONTROLCondCal, CancellationToken.None).Result;
                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug("ConductivityCalibrationOperation: Cancel command " + CommandCONTROLCondCal.CommandName + " failed");
                    return false;
                }
                return true;
            });
        }

        /// <summary>
        /// Steps run in order: pause the background operations, build the JSON, send it as chunks
        /// numbered from 1, send the apply command twice, then update the property store. A
        /// non-SUCCESS status at any step returns false at once, and an exception is logged and
        /// yields false. The finally block restarts the background operations in every outcome, but
        /// without awaiting, so the task may complete before they are running again.
        /// </summary>
        public Task<bool> SetCalibration(CalibrationObject calibration)
        {
            return Task.Run(async () =>
            {
                await StopKeepAlive(); // shouldn't be running while reading is going on anyway
                try
                {


                    // Example for one point with TempC 25, ConductivitySolution 1413 and
                    // ConductivityFactoryCal 1408.2: {"UserCal":{"time":"<date>","Points":
                    // [{"expected":1413.0,"measured":1408.2,"temp":25.0},]}}; each point,
                    // including the last, ends with a comma.
                    string jsonString = "{\"UserCal\":";
                    // Invariant culture keeps the separators and digits fixed whatever the current
                    // culture of the host is.
                    String dateTime = calibration.Date.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                    jsonString += "{\"time\":\"" + dateTime + "\",";
                    jsonString += "\"Points\": [";
                    foreach (CalibrationPoint point in calibration.CalPoints)
                    {
                        // The "00.0" format rounds to one decimal and pads to at least two integer
                        // digits, so 7.4 becomes "07.4" and 1413 becomes "1413.0".
                        String temperature = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:00.0}", point.Reading.TempC);
                        String conductivityFactoryCal = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:00.0}", point.Reading.ConductivityFactoryCal);
                        String conductivitySolution = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:00.0}", point.Reading.ConductivitySolution);
                        jsonString += "{\"expected\":" + conductivitySolution + ",";
                        jsonString += "\"measured\":" + conductivityFactoryCal + ",";
                        jsonString += "\"temp\":" + temperature + "},";
                    }
                    jsonString += "]}}";
                    // ASCII gives one byte per character, so the byte count equals the length of
                    // the JSON text built above.
                    byte[] calibrationByteArray = Encoding.ASCII.GetBytes(jsonString);
                    int jsonStringLength = calibrationByteArray.Length;
                    int jsonStringIndex = 0;
                    int packetNumber = 1;
                    // Example: a 40-byte payload goes out as packets 1 to 5 carrying 9, 9, 9, 9
                    // and 4 bytes, and the index advances 0, 9, 18, 27, 36.
                    while (jsonStringLength > 0)
                    {
                        //Since watchdog is no longer allowing SETDATA commands, break this up into 9-byte chunks
                        int packetLength = jsonStringLength > 9 ? 9 : jsonStringLength;
                        if (jsonStringIndex <= calibrationByteArray.Length && packetLength > 0)
                        {
                            byte[] packet = new byte[packetLength];
                            Array.Copy(calibrationByteArray, jsonStringIndex, packet, 0, packetLength);
                            // The packet number starts at 1 and increases only after a chunk is
                            // acknowledged with SUCCESS.
                            CommandSETDATA CommandSETDATA = new CommandSETDATA(_logger, packet, packetNumber);
                            CommandResponse mySetDataResponse = await TelnotroDevice.ExecuteCommand(CommandSETDATA, CancellationToken.None);
                            if (mySetDataResponse.CommandStatus != STATUS_CODES.SUCCESS)
                            {
                                _logger?.Debug("ConductivityCalibrationOperation:  command " + CommandSETDATA.CommandName + " failed");
                                return false;
                            }
                            jsonStringLength -= packetLength;
                            jsonStringIndex += packetLength;
                            packetNumber++;
                        }
                        else break;
                    }
                    // The apply command is built from the calibration object itself, not from the
                    // chunk bytes just sent.
                    CommandEXECUTEJSONCONFIGURATION CommandEXECUTEJSONCONFIGURATION = new CommandEXECUTEJSONCONFIGURATION(calibration, _logger);
                    CommandResponse myExecCalResponse = await TelnotroDevice.ExecuteCommand(CommandEXECUTEJSONCONFIGURATION, CancellationToken.None);
                    if (myExecCalResponse.CommandStatus != STATUS_CODES.SUCCESS)
                    {
                        _logger?.Debug("ConductivityCalibrationOperation:  command " + CommandEXECUTEJSONCONFIGURATION.CommandName + " failed");
                        return false;
                    }
                    // sent a second time for extra caution since sometimes just once is not enough
                    myExecCalResponse = await TelnotroDevice.ExecuteCommand(CommandEXECUTEJSONCONFIGURATION, CancellationToken.None);
                    if (myExecCalResponse.CommandStatus != STATUS_CODES.SUCCESS)
                    {
                        _logger?.Debug("ConductivityCalibrationOperation:  command " + CommandEXECUTEJSONCONFIGURATION.CommandName + " failed");
                        return false;
                    }

                    // Reached only after every chunk and both apply commands succeed, so a failed
                    // transfer leaves the property store unchanged.
                    UpdateDeviceProperties(calibration);

                    return true;
                }
                catch (Exception exception)
                {

                    // These calls have no null check on the logger, unlike the rest of the class.
                    _logger.Error("SetCalibration: Stack Trace: " + exception.StackTrace);
                    _logger.Error("SetCalibration: Complete Exception: " + exception.ToString());
                    _logger.Error("SetCalibration: Exception Message: " + exception.Message);
                    return false;
                }
                finally
                {
                    // this will re-start the keep alive and the sensor info operations as well
                    StartKeepAlive();
                }
            });
        }

        /// <summary>
        /// Replaces the whole ConductivityCalibrations property with a one-element list, so only
        /// the newest calibration is kept there. Each point maps TempC to temperature,
        /// ConductivitySolution to reference and ConductivityFactoryCal to measured, and
        /// EditHOBOFile reads the entry back through Last().
        /// </summary>
        private void UpdateDeviceProperties(CalibrationObject newCalibration)
        {

            dynamic newProp = new DynamicProperty();

            // The date is stored as seconds since the iOS reference date, a uint as the header
            // reader stores it and the keep-alive reads it.
            newProp.date = (uint)newCalibration.Date.secondsSinceIOSReference();
            List<DynamicProperty> points = new List<DynamicProperty>();
            for (int i = 0; i < newCalibration.CalPoints.Count; i++)
            {
                dynamic point = new DynamicProperty();
                point.temperature = newCalibration.CalPoints[i].Reading.TempC;
                point.reference = newCalibration.CalPoints[i].Reading.ConductivitySolution;
                point.measured = newCalibration.CalPoints[i].Reading.ConductivityFactoryCal;
                points.Add(point);
            }
            newProp.points = points;
            List<DynamicProperty> ValueList = new List<DynamicProperty>();
            ValueList.Add(newProp);
            TelnotroDevice.DeviceProperties.SetProperty("ConductivityCalibrations", new PropertyValue(ValueList));
        }

        /// <summary>
        /// The 4-byte marker at address 0 is overwritten first, then the header body is written in
        /// 12-byte blocks from address 4, then the final marker is written. Because of that order,
        /// a write that fails partway leaves the device with the overwritten marker. Every failure
        /// returns early, before the local header copy is replaced.
        /// </summary>
        private void WriteNewHeader()
        {
            _logger?.Debug("ConductivityCalibrationOperation:  Start 'WriteNewHeader()'");
            //Remove the magic number from the HOBO header
            CommandResponse myCommandResponse;
            TagHOBOHeader headerTag = new TagHOBOHeader(TelnotroDevice, null, _logger);
            byte[] tagData = headerTag.BuildHOBOHeader();

            byte[] magicNumberBytes = new byte[] { 0x48, 0xff, 0x42, 0xff };
            CommandWRITE CommandWRITE = new CommandWRITE(_logger, 0, magicNumberBytes);
            myCommandResponse = TelnotroDevice.ExecuteCommand(CommandWRITE, CancellationToken.None).Result;
            if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                _logger?.Debug("ConductivityCalibrationOperation:  command " + CommandWRITE.CommandName + " failed");
                return;
            }

            // Integer division: a 64-byte header gives (64 - 4) / 12 = 5 blocks covering bytes 4
            // to 63, and a 66-byte header also gives 5 blocks, so its last 2 bytes are not sent.
            int blockCount = (tagData.Length - 4) / 12;
            // The device address and the offset into tagData advance together by 12, so block i
            // comes from tagData[4 + 12i] and is written at device address 4 + 12i.
            Int16 address = 4;
            byte[] block = new byte[12];
            for (int i = 0; i < blockCount; i++)
            {
                System.Array.ConstrainedCopy(tagData, address, block, 0, 12);
                CommandWRITE12 CommandWRITE12 = new CommandWRITE12(_logger, address, block);
                myCommandResponse = TelnotroDevice.ExecuteCommand(CommandWRITE12, CancellationToken.None).Result;

                if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                {
                    _logger?.Debug($"ConductivityCalibrationOperation:  command {CommandWRITE12.CommandName} failed on write # {i}");
                    return;
                }
                _logger.Debug($"ConfigureDevice: CommandWRITE12 address = {address}, length = {CommandWRITE12.CommandBytes.Length}, data = " + CommandWRITE12.CommandBytes.ByteArrayToHexString());
                address += 12;
            }
            //Write the new magic number
            byte[] myMagicNumBytes = new byte[] { 0x48, 0x4F, 0x42, 0x4F };
            CommandWRITE = new CommandWRITE(_logger, 0, myMagicNumBytes);
            myCommandResponse = TelnotroDevice.ExecuteCommand(CommandWRITE, CancellationToken.None).Result;

            if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                _logger?.Debug("ConductivityCalibrationOperation:  command " + CommandWRITE.CommandName + " failed on final write");
                return;
            }
            //update the local header tag
            //Copy the magic number to the stored header tag
            System.Array.ConstrainedCopy(myMagicNumBytes, 0, tagData, 0, myMagicNumBytes.Length);
            //Replace the stored header tag with the new one
            TelnotroDevice.DeviceMemory.StoreNewHeader(tagData);
        }

        /// <summary>
        /// Takes the newest calibration from the property store (the last list entry), converts its
        /// stored seconds back to a DateTime and then to timestamp bytes, and flattens the points
        /// into floats. Each point contributes temperature, reference and measured in that order,
        /// so two points give six floats, each narrowed from double.
        /// </summary>
        private byte[] EditHOBOFile(Device updatedDevice, byte[] loggerData)
        {
            PropertyEntry calibrationProperty = TelnotroDevice.GetProperty("ConductivityCalibrations");
            PropertyValue calProperty = calibrationProperty.GetPropertyValue();
            List<DynamicProperty> calList = (List<DynamicProperty>)calProperty.Value;
            dynamic calToSave = calList.Last();
            uint seconds = (uint)calToSave.date;
            DateTime secondsToDate = UtilityMethods.dateForIntervalSinceIOSReference(seconds);
            byte[] timestamp = UtilityMethods.ConvertDateTimeToByteArray(secondsToDate);

            List<byte[]> calData = new List<byte[]>();

            foreach (dynamic point in calToSave.points)
            {
                calData.Add(UtilityMethods.ConvertFloatToBytes((float)point.temperature));
                calData.Add(UtilityMethods.ConvertFloatToBytes((float)point.reference));
                calData.Add(UtilityMethods.ConvertFloatToBytes((float)point.measured));
            }
            byte[] calBytes = UtilityMethods.CombineToByteArray(calData);
            // Both header tag values are replaced through ref, so the array returned may be a
            // different instance from the one passed in.
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 0x8833, timestamp);
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 0x88E1, calBytes);

            return (loggerData);
        }

        /// <summary>
        /// Starts keep-alive before sensor-info, skipping either when the device has none;
        /// StopKeepAlive stops them in the same order.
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

        /// <summary>
        /// On the first call of a session this pauses the background operations. If StopListener
        /// sets IsKilled during that await, the operations are restarted and no reading is taken.
        /// RunReadings is then called synchronously, so the caller is held until one pass,
        /// including its half-second delay, has finished.
        /// </summary>
        public async Task StartListener()
        {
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

            _logger?.Debug("ConductivityCalibrationOperation: StartListener started");
            RunReadings();
        }

        /// <summary>
        /// The background operations are restarted before the kill flag is set. StopListener then
        /// waits for an active pass to signal, and only after that disposes the timer, so a timer
        /// armed by that pass is dropped before it fires.
        /// </summary>
        public async Task StopListener()
        {
            await StartKeepAlive();
            IsKeepAliveRunning = true;

            IsKilled = true;
            if (IsRunning == true)
                ListenerStoppedEvent.WaitOne(new System.TimeSpan(0, 0, 2));

            if (loopTimer != null)
            {
                loopTimer.Dispose();
                loopTimer = null;
            }
            _logger?.Debug("ConductivityCalibrationOperation: StopListener stopped");
        }

        /// <summary>
        /// Runs on a thread-pool thread once for each armed timer. When the state is invalid it
        /// signals the stop event and arms no new timer, which ends the loop. Otherwise it calls
        /// StartListener without awaiting it, and that begins the next pass.
        /// </summary>
        private void HandleTimerFired(object data)
        {
            _logger?.Debug("HandleTimerFired: started");
            if (IsInvalid() == true)
            {
                ListenerStoppedEvent.Set();
            }
            else
            {
                StartListener();
            }
        }
        /// <summary>
        /// Invalid once StopListener has run or the device reports it is no longer connected.
        /// </summary>
        private Boolean IsInvalid()
        {
            if ((IsKilled == true) || (TelnotroDevice.IsConnected == false)) return true;
            return false;
        }
        private void RunReadings()
        {
            
            try
            {
                try
                {
                    IsRunning = true;
                    // An early return here still runs the finally block, which arms another timer;
                    // that tick then finds the invalid state, signals again and stops.
                    if (IsInvalid() == true)
                    {
                        ListenerStoppedEvent.Set();
                        return;
                    }

                    _logger?.Debug("ConductivityCalibrationOperation: RunReadings running");

                    List<PropertyEntry> sensorProperties = TelnotroDevice.GetProperties(PROPERTY_CATEGORY.SENSOR).GetSensorPropertiesOrdered();
                    CommandNEWREAD64 CommandNEWREAD64 = new CommandNEWREAD64(_logger, sensorProperties, TelnotroDevice.ModelNumber);
                    CommandResponse myCommandResponse = TelnotroDevice.ExecuteCommand(CommandNEWREAD64, System.Threading.CancellationToken.None).Result;
                    // A failed read is only logged; the pass continues with whatever the read
                    // command's dictionary holds.
                    if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                        _logger?.Debug("ConductivityCalibrationOperation: RunReadings - Command " + CommandNEWREAD64.CommandName + " failed");

                    try
                    {
                        // Post the sensor data
                        Dictionary<int, double> sensorDictionary = new Dictionary<int, double>();
                        // When the dictionary is null, an empty dictionary is still passed to the
                        // handler and the conductivity query is skipped.
                        if (CommandNEWREAD64.SensorReadingDictionary != null)
                        {
                            foreach (KeyValuePair<int, Double> kvp in CommandNEWREAD64.SensorReadingDictionary)
                            {
                                // Keys come from a dictionary, so Add cannot meet a duplicate
                                // here.
                                sensorDictionary.Add(kvp.Key, (double)kvp.Value);
                            }
                            // OkBtnClick invalidates the cal factory value so we need to grab it on its own
                            System.Threading.Tasks.Task.Delay(500).Wait();
                            CommandGETCONDUCTIVITYCAL CommandGETCONDUCTIVITYCAL = new CommandGETCONDUCTIVITYCAL(_logger);
                            myCommandResponse = TelnotroDevice.ExecuteCommand(CommandGETCONDUCTIVITYCAL, System.Threading.CancellationToken.None).Result;
                            if (myCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                                _logger?.Debug("RunReadings: " + CommandGETCONDUCTIVITYCAL.CommandName + " failed");
                            else
                            {
                                // A missing ordinal 4 or 2 throws KeyNotFoundException, which the
                                // inner catch logs as a handler error, and the event is not raised
                                // for that pass.
                                double localCalValue = sensorDictionary[kSENSOR_ORD_COND_FACTORY];
                                double localTempValue = sensorDictionary[kSENSOR_ORD_TEMP];
                                // Only the factory-cal entry is replaced; if the query fails, the
                                // value from the read command stays in the dictionary.
                                sensorDictionary[kSENSOR_ORD_COND_FACTORY] = CommandGETCONDUCTIVITYCAL.ConductivityFactoryCalValue;
                            }
                        }
                        // The handler runs synchronously on this thread, so its run time delays
                        // the next timer by the same amount; its exceptions land in the catch
                        // below.
                        OnNewReading?.Invoke(this, sensorDictionary);

                    }
                    catch (System.Exception err)
                    {
                        _logger?.Error("ConductivityCalibrationOperation: Caught exception \"" + err.Message + "\" invoking EventHandler");
                    }


                }
                catch (System.Exception err)
                {
                    // Catches failures in setup and in the read command, such as the exception
                    // thrown by Result when ExecuteCommand faults.
                    _logger?.Error("ConductivityCalibrationOperation: Caught exception \"" + err.Message + "\" while setting up NEWREAD64");
                }
            }
            finally
            {
                _logger?.Debug($"ConductivityCalibrationOperation: RunReadings - Finishing the loop, will run again in {kLOOP_PERIOD_SECONDS} seconds - Exiting");
                // A period of Timeout.Infinite makes this a one-shot timer that fires once after
                // 2000 ms; the field is overwritten with a new timer on every pass.
                loopTimer = new Timer(new TimerCallback(HandleTimerFired), 0, kLOOP_PERIOD_SECONDS * 1000, Timeout.Infinite);
                // Cleared only after the next timer is armed, so StopListener either waits for
                // this pass or finds the timer already assigned to dispose.
                IsRunning = false;
            }
        }

    }
}
