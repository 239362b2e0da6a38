/*
 * Builds command frames for sensor configuration and gateway queries sent over BLE, and decodes
 * the replies that some of them expect. Each nested class passes a target configuration group and
 * a command code to the base constructor, then sets a name and a reply size and fills
 * _commandBytes with the command bytes followed by any payload at fixed offsets. Where a class
 * defines ProcessCommandResults, it checks CommandStatus for SUCCESS and reads fields out of
 * ResponseData at fixed offsets, returning false otherwise. A command's parsed fields hold
 * meaningful values only after its ProcessCommandResults has returned true for a reply to that
 * command.
 */
using LorraVex.Common;
using LorraVex.Devices.States;
using LorraVex.Logs;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Sensors;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public partial class CommandGETREFREADING : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Stores one float read from the reply at offset 2 in CalculatedWaterLevel. When the
            /// status isn't SUCCESS it returns false and leaves the field as it was.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                {
                    _logger.Verbose("CommandGETSENSHW.ProcessCommandResults: Data " + UtilityMethods.ByteArrayToHexString((commandResponse as CommandResponse).ResponseData));

                    CalculatedWaterLevel = UtilityMethods.ConvertToFloat((commandResponse as CommandResponse).ResponseData, 2);

                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Reads a remote sensor's identity block from a single reply: model, firmware, serial
        /// number, a 24-byte coefficient block and a final 32-bit calibration value, each at a
        /// fixed offset.
        /// </summary>
        public class CommandGETREMSENS : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Raw coefficient bytes. The array is replaced with a new zero-filled 24-byte array on
            /// every SUCCESS reply before any parsing, so a reply that fails part way can leave it
            /// zeroed while earlier fields already hold new values.
            /// </summary>
            public byte[] Coefficients;
            public ushort ModelNumber;
            public ushort FirmwareVersion;
            public UInt32 SerialNumber;
            public UInt32 CalibrationDateInterval;


            public CommandGETREMSENS(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_SIGNAL, (int)TargetSignalCommandBytes.GETREMSENS)
            {
                CommandName = "GETREMSENS";
                DataSizeNeeded = 20;

                // The request has no payload, so only the command byte and the sub-command byte
                // are written after initialization.
                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            /// <summary>
            /// Reply layout traced from the offsets: model at bytes 2–3, firmware at 4–5, serial at
            /// 6–9, coefficients at 10–33 and the calibration value at 34–37. A full parse
            /// therefore needs at least 38 bytes of ResponseData.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                {
                    _logger.Verbose("CommandGETREMSENS.ProcessCommandResults: Data " + UtilityMethods.ByteArrayToHexString((commandResponse as CommandResponse).ResponseData));

                    Coefficients = new byte[24];

                    // Any exception from a short reply is caught, logged and turned into a false
                    // result. Fields assigned before the failing read keep their new values, so
                    // callers should ignore them when false is returned.
                    try
                    {
                        ModelNumber = UtilityMethods.ConvertBytesToUInt16((commandResponse as CommandResponse).ResponseData, 2);
                        FirmwareVersion = UtilityMethods.ConvertBytesToUInt16((commandResponse as CommandResponse).ResponseData, 4);
                        SerialNumber = UtilityMethods.ConvertBytesToUInt32((commandResponse as CommandResponse).ResponseData, 6);

                        // BlockCopy checks bounds before it copies anything, so with fewer than 34
                        // bytes it throws and Coefficients stays zero-filled.
                        Buffer.BlockCopy((commandResponse as CommandResponse).ResponseData, 10, Coefficients, 0, 24);

                        // 10 + 24 = 34, the first byte after the coefficient block.
                        CalibrationDateInterval = UtilityMethods.ConvertBytesToUInt32((commandResponse as CommandResponse).ResponseData, 10 + 24);
                    }
                    catch (Exception ex)
                    {
                        _logger.Verbose("CommandGETREMSENS.ProcessCommandResults: Exception thrown: " + ex.Message);
                        return false;
                    }

                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Reads back two floats, a reference water level and a water density, which
        /// CommandSETWATERPARAMS writes on the sensor side.
        /// </summary>
        public class CommandGETWATERPARAMS : DeviceCommands, IDeviceCommand
        {
            public float ReferenceWaterLevel;
            public float WaterDensity;


            public CommandGETWATERPARAMS(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_SIGNAL, (int)TargetSignalCommandBytes.GETWATERPARAMS)
            {
                CommandName = "GETWATERPARAMS";
                DataSizeNeeded = 20;

                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            /// <summary>
            /// Two consecutive 4-byte floats are read: the reference level from bytes 2–5 and the
            /// density from bytes 6–9. Both fields keep their old values when the status isn't
            /// SUCCESS.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                {
                    _logger.Verbose("CommandGETSENSHW.ProcessCommandResults: Data " + UtilityMethods.ByteArrayToHexString((commandResponse as CommandResponse).ResponseData));

                    ReferenceWaterLevel = UtilityMethods.ConvertToFloat((commandResponse as CommandResponse).ResponseData, 2);
                    WaterDensity = UtilityMethods.ConvertToFloat((commandResponse as CommandResponse).ResponseData, 6);

                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Sends a water level, a density and a time offset to the sensor target in one frame.
        /// Success is judged by the reply status alone.
        /// </summary>
        public class CommandSETWATERPARAMS : DeviceCommands, IDeviceCommand
        {
            public CommandSETWATERPARAMS(float waterLevel, float density, int timeOffset, ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_SENSOR, (int)TargetSensorCommandBytes.SETWATERPARAMS)
            {
                CommandName = "SETWATERPARAMS";
                DataSizeNeeded = 20;

                // The frame has three 5-byte groups after byte 4, each made of a marker byte and a
                // 4-byte value, so the writes below reach index 19.
                _commandBytes = InitializeCommandBytes(17, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // The two floats and the int are each turned into bytes by UtilityMethods. Only
                // the first four bytes of each result are copied, and ConstrainedCopy throws
                // without changing the frame if a result is shorter than four bytes.
                byte[] waterLevelBytes = UtilityMethods.ConvertFloatToBytes(waterLevel);
                byte[] densityBytes = UtilityMethods.ConvertFloatToBytes(density);
                byte[] timeOffsetBytes = UtilityMethods.ConvertIntegerToBytes(timeOffset);

                // Each value is preceded by a byte set to 0x01: markers at 5, 10 and 15, values at
                // 6–9, 11–14 and 16–19.
                _commandBytes[5] = 0x01;
                Array.ConstrainedCopy(waterLevelBytes, 0, _commandBytes, 6, 4);

                _commandBytes[10] = 0x01;
                Array.ConstrainedCopy(densityBytes, 0, _commandBytes, 11, 4);

                _commandBytes[15] = 0x01;
                Array.ConstrainedCopy(timeOffsetBytes, 0, _commandBytes, 16, 4);

            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            /// <summary>
            /// The reply payload isn't read; only CommandStatus decides the result.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Asks which sensor IDs are attached and keeps them as four integers.
        /// </summary>
        public class CommandGETSENSHW : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Replaced by a new four-element array on each SUCCESS reply, and null until the first
            /// one.
            /// </summary>
            public int[] ConnectedSIDs;

            public CommandGETSENSHW(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_LOGGER, (int)TargetSignalCommandBytes.GETSENSHW)
            {
                CommandName = "GETSENSHW";
                DataSizeNeeded = 20;

                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                {
                    _logger.Verbose("CommandGETSENSHW.ProcessCommandResults: Data " + UtilityMethods.ByteArrayToHexString((commandResponse as CommandResponse).ResponseData));

                    // One SID is taken from each of four reply bytes, starting at offset 2 after
                    // the header, like the other replies.
                    ConnectedSIDs = new int[4];

                    ConnectedSIDs[0] = UtilityMethods.ConvertBytesToUInt8((commandResponse as CommandResponse).ResponseData, 2);
                    ConnectedSIDs[1] = UtilityMethods.ConvertBytesToUInt8((commandResponse as CommandResponse).ResponseData, 3);
                    ConnectedSIDs[2] = UtilityMethods.ConvertBytesToUInt8((commandResponse as CommandResponse).ResponseData, 4);
                    ConnectedSIDs[3] = UtilityMethods.ConvertBytesToUInt8((commandResponse as CommandResponse).ResponseData, 5);

                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Encodes a unit label as exactly three single-byte characters for one channel, together
        /// with the channel number.
        /// </summary>
        public class CommandSETLCDUNITS : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Sets the LCD units on HOBO logger.
            /// </summary>
            /// <param name="channelNumber">HOBO logger channel number to set the LCD units</param>
            /// <param name="units">The LCD units need to set on logger.</param>
            public CommandSETLCDUNITS(ILogger logger, int channelNumber, string units)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_SENSOR, (int)TargetSensorCommandBytes.SETLCDUNITS)
            {
                CommandName = "SETLCDUNITS";
                DataSizeNeeded = 20;

                // Labels shorter than three characters are padded with spaces, so "C" is sent as
                // "C" followed by two spaces.
                while (units.Length < 3)
                    units += " ";

                // Longer labels are cut to three characters, so "abcd" is sent as "abc".
                units = units.Substring(0, 3);

                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // Parsing the channel through its string form limits it to 0–255. A negative
                // channel or one above 255 throws OverflowException and no frame is built.
                _commandBytes[5] = Byte.Parse(channelNumber.ToString());
                _commandBytes[6] = 0x00;
                _commandBytes[7] = 0x00;

                // The three label bytes go at indices 8, 9 and 10, after the channel byte and two
                // zero bytes.
                int index = 8;
                foreach (char ch in units)
                {
                    // Characters below 128 are copied as their own code. A character with code 176
                    // becomes 0xF8, and any other non-ASCII character becomes 0x20, a space. For
                    // example, a code-176 character followed by 'C' is sent as F8 43 20.
                    if (ch < 128)
                    {
                        _commandBytes[index] = Convert.ToByte(ch);
                    }
                    else
                    {
                        if (ch == 176)
                            _commandBytes[index] = 0xF8;
                        else
                            _commandBytes[index] = 0x20;
                    }

                    index++;
                }

                // The log shows the label after padding and truncation, which is what is actually
                // encoded.
                _logger.Debug(string.Format("{0}: channel = {1}, SI units = {2}", CommandName, channelNumber, units));
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }

        /// <summary>
        /// Same frame layout and character mapping as CommandSETLCDUNITS; only the sub-command and
        /// the log text differ. A change to the label encoding has to be made in both classes.
        /// </summary>
        public class CommandSETLCDUNITSUS : DeviceCommands, IDeviceCommand
        {
            public CommandSETLCDUNITSUS(ILogger logger, int channelNumber, string units)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_SENSOR, (int)TargetSensorCommandBytes.SETLCDUNITSUS)
            {
                CommandName = "SETLCDUNITSUS";
                DataSizeNeeded = 20;

                // Pads to three characters with spaces, then truncates to three, as in
                // CommandSETLCDUNITS.
                while (units.Length < 3)
                    units += " ";

                units = units.Substring(0, 3);

                _commandBytes = InitializeCommandBytes(8, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // A channel outside 0–255 throws OverflowException from Byte.Parse.
                _commandBytes[5] = Byte.Parse(channelNumber.ToString());
                _commandBytes[6] = 0x00;
                _commandBytes[7] = 0x00;

                int index = 8;
                foreach (char ch in units)
                {
                    // ASCII is kept, code 176 maps to 0xF8, and every other non-ASCII character
                    // becomes a space.
                    if (ch < 128)
                    {
                        _commandBytes[index] = Convert.ToByte(ch);
                    }
                    else
                    {
                        if (ch == 176)
                            _commandBytes[index] = 0xF8;
                        else
                            _commandBytes[index] = 0x20;
                    }

                    index++;
                }

                _logger.Debug(string.Format("{0}: channel = {1}, US units = {2}", CommandName, channelNumber, units));
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }

        /// <summary>
        /// Packs a channel transfer setting into a frame: a nibble-packed channel and transfer
        /// type, a bit-packed flags byte, a coefficient index and a 4-byte float coefficient.
        /// </summary>
        public class CommandSETXFERPARAM : DeviceCommands, IDeviceCommand
        {
            public CommandSETXFERPARAM(ILogger logger, byte SID, int channelNumber, TransferType transferType, Boolean useRealLimits, int direction, double coefficient, int coefficientNumber)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_CHARACTERISTICS, 0x00)
            {
                CommandName = "CommandSETXFERPARAM";
                DataSizeNeeded = 20;

                _commandBytes = InitializeCommandBytes(8, true);

                // The base constructor receives 0x00 as the command code, and only
                // BYTE_COMMAND_BYTE is written here. No sub-command byte is set for this frame.
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;

                // The sensor's SID table entry supplies the inverted-range flag and the display
                // precision used in byte 5.
                SensorDefProperties.SensorInfo SI = SensorDefProperties.SensorInfo.FromSID(SID);

                //Set Channel number
                byte b4 = Byte.Parse(((channelNumber << 4) | transferType.GetHashCode()).ToString());
                // The channel goes in the high nibble and the transfer type in the low nibble. For
                // example, channel 2 with transfer type value 1 gives 0x21 (33). Results above 255
                // make Byte.Parse throw.
                _commandBytes[4] = b4;

                //Inverted range
                int invertedRange = SI.IsInvertedRange ? 1 : 0;

                //Use real limit
                int realLimit = useRealLimits ? 1 : 0;

                //Precision based on SID
                int precision = SI.LCDSiPrecision;

                //B5 will contain direction, inverted range, real limits and unit precision
                byte b5 = Convert.ToByte((direction << 7) | (invertedRange << 6) | (realLimit << 3) | precision);
                // Bit 7 holds direction, bit 6 inverted range and bit 3 real limits, with
                // precision ORed into the low bits. For example, direction 1, inverted 0, real
                // limits 1 and precision 2 give 128 + 8 + 2 = 138 (0x8A). Totals above 255 make
                // Convert.ToByte throw.
                _commandBytes[5] = b5;


                //Coefficient number
                _commandBytes[6] = Convert.ToByte(coefficientNumber);


                // The double coefficient is narrowed to a float before conversion, so it is sent
                // with float precision, and only four bytes are placed at 7–10.
                byte[] conversionCoefficientBytes = UtilityMethods.ConvertFloatToBytes((float)coefficient).Take(4).ToArray();
                Array.ConstrainedCopy(conversionCoefficientBytes, 0, _commandBytes, 7, 4);

                _logger.Debug(string.Format("{0}: channel = {1}, Conversion parameter = {2}|{3}, transfer type : {4}", CommandName, channelNumber, coefficientNumber, coefficient, transferType));
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }

        /// <summary>
        /// Sends one conversion coefficient for a channel: the channel in the high nibble of byte
        /// 4, the coefficient index in byte 6 and a 4-byte float at 7–10.
        /// </summary>
        public class CommandSETCONVERPARAM : DeviceCommands, IDeviceCommand
        {
            public CommandSETCONVERPARAM(ILogger logger, int channelNumber, double coefficient, int coefficientNumber)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_CONVERSION, 0x00)
            {
                CommandName = "SETCONVERPARAM";
                DataSizeNeeded = 20;

                _commandBytes = InitializeCommandBytes(8, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;

                // Channel 3 becomes 0x30. A channel of 16 or more shifts past 255 and
                // Convert.ToByte throws OverflowException.
                _commandBytes[4] = Convert.ToByte(channelNumber << 4);
                _commandBytes[5] = 0x00;
                // Convert.ToByte also throws for a coefficient index outside 0–255.
                _commandBytes[6] = Convert.ToByte(coefficientNumber);
                // The coefficient is narrowed from double to float, and its first four bytes are
                // copied into the frame.
                byte[] conversionCoefficientBytes = UtilityMethods.ConvertFloatToBytes((float)coefficient).Take(4).ToArray();
                Array.ConstrainedCopy(conversionCoefficientBytes, 0, _commandBytes, 7, 4);

                _logger.Debug(string.Format("{0}: channel = {1}, Conversion parameter = {2}|{3}", CommandName, channelNumber, coefficientNumber, coefficient));
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }

        /// <summary>
        /// A header-only request that clears the list of compatible sensor IDs on the sensor
        /// target.
        /// </summary>
        public class CommandCLRCOMPASID : DeviceCommands, IDeviceCommand
        {
            public CommandCLRCOMPASID(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_SENSOR, (int)TargetSensorCommandBytes.CLRCOMPASID)
            {
                CommandName = "CLRCOMPASID";
                DataSizeNeeded = 20;

                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }

        /// <summary>
        /// Writes a channel's list of compatible sensor IDs as a count byte followed by one byte
        /// per ID.
        /// </summary>
        public class CommandSETCOMPASID : DeviceCommands, IDeviceCommand
        {
            public CommandSETCOMPASID(ILogger logger, int channelNumber, int[] compatibleSID)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_SENSOR, (int)TargetSensorCommandBytes.SETCOMPASID)
            {
                CommandName = "SETCOMPASID";
                DataSizeNeeded = 20;

                // The payload length grows with the list: 4 fixed bytes plus one byte per SID.
                var totalBytes = 4 + compatibleSID.Length;

                _commandBytes = InitializeCommandBytes(totalBytes, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // A channel outside 0–255 throws OverflowException from Byte.Parse.
                _commandBytes[5] = Byte.Parse(channelNumber.ToString());

                // The count byte comes from the array length, so a list of more than 255 IDs
                // throws here.
                _commandBytes[6] = Byte.Parse(compatibleSID.Length.ToString()); ;
                var offset = 7;
                var siText = "";
                // Each SID takes one byte from index 7 on. For example, [12, 40] writes 2, 12, 40
                // at indices 6–8, and the log text becomes "12,40," with a trailing comma. An ID
                // outside 0–255 throws.
                foreach (var item in compatibleSID)
                {
                    siText = siText + item.ToString() + ",";
                    _commandBytes[offset] = Byte.Parse(item.ToString());
                    offset++;
                }

                _logger.Debug(string.Format("{0}: Mode = {1}, compatible sids = {2}", CommandName, channelNumber, siText));
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }

        /// <summary>
        /// Header-only request to the gateway target for its name. It allows a 100-byte reply,
        /// larger than the 20 used by the sensor commands.
        /// </summary>
        public class CommandGETGATEWAYNAME : DeviceCommands, IDeviceCommand
        {
            public CommandGETGATEWAYNAME(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_GATEWAY, (int)TargetGatewayCommandBytes.GETGATEWAYNAME)
            {
                CommandName = "GETGATEWAYNAME";
                DataSizeNeeded = 100;

                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }

        /// <summary>
        /// Header-only request to the gateway for its web service address. It uses the same
        /// 100-byte reply size as the name request.
        /// </summary>
        public class CommandGETGATEWAYWEBSERVICEURL : DeviceCommands, IDeviceCommand
        {
            public CommandGETGATEWAYWEBSERVICEURL(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_GATEWAY, (int)TargetGatewayCommandBytes.GETGATEWAYWEBSERVICEURL)
            {
                CommandName = "GATEWAYWEBSERVICEURL";
                DataSizeNeeded = 100;

                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }
        }


        /// <summary>
        /// Gateway status query. On success it trims the shared reply buffer to its reported length
        /// and leaves the decoding to whoever reads the response afterwards.
        /// </summary>
        public class CommandGATEWAYSTATUS : DeviceCommands, IDeviceCommand
        {
            public CommandGATEWAYSTATUS(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_GATEWAY, (int)TargetGatewayCommandBytes.GATEWAYSTATUS)
            {
                CommandName = "CommandGATEWAYSTATUS";
                DataSizeNeeded = 60;

                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // Overrides the base command timeout with 5.0 for this query only.
                CommandTimeOut = 5.0f;
            }

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            /// <summary>
            /// On SUCCESS, ResponseData is replaced by its first ResponseLength bytes. This changes
            /// the response object that was passed in, so later readers see only the valid bytes.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                {
                    (commandResponse as CommandResponse).ResponseData = (commandResponse as CommandResponse).ResponseData.Take((commandResponse as CommandResponse).ResponseLength).ToArray();
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Asks the gateway which network type it uses and exposes the result as a
        /// GATEWAY_NETWORK_TYPE.
        /// </summary>
        public class CommandGATEWAYNETWORKTYPE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            public CommandGATEWAYNETWORKTYPE(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_GATEWAY, (int)TargetGatewayCommandBytes.GATEWAYNETWORKTYPE)
            {
                CommandName = "CommandGATEWAYNETWORKTYPE";
                DataSizeNeeded = 60;

                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            /// <summary>
            /// Keeps its default enum value until a SUCCESS reply has been processed.
            /// </summary>
            public GATEWAY_NETWORK_TYPE NetworkType { get; private set; }

            /// <summary>
            /// The reply buffer is first trimmed to ResponseLength, as in CommandGATEWAYSTATUS, and
            /// then a single byte at index 4 is read as the network type.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                {
                    (commandResponse as CommandResponse).ResponseData = (commandResponse as CommandResponse).ResponseData.Take((commandResponse as CommandResponse).ResponseLength).ToArray();
                    // The read is one byte wide starting at index 4, later than the offset 2 the
                    // sensor replies in this file use.
                    var networkType = UtilityMethods.ExtractInteger((commandResponse as CommandResponse).ResponseData, startIndex: 4, length: 1);
                    // The enum cast is unchecked, so a byte value with no named member is stored
                    // as an undefined enum value without an error.
                    NetworkType = (GATEWAY_NETWORK_TYPE)networkType;

                    return true;
                }
                else
                    return false;
            }
        }

        public partial class CommandGETETHERNETCONFIG : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic
            {
                get { return Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            public CommandGETETHERNETCONFIG(ILogger logger)
                : base(logger, (int)TargetConfigurationFlag.TARGET_CONFIGURATION_GATEWAY, (int)TargetGatewayCommandBytes.GETETHERNETCONFIG)
            {
                CommandName = "CommandGETETHERNETCONFIG";
                // A 1000-byte reply size, the largest used in this file.
                DataSizeNeeded = 1000;

                _commandBytes = InitializeCommandBytes(2, true);

                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }


            /// <summary>
            /// Each of these stays null or false until this class's own code assigns it.
            /// </summary>
            public string MacAddress { get; private set; }
            public bool DHCPEnabled { get; private set; }
            public string IPAddress { get; private set; }
            public string SubnetMask { get; private set; }
            public string RouterAddress { get; private set; }
            /// <summary>
            /// Null until assigned, so callers must check before they iterate it.
            /// </summary>
            public List<string> DNSMasks { get; private set; }
        }
    }
}
