/*
 * Pushes a device's reference water level and water density to the logger, then rewrites the
 * logger's header to match. SetReferenceWaterLevel stops the device keepalive and sends the water
 * parameters. It then patches the cached header bytes through EditHOBOFile and erases the header
 * on the device. Next it writes the header body back in 12-byte segments plus a shorter tail, and
 * writes the four-byte marker at address 0 last before caching the new header. Every stage and
 * every failure goes through NotifyConfigurationStatus, which publishes one shared status object,
 * and the keepalive is restarted in a finally block on every path.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using LorraVex.Utilities;
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Devices.Properties;
using LorraVex.HOBO;
using LorraVex.Logs;

namespace LorraVex.Devices.Calibration.WaterDepth
{
    public class ReferenceWaterLevelOperation : Common.Operation
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Set from the argument of each SetReferenceWaterLevel call and read again when the queued
        /// keepalive restart runs, so that restart uses whichever device was stored most recently.
        /// </summary>
        private Device _telnotroDevice;

        public ReferenceWaterLevelOperation(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// One instance is mutated and published at every stage, and every return value is this
        /// same object, so a message returned earlier shows the latest status after later calls.
        /// </summary>
        WaterLevelCalibrationOperationMessage status = new WaterLevelCalibrationOperationMessage();

        public Task<WaterLevelCalibrationOperationMessage> SetReferenceWaterLevel(Device device)
        {
            // The work runs on the thread pool. The task's result is the Completed or
            // TerminatedWithError status set by the last NotifyConfigurationStatus call.
            return Task.Run(
                async () =>
                {
                    _telnotroDevice = device;

                    WaterLevelCalibrationOperationMessage retVal;

                    try
                    {
                        NotifyConfigurationStatus("", WaterLevelCalibrationStatus.Started, Common.STATUS_CODES.STATUS_OK, Common.STATUS_CODES.STATUS_OK, "");

                        // Stop keepalive
                        if (null != _telnotroDevice.KeepAliveOperation)
                        {
                            // Awaited, so the keepalive has finished stopping before any command
                            // below is sent; a device whose KeepAliveOperation is null goes
                            // straight on.
                            await _telnotroDevice.KeepAliveOperation.StopTask();
                        }

                        NotifyConfigurationStatus("", WaterLevelCalibrationStatus.ChangingReferenceWaterLevel, Common.STATUS_CODES.STATUS_OK, Common.STATUS_CODES.STATUS_OK, "");

                        // Update HOBO File
                        var referenceWaterLevelProperty = _telnotroDevice.GetProperty("ReferenceWaterLevel");
                        var refWaterLevel = referenceWaterLevelProperty.GetPropertyValue().AsFloat;

                        var waterDensityProperty = _telnotroDevice.GetProperty("WaterDensity");
                        var waterDensity = waterDensityProperty.GetPropertyValue().AsFloat;

                        // The reference level and density read just above from the device
                        // properties are passed as they are, with the third argument set to 0.
                        var commandSetWaterLevelParams = new CommandSETWATERPARAMS(refWaterLevel, waterDensity, 0, _logger);

                        // .Result blocks this thread-pool thread until the command completes. A
                        // non-OK CommandStatus ends the run at once with TerminatedWithError,
                        // passing the device's status along as the sub-status.
                        var response = _telnotroDevice.ExecuteCommand(commandSetWaterLevelParams, CancellationToken.None).Result;

                        if (response.CommandStatus != Common.STATUS_CODES.STATUS_OK) //Problems executing the command
                        {
                            retVal = NotifyConfigurationStatus(commandSetWaterLevelParams.CommandName, WaterLevelCalibrationStatus.TerminatedWithError, Common.STATUS_CODES.STATUS_ERROR, response.CommandStatus, "");
                            return retVal;
                        }

                        NotifyConfigurationStatus("", WaterLevelCalibrationStatus.EditingHOBOHeader, Common.STATUS_CODES.STATUS_OK, Common.STATUS_CODES.STATUS_OK, "");

                        var hobo = new TagHOBOHeader(_telnotroDevice, null, _logger);
                        // EditHOBOFile patches tag values into the bytes returned by
                        // GetHeaderData; the array it returns, loggerData, is what gets written
                        // back and later cached.
                        var loggerData = EditHOBOFile(_telnotroDevice, _telnotroDevice.DeviceMemory.GetHeaderData());

                        NotifyConfigurationStatus("", WaterLevelCalibrationStatus.WritingleLoggerMemory, Common.STATUS_CODES.STATUS_OK, Common.STATUS_CODES.STATUS_OK, "");

                        // erase INFO header
                        var cmdEraseHeader = new CommandERASEHEADER(_logger);

                        // The erase has to succeed before anything is written; if it fails, the
                        // run returns here and no write command is sent.
                        response = _telnotroDevice.ExecuteCommand(cmdEraseHeader, CancellationToken.None).Result;

                        if (response.CommandStatus != Common.STATUS_CODES.STATUS_OK) //Problems executing the command
                        {
                            retVal = NotifyConfigurationStatus(cmdEraseHeader.CommandName, WaterLevelCalibrationStatus.TerminatedWithError, Common.STATUS_CODES.STATUS_ERROR, response.CommandStatus, "");
                            return retVal;
                        }

                        NotifyConfigurationStatus("", WaterLevelCalibrationStatus.WritingleLoggerMemory, Common.STATUS_CODES.STATUS_OK, Common.STATUS_CODES.STATUS_OK, "");

                        // Prepare for writing updated header
                        CommandWRITE cmdWrite = new CommandWRITE(_logger, 0, new byte[] { 0x48, 0xFF, 0x42, 0xFF }); //H 255 B 255 for writing INFO

                        // Write HOBO header (write in 12-byte segments)
                        var seg_count = (loggerData.Length - 4) / 12;
                        // Writing starts at offset 4 because bytes 0-3 are left for the marker
                        // written last, so the loop and the tail together cover offset 4 to the
                        // end of loggerData.
                        short seg_addr = 4;

                        byte[] segment = new byte[12];
                        CommandWRITE12 cmdWrite12 = null;

                        // Integer division drops any trailing bytes: for a 100-byte header, (100 -
                        // 4) / 12 = 8 segments cover bytes 4-99, while a 101-byte header leaves
                        // byte 100 to the write that follows the loop.
                        for (int i = 0; i < seg_count; i++)
                        {
                            // The same segment buffer is refilled with the next 12 bytes from
                            // seg_addr on each pass and handed to a new CommandWRITE12.
                            Array.ConstrainedCopy(loggerData, seg_addr, segment, 0, 12);

                            cmdWrite12 = new CommandWRITE12(_logger, seg_addr, segment);

                            // A failed segment stops the run, leaving the earlier segments written
                            // and the marker at address 0 not yet written.
                            response = _telnotroDevice.ExecuteCommand(cmdWrite12, CancellationToken.None).Result;

                            if (response.CommandStatus != Common.STATUS_CODES.STATUS_OK) //Problems executing the command
                            {
                                retVal = NotifyConfigurationStatus(cmdWrite12.CommandName, WaterLevelCalibrationStatus.TerminatedWithError, Common.STATUS_CODES.STATUS_ERROR, response.CommandStatus, "");
                                return retVal;
                            }

                            _logger.Debug(String.Format("ConfigureDevice: CommandWRITE12 address = {0}, length = {1}, data = ", seg_addr, cmdWrite12.CommandBytes.Length) + UtilityMethods.ByteArrayToHexString(cmdWrite12.CommandBytes));
                            // seg_addr advances only after the log line, so the logged address is
                            // where this segment went.
                            seg_addr += 12;
                        }

                        // After the loop, seg_addr is 4 + 12 * seg_count, and the tail is written
                        // from there with a plain CommandWRITE. For a 64-byte header, (64 - 4) %
                        // 12 = 0, so no tail write is sent.
                        var remaining = (loggerData.Length - 4) % 12;
                        if (remaining > 0)
                        {
                            byte[] tail = new byte[remaining];
                            Array.ConstrainedCopy(loggerData, seg_addr, tail, 0, remaining);
                            cmdWrite = new CommandWRITE(_logger, seg_addr, tail);

                            response = _telnotroDevice.ExecuteCommand(cmdWrite, CancellationToken.None).Result;

                            if (response.CommandStatus != Common.STATUS_CODES.STATUS_OK) //Problems executing the command
                            {
                                retVal = NotifyConfigurationStatus(cmdWrite.CommandName, WaterLevelCalibrationStatus.TerminatedWithError, Common.STATUS_CODES.STATUS_ERROR, response.CommandStatus, "");
                                return retVal;
                            }
                        }

                        var writeHeader = new byte[] { 0x48, 0x4F, 0x42, 0x4F }; //H O B O
                        // Reached only after every body write above returned STATUS_OK, so the
                        // marker goes in last.
                        cmdWrite = new CommandWRITE(_logger, 0, writeHeader); //finish writing header here

                        response = _telnotroDevice.ExecuteCommand(cmdWrite, CancellationToken.None).Result;

                        if (response.CommandStatus != Common.STATUS_CODES.STATUS_OK) //Problems executing the command
                        {
                            retVal = NotifyConfigurationStatus(cmdWrite.CommandName, WaterLevelCalibrationStatus.TerminatedWithError, Common.STATUS_CODES.STATUS_ERROR, response.CommandStatus, "");
                            return retVal;
                        }

                        // apply changes
                        Array.ConstrainedCopy(writeHeader, 0, loggerData, 0, writeHeader.Length);
                        _telnotroDevice.DeviceMemory.StoreNewHeader(loggerData);

                        retVal = NotifyConfigurationStatus("", WaterLevelCalibrationStatus.Completed, Common.STATUS_CODES.STATUS_OK, Common.STATUS_CODES.STATUS_OK, "");
                    }
                    catch (Exception ex)
                    {
                        // Exceptions here indicate some operational problems relating to transfer commands, etc...
                        retVal = NotifyConfigurationStatus("", WaterLevelCalibrationStatus.TerminatedWithError, Common.STATUS_CODES.STATUS_ERROR, Common.STATUS_CODES.STATUS_ERROR, "");
                    }

                    finally
                    {
                        // Restart keepalive
                        Task.Run(async () => {
                            // Queued with Task.Run and not awaited, so the message can be returned
                            // before the keepalive has restarted. Because it sits in finally, it
                            // runs after success, after the early error returns and after
                            // exceptions alike.
                            if (null != _telnotroDevice.KeepAliveOperation)
                            {
                                await _telnotroDevice.KeepAliveOperation.StartTask();
                            }
                        });
                    }

                    return retVal;
                }
            );
        }

        /// <summary>
        /// Logs the stage, then overwrites the shared status object's three fields and publishes it
        /// through Common.Messenger.Current; commandName shows up only in the log line.
        /// </summary>
        private WaterLevelCalibrationOperationMessage NotifyConfigurationStatus(string commandName, WaterLevelCalibrationStatus calibrationStatus,
            Common.STATUS_CODES statusCode, Common.STATUS_CODES statusSubCode, string message)
        {
            _logger.Debug(String.Format("ConfigureDevice: Command {0}, Progress State {1},  Calibration State {2}, ProgressError {3}", commandName, statusCode, calibrationStatus, statusSubCode));

            status.Status = statusCode;
            status.SubStatus = statusSubCode;
            status.CalibrationStatus = calibrationStatus;
            Common.Messenger.Current.Publish(status);
            return status;
        }

        /// <summary>
        /// Builds each value from a device property converted to bytes. Reference level, density
        /// and calculated level are floats, the two unit codes are single bytes and the reference
        /// time is a 32-bit integer. Each value replaces the tag with the given number in
        /// loggerData.
        /// </summary>
        private byte[] EditHOBOFile(Device updatedDevice, byte[] loggerData)
        {
            // update memory with updated device info - memory is updated in the following order
            // 1. Logger Refrence Water Level (INFO - 35015)
            // 2. Logger Refrence Water Level Units (INFO - 35019)
            // 3. Logger Refrence Water Level Time (INFO - 35016)
            // 4. Water Density (INFO - 34925)
            // 5. Water Density Units (INFO - 35020)
            // 6. last calculated WaterLevel (INFO - 35021)
            // 7. ALARMS AlarmLowDeltaValue & AlarmHighDeltaValue

            var refWaterLevel = UtilityMethods.ConvertFloatToBytes(updatedDevice.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsFloat);
            // loggerData is passed by ref, so each call works on whatever array the previous call
            // left there.
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 35015u, refWaterLevel);

            var refUnit = UtilityMethods.ConvertByteToBytes(updatedDevice.GetProperty("ReferenceWaterLevelUnits").GetPropertyValue().AsInteger8);
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 35019u, refUnit);

            var refLevelTime = UtilityMethods.ConvertIntegerToBytes(updatedDevice.GetProperty("ReferenceWaterLevelTime").GetPropertyValue().AsInteger32);
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 35016u, refLevelTime);

            var waterDen = UtilityMethods.ConvertFloatToBytes(updatedDevice.GetProperty("WaterDensity").GetPropertyValue().AsFloat);
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 34925u, waterDen);

            var waterDenUnit = UtilityMethods.ConvertByteToBytes(updatedDevice.GetProperty("WaterDensityUnits").GetPropertyValue().AsInteger8);
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 35020u, waterDenUnit);

            var waterLevGal = UtilityMethods.ConvertFloatToBytes(updatedDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsFloat);
            HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 35021u, waterLevGal);

            // First throws InvalidOperationException when no sensor property has PropSelected
            // equal to 42. That exception reaches SetReferenceWaterLevel's catch and ends the run
            // as TerminatedWithError.
            PropertyEntry SensorProp = updatedDevice.GetSensorPropertiesOrdered().First(s => s.GetUpdatedSensorProperties().PropSelected.AsInteger32 == 42);

            // The alarm tags are rewritten only for enabled alarms; a disabled alarm keeps
            // whatever value the header already held.
            if (SensorProp.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
            {
                var upperRange = UtilityMethods.ConvertFloatToBytes(SensorProp.GetUpdatedSensorProperties().AlarmHighDeltaValue.AsFloat);
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 34862u, upperRange);
            }

            if (SensorProp.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
            {
                var lowerRange = UtilityMethods.ConvertFloatToBytes(SensorProp.GetUpdatedSensorProperties().AlarmLowDeltaValue.AsFloat);
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, 34861u, lowerRange);
            }

            return loggerData;
        }
    }
}
