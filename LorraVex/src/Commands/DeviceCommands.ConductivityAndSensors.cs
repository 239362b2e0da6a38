/*
 * Builds the request packets for a set of logger, gateway, conductivity-calibration and sensor
 * commands, and decodes their replies. Each command class follows the same pattern. Its
 * constructor allocates _commandBytes through InitializeCommandBytes, writes CommandByte and
 * SubCommandByte into the header slots, and then writes its parameters from index 5 onward. Where
 * ProcessCommandResults is declared, it casts the reply to CommandResponse and checks
 * CommandStatus against STATUS_CODES.OK. On success it decodes fixed offsets of ResponseData into
 * public fields or properties, so callers must read those only after that call has returned true.
 * The three gateway setters share GatewayDeviceCommands, which holds the decoded gateway response
 * code.
 */
namespace LorraVex.Commands
{
    using Common;
    using Logs;
    using Newtonsoft.Json;
    using Sensors;
    using Serilog.Core;
    using Utilities;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using static Utilities.UtilityMethods;
    using Devices.Calibration;
    using Devices.Calibration.Conductivity;
    using Devices;
    using Devices.Configuration.Gateway;
    using Devices.States;
    using Platform.Devices.BLE;

    public partial class DeviceCommands
    {
        public partial class CommandSETUSERNAME : GatewayDeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Returns true only when the reply status is OK and the gateway code can be decoded.
            /// Response bytes 2 to 5 (Skip 2, Take 4) go to GetGatewayResponseCode. A non-OK status
            /// returns false and leaves GatewayResponseCode at its previous value, which is the
            /// type default if it was never set.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK)
                {
                    try
                    {
                        // Any exception thrown while slicing or decoding is caught below. It is
                        // logged at Debug level and turned into a false result instead of
                        // propagating to the caller.
                        GatewayResponseCode = GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(string.Format("CommandSETUSERNAME.ProcessCommandResults: Error while setting username. {0} {1}",
                            ex.ToString(), ex.StackTrace));
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Packet has a single fixed parameter byte of 1 at index 5 after the header. The reply is
        /// decoded into GatewayResponseCode the same way as the other gateway setters.
        /// </summary>
        public class CommandSETPASSWORD : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETPASSWORD(ILogger logger) : base(logger, 128, 19)
            {
                CommandName = "CommandSETPASSWORD";
                DataSizeNeeded = 20;
                this._commandBytes = InitializeCommandBytes(4, true);
                this._commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                this._commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // Constant flag byte; no constructor argument reaches the packet.
                this._commandBytes[5] = 1;
            }
            /// <summary>
            /// Same result rule as the username command: OK status plus a decodable four-byte slice
            /// starting at response offset 2 gives true, and everything else gives false.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK)
                {
                    try
                    {
                        GatewayResponseCode = GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(string.Format("CommandSETPASSWORD.ProcessCommandResults: Error while setting password. {0} {1}",
                            ex.ToString(), ex.StackTrace));
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Base for commands whose reply carries a gateway response code. It only adds the
        /// GatewayResponseCode field and passes the logger, command byte and subcommand byte
        /// through to DeviceCommands.
        /// </summary>
        public class GatewayDeviceCommands : DeviceCommands
        {
            /// <summary>
            /// Written only by a derived ProcessCommandResults after an OK reply is decoded without
            /// error, so it is meaningful only after that call returns true.
            /// </summary>
            internal GATEWAY_RESPONSE_CODE GatewayResponseCode;
            public GatewayDeviceCommands(ILogger logger, byte commandByte, byte subCommandByte) :
                base(logger, commandByte, subCommandByte)
            {
            }
        }
        /// <summary>
        /// Encodes one on/off byte at index 5: true becomes 1 and false becomes 0. It reuses the
        /// gateway response-code decoding of the other setters.
        /// </summary>
        public class CommandSETDHCPCOMMAND : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETDHCPCOMMAND(ILogger logger, bool dhcpEnabled) : base(logger, 128, 1)
            {
                CommandName = "CommandSETDHCPCOMMAND";
                DataSizeNeeded = 60;
                this._commandBytes = InitializeCommandBytes(3, true);
                this._commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                this._commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                this._commandBytes[5] = dhcpEnabled ? (byte)1 : (byte)0;

            }
            /// <summary>
            /// Mirrors the other gateway setters. OK status leads to decoding response bytes 2 to 5
            /// into GatewayResponseCode. A decode exception is logged and returns false, and a
            /// non-OK status returns false without touching the field.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK)
                {
                    try
                    {
                        GatewayResponseCode = GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(string.Format("CommandSETDHCPCOMMAND.ProcessCommandResults: Error while setting DHCP. {0} {1}",
                            ex.ToString(), ex.StackTrace));
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }       
        /// <summary>
        /// Reads the factory conductivity calibration as a 32-bit float. After a successful
        /// ProcessCommandResults, ConductivityFactoryCal holds the raw four bytes in host order and
        /// ConductivityFactoryCalValue holds the decoded number. Both keep their initial null and
        /// 0.0 until then.
        /// </summary>
        public class CommandGETCONDUCTIVITYCAL : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public byte[] ConductivityFactoryCal { get; set; } = null;
            public double ConductivityFactoryCalValue { get; set; } = 0.0;

            public CommandGETCONDUCTIVITYCAL(ILogger logger) : base(logger, 144, 2)
            {
                CommandName = "GETCONDUCTIVITYCAL";
                DataSizeNeeded = 14;
                _commandBytes = InitializeCommandBytes(10, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The five fixed bytes at indices 5 to 9 are sent unchanged on every request; no
                // constructor argument alters them.
                _commandBytes[5] = 0x00;
                _commandBytes[6] = 0x01;
                _commandBytes[7] = 0x30;
                _commandBytes[8] = 0x00;
                _commandBytes[9] = 0x07;
            }
            /// <summary>
            /// On OK, copies response bytes 4 to 7 and converts them to a float. It returns false
            /// on any other status, leaving both properties unchanged. ConstrainedCopy throws if
            /// ResponseData is shorter than 8 bytes.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK)
                {
                    ConductivityFactoryCal = new byte[4];
                    Array.ConstrainedCopy(((CommandResponse)commandResponse).ResponseData, 4, ConductivityFactoryCal, 0, ConductivityFactoryCal.Length);
                    // The reply stores the float most significant byte first, while BitConverter
                    // reads in host order, so the bytes are reversed on little-endian hosts. For
                    // example, wire bytes 3F 80 00 00 become 00 00 80 3F and decode to 1.0.
                    if (BitConverter.IsLittleEndian == true)
                        Array.Reverse(ConductivityFactoryCal);
                    ConductivityFactoryCalValue = BitConverter.ToSingle(ConductivityFactoryCal, 0);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Sends a single control code that starts, stops or cancels conductivity calibration.
        /// Success is judged only by the reply status.
        /// </summary>
        public class CommandCONTROLCONDUCTIVITYCAL : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Values are the implicit enum ordinals and are written directly as the packet byte:
            /// TYPE_START is 0, TYPE_STOP is 1 and TYPE_CANCEL is 2. Reordering the members would
            /// change what is sent.
            /// </summary>
            public enum ConductivityCAL_ControlType
            {
                TYPE_START,
                TYPE_STOP,
                TYPE_CANCEL
            };

            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandCONTROLCONDUCTIVITYCAL(ConductivityCAL_ControlType type, ILogger logger) : base(logger, 5, 37)
            {
                CommandName = "CONTROLCONDUCTIVITYCAL";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(3, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = (byte)type;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Writes a calibration result as fixed-point integers plus a timestamp. Layout: factory
        /// cal at 5 to 6, solution at 7 to 8, date at 9 to 12. Byte order inside each field comes
        /// from the Convert helpers.
        /// </summary>
        public class CommandSETCONDUCTIVITYCAL : DeviceCommands, IDeviceCommand
        {
            public enum CONDUCTIVITYCAL_ControlType
            {
                TYPE_START,
                TYPE_STOP,
                TYPE_CANCEL
            };

            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETCONDUCTIVITYCAL(CalibrationObject calibration, ILogger logger) : base(logger, 5, 36)
            {
                CommandName = "SETCONDUCTIVITYCAL";
                DataSizeNeeded = 20;
                // Scaled by 10000 and truncated to an unsigned 16-bit value, so four decimal
                // places survive; for example 0.5 becomes 5000. Only values from 0 up to 6.5535
                // fit after scaling.
                var factoryCalBytes = ConvertUShortToBytes((UInt16)(calibration.ConductivityFactoryCal * 10000));
                // Scaled by 1000 and negated before truncation, so 2.5 is sent as -2500. After
                // scaling, the value must fit a signed 16-bit range.
                var solutionBytes = ConvertShortToBytes((Int16)(calibration.ConductivitySolution * -1000));
                // Four bytes taken from the seconds count that secondsSinceIOSReference returns
                // for the calibration date.
                var dateBytes = ConvertIntegerToBytes(UtilityMethods.secondsSinceIOSReference(calibration.Date));
                _commandBytes = InitializeCommandBytes(10, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                Array.ConstrainedCopy(factoryCalBytes, 0, _commandBytes, 5, 2);
                Array.ConstrainedCopy(solutionBytes, 0, _commandBytes, 7, 2);
                Array.ConstrainedCopy(dateBytes, 0, _commandBytes, 9, 4);
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }

        /// <summary>
        /// Sends a request with three fixed bytes, 00 01 30, at indices 5 to 7. The calibration
        /// argument does not reach the packet, and success depends only on the reply status.
        /// </summary>
        public class CommandEXECUTEJSONCONFIGURATION : DeviceCommands, IDeviceCommand
        {
            public enum CONDUCTIVITYCAL_ControlType
            {
                TYPE_START,
                TYPE_STOP,
                TYPE_CANCEL
            };

            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandEXECUTEJSONCONFIGURATION(CalibrationObject calibration, ILogger logger) : base(logger, 144, 1)
            {
                CommandName = "EXECUTEJSONCONFIGURATION";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(10, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = 0x00;
                _commandBytes[6] = 0x01;
                _commandBytes[7] = 0x30;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }

        /// <summary>
        /// Uploads one calibration point. Index 5 holds the buffer slot number, followed by three
        /// floats of four bytes each at 6, 10 and 14: factory cal, temperature in Celsius and
        /// solution value. The doubles from the reading are narrowed to float first.
        /// </summary>
        public class CommandSETCONDUCTIVITYBUFFER : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETCONDUCTIVITYBUFFER(ICalibrationPoint point, ILogger logger) : base(logger, 5, 38)
            {
                CommandName = "SETCONDUCTIVITYBUFFER";
                DataSizeNeeded = 20;
                byte n=0x00;
                // Buffer0 through Buffer4 map to slots 0 through 4. Any other point type matches
                // no case and leaves n at 0, so it is sent as slot 0.
                switch(point.Type)
                {
                    case CalibrationPointType.Buffer0:
                        n = 0;
                        break;
                    case CalibrationPointType.Buffer1:
                        n = 1;
                        break;
                    case CalibrationPointType.Buffer2:
                        n = 2;
                        break;
                    case CalibrationPointType.Buffer3:
                        n = 3;
                        break;
                    case CalibrationPointType.Buffer4:
                        n = 4;
                        break;
                }
              
                var factoryCalBytes = ConvertFloatToBytes((float)point.Reading.ConductivityFactoryCal);
                var temperatureBytes = ConvertFloatToBytes((float)point.Reading.TempC);
                var solutionBytes = ConvertFloatToBytes((float)point.Reading.ConductivitySolution);
                _commandBytes = InitializeCommandBytes(15, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;           
                _commandBytes[5] = n;               
                Array.ConstrainedCopy(factoryCalBytes, 0, _commandBytes, 6, 4);
                Array.ConstrainedCopy(temperatureBytes, 0, _commandBytes, 10, 4);
                Array.ConstrainedCopy(solutionBytes, 0, _commandBytes, 14, 4);
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Carries one chunk of an arbitrary payload. Indices 5 to 6 hold the packet number, 7 to 8
        /// hold the chunk length and the data follows from index 9. The buffer is sized 6 plus the
        /// data length, so data must not be null.
        /// </summary>
        public class CommandSETBUFFER : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETBUFFER(short packetNumber, byte[] data, ILogger logger) : base(logger, 0x90, 0x10)
            {
                CommandName = "SETBUFFER";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(6 + data.Length, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                Array.Copy(ConvertShortToBytes(packetNumber), 0, _commandBytes, 5, 2);
                // The length is cast to short, so it is exact only for chunks up to 32767 bytes.
                Array.Copy(ConvertShortToBytes((short)data.Length), 0, _commandBytes, 7, 2);
                Array.Copy(data, 0, _commandBytes, 9, data.Length);
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// The packet shape depends on whether this is packet 0. For packet 0 the layout is 0 at
        /// index 5, then 3, then the two length bytes at 7 to 8. Any other packet number omits the
        /// leading 0, giving 3 at index 5 and the length at 6 to 7. The packet number itself is
        /// never written.
        /// </summary>
        public class CommandWRITETOFLASH : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandWRITETOFLASH(short packetNumber, short length, ILogger logger) : base(logger, 0x90, 0x04)
            {
                CommandName = "WRITETOFLASH";
                DataSizeNeeded = 20;

                // Computes 6 for packet 0 and 5 otherwise; the extra byte is the leading 0 written
                // below.
                var commandLength = 2 + (packetNumber == 0 ? 1 : 0) + 1 + 2;

                _commandBytes = InitializeCommandBytes(commandLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                int index = 5;

                if (packetNumber == 0)
                {
                    _commandBytes[index++] = 0;
                }

                // Constant marker byte, placed right after the optional leading 0.
                _commandBytes[index++] = 3;
                Array.Copy(ConvertShortToBytes(length), 0, _commandBytes, index, 2);
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Targets one sensor by serial number, written as four bytes at indices 5 to 8.
        /// </summary>
        public class CommandBOOTLOADSENSOR : DeviceCommands, IDeviceCommand 
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            public CommandBOOTLOADSENSOR(ILogger logger, uint serialNumber) : base(logger, 0x90, 0x05)
            {
                CommandName = "BOOTLOADSENSOR";
                DataSizeNeeded = 20;

                var commandLength = 6;

                _commandBytes = InitializeCommandBytes(commandLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // GetBytes returns host order, and Reverse flips it. On a little-endian host the
                // serial goes out most significant byte first, so 0x01020304 is written as 01 02
                // 03 04.
                Array.Copy(BitConverter.GetBytes(serialNumber).Reverse().ToArray(), 0, _commandBytes, 5, 4);
   
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Requests the list of attached sensors. The request is only the two header bytes, and the
        /// reply is unpacked into SensorSerialNumbers.
        /// </summary>
        public class CommandGETSENSORLIST : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// Created once per instance and only ever appended to, so calling
            /// ProcessCommandResults twice on the same object accumulates duplicate entries.
            /// </summary>
            public List<uint> SensorSerialNumbers = new List<uint>();
            public CommandGETSENSORLIST(ILogger logger) : base(logger, 0x90, 0x07)
            {
                CommandName = "GETSENSORLIST";
                DataSizeNeeded = 60;

                var commandLength = 2;

                _commandBytes = InitializeCommandBytes(commandLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
            /// <summary>
            /// Response byte 4 is the sensor count, followed by one four-byte serial per sensor
            /// starting at offset 5. With a count of 2, serials are read from offsets 5 to 8 and 9
            /// to 12. A count of 0 adds nothing but still returns true.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if ((commandResponse as CommandResponse).CommandStatus == STATUS_CODES.OK)
                {
                    int numSensors = (commandResponse as CommandResponse).ResponseData[4];
                    int index = 5;

                    for (int i = 0; i < numSensors; i++)
                    {
                        var serialNumber = UtilityMethods.ConvertBytesToUInt32((commandResponse as CommandResponse).ResponseData, index);

                        SensorSerialNumbers.Add(serialNumber);
                        index += 4;
                    }
                }
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Queries one sensor's model, revisions and current job. The serial from the constructor
        /// is sent at indices 5 to 8 and also copied into the decoded status.
        /// </summary>
        public class CommandGETSENSORINFO : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            /// <summary>
            /// Stays null until a reply with OK status has been processed.
            /// </summary>
            public ISensorStatus SensorStatus;
            private uint serialNumber;
            public CommandGETSENSORINFO(ILogger logger, uint sensorSerialNumber) : base(logger, 0x90, 0x08)
            {
                CommandName = "GETSENSORINFO";
                DataSizeNeeded = 20;
                serialNumber = sensorSerialNumber;

                var commandLength = 6;

                _commandBytes = InitializeCommandBytes(commandLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                Array.Copy(BitConverter.GetBytes(serialNumber).Reverse().ToArray(), 0, _commandBytes, 5, 4);

            }
            /// <summary>
            /// On OK, reads three 16-bit values at response offsets 4, 6 and 8 (model, hardware
            /// revision, firmware revision) and a 32-bit job id at offset 10. SerialNumber is taken
            /// from the request, not from the reply.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if ((commandResponse as CommandResponse).CommandStatus == STATUS_CODES.OK)
                {
                    var modelNo = UtilityMethods.ConvertBytesToInt16((commandResponse as CommandResponse).ResponseData, 4);
                    var hardwareRevisionNo = UtilityMethods.ConvertBytesToInt16((commandResponse as CommandResponse).ResponseData, 6);
                    var firmwareRevisionNo = UtilityMethods.ConvertBytesToInt16((commandResponse as CommandResponse).ResponseData, 8);
                    var jobId = UtilityMethods.ConvertBytesToUInt32((commandResponse as CommandResponse).ResponseData, 10);
                    SensorStatus = new SensorStatus()
                    {
                        SerialNumber = serialNumber,
                        ModelNumber = modelNo,
                        HardwareRevision = hardwareRevisionNo,
                        FirmwareRevision = firmwareRevisionNo,
                        JobId = jobId
                    };
                }
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Asks for the state of one job. The job id is encoded at indices 5 to 8 with the same
        /// byte reversal as the sensor commands.
        /// </summary>
        public class CommandGETJOBSTATUS : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            public IJobInfo JobStatus;
            private uint jobId;
            public CommandGETJOBSTATUS(ILogger logger, uint jobId) : base(logger, 0x90, 0x06)
            {
                CommandName = "GETJOBSTATUS";
                DataSizeNeeded = 20;
                this.jobId = jobId;

                var commandLength = 6;

                _commandBytes = InitializeCommandBytes(commandLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                Array.Copy(BitConverter.GetBytes(jobId).Reverse().ToArray(), 0, _commandBytes, 5, 4);
            }
            /// <summary>
            /// On OK, response bytes 4 and 5 are cast directly to JobType and JobState, and byte 6
            /// is kept raw as Status. Byte values outside those enums still cast without error.
            /// JobId comes from the request.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if ((commandResponse as CommandResponse).CommandStatus == STATUS_CODES.OK)
                {
                    var jobType = (JobType)(commandResponse as CommandResponse).ResponseData[4];
                    var jobState = (JobState)(commandResponse as CommandResponse).ResponseData[5];
                    var status = (commandResponse as CommandResponse).ResponseData[6];

                    JobStatus = new JobInfo()
                    {
                        JobId = jobId,
                        JobType = jobType,
                        JobState = jobState,
                        Status = status
                    };
                }
                return (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Configures or queries a scheduled check feature through four subcommands. The subcommand
        /// code is written directly at index 4 rather than from SubCommandByte. It is remembered in
        /// _subCommand because only the get-config reply is decoded.
        /// </summary>
        public class CommandCHKBOX : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public ICheckBoxStatus CheckBoxStatus;

            /// <summary>
            /// Read by ProcessCommandResults to decide whether the reply carries configuration
            /// data.
            /// </summary>
            private readonly CHKBOXSubcommand _subCommand;

            public CommandCHKBOX(ILogger logger,
                CHKBOXSubcommand subCommand,
                bool enable,
                ChkBoxCheckFunction checkFunction,
                uint timeToMidnight) : base(logger, 0x0D, 0x06)
            {
                CommandName = "CHKBOX";
                DataSizeNeeded = 20;

                var commandLength = 11;
                _subCommand = subCommand;

                _commandBytes = InitializeCommandBytes(commandLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                // Converted once for both the set-config and change-time branches; the other
                // subcommands ignore it.
                var utcBytes = UtilityMethods.ConvertUnsignedIntegerToBytes(timeToMidnight);

                // Set-config uses indices 5 to 10; change-time places the four time bytes at 5 to
                // 8; get-config and insert-check send only the code at index 4. A subcommand value
                // outside these four cases leaves index 4 as InitializeCommandBytes set it.
                switch (subCommand)
                {
                    case CHKBOXSubcommand.CHKBOXSubcommandSetConfig:

                        _commandBytes[4] = 0; //SubCommand byte
                        _commandBytes[5] = (byte)(enable ? 1 : 0);
                        // DailyCheck gives 1 and every other function gives 2, after which
                        // ConnectionsOnly is overwritten to 0 below. So three distinct codes are
                        // possible.
                        _commandBytes[6] = (byte)((checkFunction == ChkBoxCheckFunction.DailyCheck) ? 1 : 2);

                        if(checkFunction == ChkBoxCheckFunction.ConnectionsOnly)
                        {
                            _commandBytes[6] = 0;
                        }

                        _commandBytes[7] = utcBytes[0];
                        _commandBytes[8] = utcBytes[1];
                        _commandBytes[9] = utcBytes[2];
                        _commandBytes[10] = utcBytes[3];
                        break;
                    case CHKBOXSubcommand.CHKBOXSubcommandGetConfig:
                        _commandBytes[4] = 1; //SubCommand byte
                        break;
                    case CHKBOXSubcommand.CHKBOXSubcommandInsertCheck:
                        _commandBytes[4] = 2; //SubCommand byte
                        break;
                    case CHKBOXSubcommand.CHKBOXSubcommandChangeTime:
                        _commandBytes[4] = 3; //SubCommand byte
                        _commandBytes[5] = utcBytes[0];
                        _commandBytes[6] = utcBytes[1];
                        _commandBytes[7] = utcBytes[2];
                        _commandBytes[8] = utcBytes[3];
                        break;
                }
            }
            /// <summary>
            /// Decodes only when the status is OK and the subcommand was get-config; any other OK
            /// reply returns true with CheckBoxStatus left null. Layout: byte 2 is the enabled
            /// flag, byte 3 is split into two 4-bit fields, and bytes 4 to 7 are seconds to
            /// midnight.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                var commandResult = (CommandResponse)commandResponse;
                if (commandResult.CommandStatus == STATUS_CODES.OK &&
                    _subCommand == CHKBOXSubcommand.CHKBOXSubcommandGetConfig)
                {
                    int index = 2;
                    byte[] bytes = new byte[2];
                    Array.ConstrainedCopy(commandResult.ResponseData, index, bytes, 0, 1);
                    var isDailyCheckEnabled = (bytes[0] == 1);

                    index++;
                    // The first 4-bit field of byte 3, at bit position 24, holds the completion
                    // flags. Bit 1 marks the first check and bit 0 the second.
                    var checkState = UtilityMethods.GetXBits(commandResult.ResponseData, (index * 8), 4);
                    var isFirstCheckCompleted = Convert.ToBoolean(UtilityMethods.Get1Bit((byte)checkState, 1));
                    var isSecondCheckCompleted = Convert.ToBoolean(UtilityMethods.Get1Bit((byte)checkState, 0));

                    // The other 4-bit field of byte 3, at bit position 28, is cast directly to
                    // ChkBoxCheckFunction.
                    var checkFunction = (ChkBoxCheckFunction)UtilityMethods.GetXBits(commandResult.ResponseData, (index * 8) + 4, 4);

                    index++;
                    bytes = new byte[4];
                    Array.ConstrainedCopy(commandResult.ResponseData, index, bytes, 0, 4);
                    var secondsToMidnight = UtilityMethods.ConvertBytesToUInt32(bytes, 0);

                    bool canPerformCheck = false;

                    // With DailyCheck only the first check matters. Otherwise the day is split at
                    // 12 hours (43200 seconds) before midnight. For example, 50000 seconds
                    // remaining means the first check is still pending, so the first flag decides,
                    // while 30000 seconds means the second flag decides.
                    if (checkFunction == ChkBoxCheckFunction.DailyCheck)
                    {
                        canPerformCheck = !isFirstCheckCompleted;
                    }
                    else
                    {
                        if (secondsToMidnight > 12 * 60 * 60)
                            canPerformCheck = !isFirstCheckCompleted;
                        else
                            canPerformCheck = !isSecondCheckCompleted;
                    }

                    CheckBoxStatus = new CheckBoxStatus()
                    {
                        IsDailyCheckEnabled = isDailyCheckEnabled,
                        IsFirstCheckCompleted = isFirstCheckCompleted,
                        IsSecondCheckCompleted = isSecondCheckCompleted,
                        CheckFunction = checkFunction,
                        SecondsToMidnight = secondsToMidnight,
                        CanPerformCheck = canPerformCheck
                    };
                }

                return (commandResult.CommandStatus == STATUS_CODES.OK);
            }
        }
        /// <summary>
        /// Sends one chunk of user event data with zero-based packet counters at indices 5 and 6,
        /// and the chunk copied from index 7. A null or empty chunk produces a header-only packet.
        /// </summary>
        public class CommandXFERUSERDATA : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandXFERUSERDATA(ILogger logger,
           int packetNumber,
           int totalNumPackets,
           byte[] userEventDataChunk) : base(logger, 0x05, 0x23)
            {
                CommandName = "XFERUSERDATA";
                DataSizeNeeded = 20;
                int commandLength = 4;
                if (userEventDataChunk != null)
                {
                    commandLength += userEventDataChunk.Length; //variable
                }
                // The length is cast to byte, so it is exact only while the chunk is at most 251
                // bytes.
                _commandBytes = InitializeCommandBytes((byte)commandLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // Callers pass one-based numbers, and both are sent minus one. For example, packet
                // 1 of 3 writes 2 at index 5 and 0 at index 6.
                int nPackets = totalNumPackets - 1;
                int curPacketNum = packetNumber - 1;
                _commandBytes[5] = (byte)nPackets;
                _commandBytes[6] = (byte)curPacketNum;

                if (userEventDataChunk != null && userEventDataChunk.Length > 0)
                {
                    Array.ConstrainedCopy(userEventDataChunk, 0, _commandBytes, 7, userEventDataChunk.Length);
                }

                _logger.Debug(string.Format("{0}: PacketNumber={1}, TotalNumberOfPackets={2}, UserEventDataChunk size={3}",
                    CommandName, packetNumber, totalNumPackets, userEventDataChunk != null ? userEventDataChunk.Length : 0));
            }
        }
        /// <summary>
        /// Writes a 32-bit account id as four bytes at indices 5 to 8, in whatever order
        /// GetBytesForValue returns them.
        /// </summary>
        public class CommandSETITCACCOUNT : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETITCACCOUNT(ILogger logger, int itcAccountId) : base(logger, 128, 17)
            {
                CommandName = "CommandSETITCACCOUNT";
                DataSizeNeeded = 20;
                this._commandBytes = InitializeCommandBytes(6, true);
                this._commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                this._commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                var bytes = GetBytesForValue(itcAccountId);
                this._commandBytes[5] = bytes[0];
                this._commandBytes[6] = bytes[1];
                this._commandBytes[7] = bytes[2];
                this._commandBytes[8] = bytes[3];
            }
        }
        public partial class CommandSETGATEWAYCONFIG : GatewayDeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Like the other commands, this targets the shared logger characteristic and always
            /// expects a reply.
            /// </summary>
            public bool IsReponseExpected => true;
            public IBLECharacteristic BLECharacteristic => Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
        }
    }
}
