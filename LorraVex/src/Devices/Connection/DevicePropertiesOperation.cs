/*
 * Builds a device's property set in stages: YAML defaults for the model, then properties parsed
 * from header tags, then post-processing, then start-time values in the device's time zone. The
 * header comes from one of two places: the caller's raw bytes, or one or two DATAREAD commands of
 * 2048 bytes each, cut to the StartOfData length. If the header has already been stored in device
 * memory, it is only re-parsed. An invalid header is recorded in HeaderState and published as a
 * HeaderStateMessage, and the YAML defaults are then converted in its place. The sensor overloads
 * only parse a YAML file and return the dictionary without touching the device.
 */
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Commands;
using LorraVex.HOBO;
using LorraVex.Utilities;
using System;
using System.Threading;
using LorraVex.Logs;
using System.Runtime.CompilerServices;

namespace LorraVex.Devices.Connection
{
    /// <summary>
    /// Used to initialize the device properties, preparing it to enter logging state
    /// </summary>

    public class DevicePropertiesOperation : Operation
    {
        private readonly ILogger _logger;

        /// <summary>
        /// The field is fixed to true, so every parse below also dumps its YAML properties to the
        /// log.
        /// </summary>
        private readonly bool debug = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public DevicePropertiesOperation(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Request device to push its memory for parsing header data, merge information from YAML file and construct device properties
        /// </summary>
        public void PopulateDeviceWithPropertiesAndHeaderTags(Device telnotroDevice, CancellationToken token)
        {
            // Passing null for raw makes the main overload read the header from the device with
            // DATAREAD.
            PopulateDeviceWithPropertiesAndHeaderTags(telnotroDevice, null, token);
        }

        /// <summary>
        /// raw, when given, must hold the header from offset 0 and can supply up to 4096 bytes.
        /// Execution blocks on each DATAREAD through .Result, so the calling thread waits for the
        /// device.
        /// </summary>
        public void PopulateDeviceWithPropertiesAndHeaderTags(Device telnotroDevice, byte[] raw, CancellationToken token)
        {

            DateTime debugTime;
            TimeSpan loopTime;
            TimeSpan totalTime;

            DateTime tempTime = DateTime.Now;
            DateTime startTime = DateTime.Now;

            PropertyParser parser = new PropertyParser(_logger, telnotroDevice);

            // The model's YAML is merged first, so the StartOfData property read below is
            // available before any header data exists.
            PropertyDictionary DeviceProperties = parser.ParseLoggerYamlFile(telnotroDevice.ModelNumber.ToString(), true);

            telnotroDevice.MergeProperties(DeviceProperties);

            // This is the only explicit cancellation check; the DATAREAD calls also receive the
            // token.
            token.ThrowIfCancellationRequested();

            // endTime marks the end of the YAML stage and is the starting point for the
            // header-stage timing logged later.
            DateTime endTime = DateTime.Now;

            if (debug)
            {
                parser.DumpYAMLPropertiesToLog(telnotroDevice.ModelNumber.ToString() + ".yml", telnotroDevice.DeviceProperties);
            }

            // The count before header parsing is logged next to the count after it, showing how
            // many properties the header tags added.
            int initialPropertiesCount = telnotroDevice.GetPropertyCount();

            // device is asked to push its memory and hence fill up the buffer with factory loaded header tags
            if (telnotroDevice.DeviceMemory.GetDeviceData() == null)
            {
                // StartOfData sets the header buffer size. Bytes not filled by a read stay zero.
                int headerUnitLength = telnotroDevice.GetProperty("StartOfData").GetPropertyValue().AsInteger32;
                byte[] headerUnit = new byte[headerUnitLength];

                if (raw != null)
                {
                    // The copy is capped at 2048 bytes and at the buffer size. Example: raw of
                    // 3000 bytes with StartOfData 4096 copies 2048; raw of 1000 copies 1000 and
                    // leaves the rest zero.
                    int length = Math.Min(raw.Length < 2048 ? raw.Length : 2048, headerUnitLength);
                    Array.ConstrainedCopy(raw, 0, headerUnit, 0, length);
                }
                else
                {
                    // First read: 2048 bytes from offset 0. Any further bytes are read only after
                    // the header passes validation.
                    CommandDATAREAD readCommand = new CommandDATAREAD(_logger,0, 2048);
                    CommandResponse MyCommandResponse = telnotroDevice.ExecuteCommand(readCommand, token).Result;

                    if (MyCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                    {
                        _logger.Error("PopulateDeviceWithPropertiesAndHeaderTags: Throwing exception on first DATAREAD");
                        // Code 1 marks a failure on the first read; code 2 below marks one on the
                        // second.
                        throw new COMMAND_EXCEPTION(1, string.Format("DATAREAD command failed with code {0}", MyCommandResponse.CommandStatus));
                    }

                    int length = Math.Min(MyCommandResponse.ResponseData.Length < 2048 ? MyCommandResponse.ResponseData.Length : 2048, headerUnitLength);
                    Array.ConstrainedCopy(MyCommandResponse.ResponseData, 0, headerUnit, 0, length);
                }


                // The four error states are each recorded on the device and published, and nothing
                // is stored or parsed for them. Any other result is treated as a valid header.
                switch (UtilityMethods.IsValidHeader(headerUnit, 512))
                {
                    case HEADER_STATE.HEADER_TAG_INVALID:
                        {
                            telnotroDevice.HeaderState = HEADER_STATE.HEADER_TAG_INVALID;
                            Messenger.Current.Publish(new HeaderStateMessage() { State = HEADER_STATE.HEADER_TAG_INVALID });
                            break;
                        }

                    case HEADER_STATE.HEADER_TAG_DATA_CORRUPTED:
                        {
                            telnotroDevice.HeaderState = HEADER_STATE.HEADER_TAG_DATA_CORRUPTED;
                            Messenger.Current.Publish(new HeaderStateMessage() { State = HEADER_STATE.HEADER_TAG_DATA_CORRUPTED });
                            break;
                        }

                    case HEADER_STATE.HEADER_TAG_MISSING:
                        {
                            telnotroDevice.HeaderState = HEADER_STATE.HEADER_TAG_MISSING;
                            Messenger.Current.Publish(new HeaderStateMessage() { State = HEADER_STATE.HEADER_TAG_MISSING });
                            break;
                        }
                    case HEADER_STATE.HEADER_ASSEMBLY_ERROR:
                        {
                            telnotroDevice.HeaderState = HEADER_STATE.HEADER_ASSEMBLY_ERROR;
                            Messenger.Current.Publish(new HeaderStateMessage() { State = HEADER_STATE.HEADER_ASSEMBLY_ERROR });
                            break;
                        }

                    default:
                        {
                            if (raw == null) {

                                // A second read is needed only when the header is longer than the
                                // first 2048 bytes.
                                if (headerUnitLength > 2048)
                                {
                                    CommandDATAREAD readCommand = new CommandDATAREAD(_logger, 2048, 2048);
                                    CommandResponse MyCommandResponse = telnotroDevice.ExecuteCommand(readCommand, token).Result;

                                    if (MyCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
                                    {
                                        _logger.Error("PopulateDeviceWithPropertiesAndHeaderTags: Throwing exception on second DATAREAD");
                                        throw new COMMAND_EXCEPTION(2, string.Format("DATAREAD command failed with code {0}", MyCommandResponse.CommandStatus));
                                    }

                                    // The usable length is the smaller of the reported
                                    // ResponseLength and the actual array length. A null
                                    // ResponseData counts as zero bytes.
                                    int responseLength = MyCommandResponse.ResponseData == null ? 0 : Math.Min(MyCommandResponse.ResponseLength, MyCommandResponse.ResponseData.Length);
                                    // Only the part of the header past 2048 is copied. Example:
                                    // StartOfData 3000 and a 2048-byte reply copy 952 bytes at
                                    // offset 2048.
                                    int length = Math.Max(0, Math.Min(responseLength, headerUnitLength - 2048));
                                    Array.ConstrainedCopy(MyCommandResponse.ResponseData ?? new byte[0], 0, headerUnit, 2048, length);
                                }
                                // The assembled header is stored so it can be re-read from memory
                                // below and on later calls.
                                telnotroDevice.DeviceMemory.StoreNewHeader(headerUnit);
                            }
                            else {
                                
                                // only include raw data (header data from advertisement packets if filled up and not complete)
                                if (raw.Length > 2048 && headerUnitLength > 2048) {
                                    // Bytes 2048 onward of raw fill the rest of the buffer.
                                    // Example: raw of 3000 bytes with StartOfData 4096 copies
                                    // min(952, 2048) = 952; raw of 5000 copies 2048.
                                    int length = Math.Min(raw.Length < 4096 ? (raw.Length - 2048) : 2048, headerUnitLength - 2048);
                                    Array.ConstrainedCopy(raw, 2048, headerUnit, 2048, length);
                                }
                                telnotroDevice.DeviceMemory.StoreNewHeader(headerUnit);
                            }
                            _logger.Debug("PopulateDeviceWithPropertiesAndHeaderTags: Data returned = " + UtilityMethods.ByteArrayToHexString(telnotroDevice.DeviceMemory.GetHeaderData()));

                            try
                            {
                                int numHeadersAdded = HOBOHeaderTag.GetHeaderPropertyList(telnotroDevice.DeviceMemory.GetHeaderData(), telnotroDevice, _logger);
                                _logger.Debug(string.Format("PopulateDeviceWithPropertiesAndHeaderTags: Property entry counts: before call to get properties from header tags = {0}, after call = {1}", initialPropertiesCount, telnotroDevice.GetPropertyCount()));
                            }
                            catch (Exception ex)
                            {
                                _logger.Error("PopulateDeviceWithPropertiesAndHeaderTags: HOBOHeaderTag threw exception " + ex.Message);
                                // Any parsing exception is rethrown as HEADER_TAG_EXCEPTION with
                                // code 4, so no valid state is published for that header.
                                throw new HEADER_TAG_EXCEPTION(4, ("HOBOHeaderTag.GetHeaderPropertyList failed with message " + ex.Message));
                            }
                            // The header is marked valid only after the tags have been parsed
                            // without error.
                            telnotroDevice.HeaderState = HEADER_STATE.HEADER_TAG_VALID;
                            Messenger.Current.Publish(new HeaderStateMessage() { State = HEADER_STATE.HEADER_TAG_VALID });
                            break;
                        }
                }
            }
            else
            {
                // The header is already in device memory, so it is parsed again without a device
                // read, and HeaderState keeps its earlier value.
                try
                {
                    int numHeadersAdded = HOBOHeaderTag.GetHeaderPropertyList(telnotroDevice.DeviceMemory.GetHeaderData(), telnotroDevice, _logger);
                    _logger.Debug(string.Format("PopulateDeviceWithPropertiesAndHeaderTags: Property entry counts: before call to get properties from header tags = {0}, after call = {1}", initialPropertiesCount, telnotroDevice.GetPropertyCount()));
                }
                catch (Exception ex)
                {
                    _logger.Error("PopulateDeviceWithPropertiesAndHeaderTags: HOBOHeaderTag threw exception " + ex.Message);
                    throw new HEADER_TAG_EXCEPTION(4, ("HOBOHeaderTag.GetHeaderPropertyList failed with message " + ex.Message));
                }
            }

            debugTime = DateTime.Now;

            // This duration covers header reading and parsing, measured from the end of the YAML
            // stage.
            loopTime = debugTime - endTime;
            _logger.Verbose(string.Format("PopulateDeviceWithPropertiesAndHeaderTags: Time to parse read and process header tags was {0} seconds", loopTime));

            PropertyConversions conversions = new PropertyConversions(telnotroDevice, _logger);

            // revert to defaults from the YAML file
            if (telnotroDevice.HeaderState != HEADER_STATE.HEADER_TAG_VALID)
                conversions.ConvertInboundInvalidHeaderProperties(telnotroDevice);
            // Post-processing failures are logged and do not stop the operation; the commit below
            // still runs.
            try
            {
                conversions.PostProcessInboundProperties();
            }
            catch (Exception ex)
            {
                _logger.Error("PopulateDeviceWithPropertiesAndHeaderTags: PropertyConversions.PostProcessProperties threw exception " + ex.Message);
            }

            endTime = DateTime.Now;

            loopTime = endTime - debugTime;
            _logger.Verbose(string.Format("PopulateDeviceWithPropertiesAndHeaderTags: Time to post-process properties was {0} seconds", loopTime));

            totalTime = endTime - startTime;
            _logger.Verbose(string.Format("PopulateDeviceWithPropertiesAndHeaderTags: Total time to process YAML and header tags was {0} seconds", totalTime));

            // Committing here captures the merged YAML, header and post-processed values.
            telnotroDevice.DeviceProperties.Commit();
            
            // The time zone is looked up through the time zone service using the device's
            // StartTZString property.
            TimeZoneInfo tzi = NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(telnotroDevice.GetProperty("StartTZString").GetPropertyValue().AsString);
            DateTime startTimeDate = telnotroDevice.GetProperty("StartTime").GetPropertyValue().AsDateTime;
            // Daylight or standard zone name is chosen by whether StartTime falls in daylight
            // saving time in that zone.
            string zoneName = tzi.IsDaylightSavingTime(startTimeDate) ? tzi.DaylightName : tzi.StandardName;

            DateTime inTimeZone = DateTime.SpecifyKind(startTimeDate, DateTimeKind.Unspecified);
            // StartTime is treated as UTC and converted into the device's zone.
            inTimeZone = TimeZoneInfo.ConvertTime (startTimeDate, TimeZoneInfo.Utc, tzi);

            telnotroDevice.SetProperty("StartTimeInTZ", new PropertyValue(inTimeZone));
            // StartTimeTZ combines the string form of StartTimeInTZ with the zone name chosen
            // above.
            telnotroDevice.SetProperty("StartTimeTZ", new PropertyValue(telnotroDevice.GetProperty("StartTimeInTZ").GetPropertyValue().AsString + " " + zoneName));

            _logger.Debug(string.Format("DevicePropertiesOperation.PopulateDeviceWithPropertiesAndHeaderTags : properties found {0}", telnotroDevice.DeviceProperties.Count));

        }

        /// <summary>
        /// Parses a logger-format YAML file with the device as context, passing false where the
        /// device path passes true. The result is returned, not merged into the device.
        /// </summary>
        public PropertyDictionary PopulateSensorProperties(string yamlFileName, Device telnotroDevice)
        {
            PropertyParser parser = new PropertyParser(_logger, telnotroDevice);


            PropertyDictionary SensorProperties = parser.ParseLoggerYamlFile(yamlFileName, false);

            if (debug)
            {
                parser.DumpYAMLPropertiesToLog(yamlFileName, SensorProperties);
            }

            return SensorProperties;
        }

        /// <summary>
        /// Parses a sensor-format YAML file with no device context. Only the returned dictionary
        /// holds the properties.
        /// </summary>
        public PropertyDictionary PopulateSensorProperties(string yamlFileName)
        {
            PropertyParser parser = new PropertyParser(_logger, null);


            PropertyDictionary SensorProperties = parser.ParseSensorYamlFile(yamlFileName, false);

            if (debug)
            {
                parser.DumpYAMLPropertiesToLog(yamlFileName, SensorProperties);
            }

            return SensorProperties;

        }

    }
}
