/*
 * Requests a 64-byte sensor snapshot and turns the packed reply into converted readings keyed by
 * sensor ordinal. The catalogue entry whose LoggerPID equals the model number gives the order of
 * sensors in the payload, and each ordinal is matched in the supplied sensor list. A cursor then
 * advances by a type- and model-dependent width per sensor before Xfer converts the raw value.
 */
using System;
using LorraVex.Common;
using LorraVex.Devices.Metadata;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;


using System.Collections.Generic;
using System.Linq;
using LorraVex.Devices.Properties;
using LorraVex.Sensors;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandNEWREAD64 : DeviceCommands, IDeviceCommand
        {
            public Dictionary<int, double> SensorReadingDictionary;
            /// <summary>
            /// Set only when a battery sensor is read for models 8707, 8708 or 9472; it is true
            /// when the word read before the battery byte equals 1.
            /// </summary>
            public bool IsWaterDetect;
            private byte[] SensorBits;
            private List<PropertyEntry> OrderedSensorList;
            private short ModelNumber;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandNEWREAD64(ILogger logger, List<PropertyEntry> orderedSensorList, short modelNumber) : base(
                logger, 0x04, 0x04)
            {
                CommandName = "NEWREAD64";
                DataSizeNeeded = 64;
                OrderedSensorList = orderedSensorList;
                ModelNumber = modelNumber;
                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                    // The first two reply bytes are skipped; a reply shorter than two bytes makes
                    // size negative and the allocation throws.
                    var size = ((CommandResponse)commandResponse).ResponseData.Length - 2;
                    SensorBits = new byte[size];
                    Array.ConstrainedCopy(((CommandResponse)commandResponse).ResponseData, 2, SensorBits, 0, size);
                    var idx = 0;
                    SensorReadingDictionary = new Dictionary<int, double>();
                    // Here and in the sensor lookup below, First throws when nothing matches. Both
                    // calls lie outside the try, so a missing model or ordinal ends processing
                    // with an exception.
                    var sensorOrder = LoggerCatalogue.Loggers.First(l => ModelNumber == l.LoggerPID).NEWREADMap;

                    foreach (var ordinal in sensorOrder)
                    {
                        var sensor = OrderedSensorList.First(s =>
                            ordinal == s.GetSensorProperties().PropSensorOrdinal.AsInteger32);

                        // Sensors without a DeviceSensor are skipped and consume no payload bytes,
                        // so the cursor stays where it was.
                        if (sensor.GetSensorProperties().DeviceSensor != null)
                        {
                            try
                            {
                                int rawValue;
                                if (sensor.GetSensorProperties().PropSensorType.AsSensorTypeID ==
                                    SENSOR_TYPEID.TYPE_Battery)
                                {
                                    // For these models a four-byte word comes before the battery
                                    // byte, so five bytes are consumed. Model 9222 reads one byte
                                    // but consumes two, and every other model uses one byte.
                                    if (ModelNumber == 8707 || ModelNumber == 8708 || ModelNumber == 9472)
                                    {
                                        rawValue = (int) UtilityMethods.ConvertBytesToUInt32(SensorBits, idx);
                                        IsWaterDetect = rawValue == 1;
                                        idx = idx + 4;
                                        rawValue = UtilityMethods.ConvertBytesToUInt8(SensorBits, idx);
                                        idx = idx + 1;
                                    }
                                    else if (ModelNumber == 9222)
                                    {
                                        rawValue = UtilityMethods.ConvertBytesToUInt8(SensorBits, idx);
                                        idx = idx + 2;
                                    }
                                    else
                                    {
                                        rawValue = UtilityMethods.ConvertBytesToUInt8(SensorBits, idx);
                                        idx = idx + 1;
                                    }

                                    // The one-byte battery value is clamped to the sensor's raw
                                    // range; with a low limit of 10, a raw 3 becomes 10.
                                    if (rawValue > sensor.GetSensorProperties().SensorRangeHighRaw.AsInteger32)
                                        rawValue = sensor.GetSensorProperties().SensorRangeHighRaw.AsInteger32;
                                    else if (rawValue < sensor.GetSensorProperties().SensorRangeLowRaw.AsInteger32)
                                        rawValue = sensor.GetSensorProperties().SensorRangeLowRaw.AsInteger32;
                                }
                                else
                                {
                                    // Other sensors take four bytes; values from 0x80000000 up
                                    // turn negative in the cast to int.
                                    rawValue = (int) UtilityMethods.ConvertBytesToUInt32(SensorBits, idx);
                                    idx = idx + 4;
                                }

                                var val = sensor.GetSensorProperties().DeviceSensor.Xfer(new[] {rawValue});
                                // A second entry with the same ordinal makes Add throw. Like any
                                // error in this block, it is logged and the loop moves on, with
                                // the cursor already advanced past that sensor's bytes.
                                SensorReadingDictionary.Add(sensor.GetSensorProperties().PropSensorOrdinal.AsInteger32,
                                    val);
                            }
                            catch (Exception ex)
                            {
                                _logger?.Error("NEWREAD64: Caught exception \"" + ex.Message +
                                               "\" while setting up sensor report");
                            }
                        }
                    }

                    // Returns true on any successful status, even when some sensors were logged
                    // and left out of the dictionary.
                    return true;
                }

                return false;
            }
        }
    }
}
