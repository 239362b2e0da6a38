/*
 * Builds the byte packets for commands sent to a BLE device, with one nested class per command,
 * all sharing the base class's fields. Each constructor passes a command byte and a subcommand
 * byte to the base, calls InitializeCommandBytes to allocate a zeroed buffer, then writes its
 * fields; some commands also fill _argumentBytes as a second packet. Commands on the logger
 * characteristic use a three-byte header that holds the payload length and place their arguments
 * from index 5. The radio DFU commands use no header and put the command byte at index 0. After a
 * response, ProcessCommandResults may parse fields from the response or overwrite its status with
 * success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        /// <summary>
        /// Shared by the nested command classes so they can log during construction.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Size of the header that InitializeCommandBytes adds. It is static and mutable, so a
        /// change affects every command built afterwards, including the copy bound in ALARMCHIRP
        /// and LOWBATTCHIRP.
        /// </summary>
        private static int _overheadLength = 3;
        /// <summary>
        /// Set by each subclass constructor and used as the prefix in log messages.
        /// </summary>
        public string CommandName;
        /// <summary>
        /// Number of response bytes the command expects. Most commands use 20, BOOTLOAD uses 11,
        /// and DATAREAD uses the requested data volume.
        /// </summary>
        public int DataSizeNeeded;
        public readonly byte CommandByte;
        public readonly byte SubCommandByte;
        /// <summary>
        /// Stays null until a subclass constructor assigns it, so CommandBytes is only valid after
        /// construction of a concrete command.
        /// </summary>
        byte[] _commandBytes = null;
        /// <summary>
        /// Only some commands set this; for the rest ArgumentBytes stays null.
        /// </summary>
        byte[] _argumentBytes = null;

        /// <summary>
        /// Defaults to false, and none of the commands here change it.
        /// </summary>
        public bool IsArguementPacketResponseExpected { get; set; } = false;
        /// <summary>
        /// DFUWRITE sets this to true; every other command leaves it false.
        /// </summary>
        public bool ArgumentsNeedsDelay { get; set; } = false;
        public byte[] CommandBytes { get { return _commandBytes; } }
        public byte[] ArgumentBytes { get { return _argumentBytes; } }
        /// <summary>
        /// Defaults to 20. DFU commands raise it to 30 or 60 in their constructors, and the private
        /// setter keeps it fixed once the command is built.
        /// </summary>
        public float CommandTimeOut { get; private set; } = 20f;

        /// <summary>
        /// Only stores the logger and the two identifying bytes. Building the packet is left to
        /// each subclass constructor.
        /// </summary>
        public DeviceCommands(ILogger logger, byte commandByte, byte subCommandByte)
        {
            _logger = logger;
            CommandByte = commandByte;
            SubCommandByte = subCommandByte;
        }

        /// <summary>
        /// Returns DataSizeNeeded unchanged, so the value comes from whichever constructor set it.
        /// </summary>
        public int GetExpectedResponseSize()
        {
            return DataSizeNeeded;
        }

        /// <summary>
        /// Command can handle it's unique responses
        /// NOTE - always returning true for now
        /// </summary>
        /// <param name="commandResponse"></param>
        /// <returns></returns>
        public bool ProcessCommandResults(ICommandResponse commandResponse)
        {
            return true;
        }

        /// <summary>
        /// Allocates length bytes, plus the 3-byte header when isOverheadIncluded is true. For
        /// example, length 8 with overhead gives an 11-byte array starting 1, 1, 8, and the
        /// remaining indices stay zero for the caller to fill.
        /// </summary>
        private byte[] InitializeCommandBytes(int length, bool isOverheadIncluded = true)
        {
            var bytes = new byte[length + (isOverheadIncluded ? _overheadLength : 0)];
            for (int i = 2; i < length; i++)
                bytes[i] = 0;
            // Without overhead the array is exactly length bytes, all zero, and the caller writes
            // the opcode at index 0 itself.
            if (isOverheadIncluded)
            {
                bytes[0] = 1;
                bytes[1] = 1;
                // The length recorded in the header counts the payload only, not the three header
                // bytes. A length above 255 would wrap.
                bytes[2] = (byte)length;
            }

            return bytes;
        }
        /// <summary>
        /// Sends the enabled byte as the single argument at index 5 of an 11-byte packet. Command
        /// 3, subcommand 22.
        /// </summary>
        public class CommandADVSTEALTH : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public CommandADVSTEALTH(ILogger logger, byte enabled) : base(logger, 3, 22)
            {
                CommandName = "ADVSTEALTH";

                // Logs the raw byte value, not a boolean, because enabled is passed through
                // unchanged.
                _logger.Debug(String.Format("{0}: Enabled state = {1}", CommandName, enabled));

                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The caller's byte is copied without checks, so any value from 0 to 255 is sent.
                _commandBytes[5] = enabled;
            }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
        }
        /// <summary>
        /// Same layout as ADVSTEALTH with subcommand 15. The maintain option goes into index 5, and
        /// its text form is logged after the packet is built.
        /// </summary>
        public class CommandALARMBUTTON : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            public CommandALARMBUTTON(ILogger logger, byte maintainOption) : base(logger, 3, 15)
            {
                CommandName = "ALARMBUTTON";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = maintainOption;
                // The string comes from UtilityMethods.GetMaintainOptionString, so the log shows a
                // name rather than the raw byte.
                _logger.Debug(CommandName + ": Maintain option = " + UtilityMethods.GetMaintainOptionString(maintainOption));
            }
        }
        /// <summary>
        /// Copies six caller bytes into indices 5 through 10 of the 11-byte packet. Command 3,
        /// subcommand 18.
        /// </summary>
        public class CommandALARMCHIRP : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            public CommandALARMCHIRP(ILogger logger, byte[] argumentBytes) : base(logger, 3, 18)
            {
                CommandName = "ALARMCHIRP";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The loop runs while i is below 11, so i goes from 5 to 10 and j from 0 to 5.
                // argumentBytes must therefore hold at least six bytes, or an
                // IndexOutOfRangeException is thrown; any extra bytes are ignored.
                for (int i = 5, j = 0; i < 8 + _overheadLength; i++, j++)
                    _commandBytes[i] = argumentBytes[j];
            }
        }
        /// <summary>
        /// Identical layout to ALARMCHIRP but with subcommand 36.
        /// </summary>
        public class CommandLOWBATTCHIRP : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            public CommandLOWBATTCHIRP(ILogger logger, byte[] argumentBytes) : base(logger, 3, 36)
            {
                CommandName = "LOWBATTCHIRP";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // Also needs at least six argument bytes, because i runs from 5 to 10.
                for (int i = 5, j = 0; i < 8 + _overheadLength; i++, j++)
                    _commandBytes[i] = argumentBytes[j];
            }
        }
        /// <summary>
        /// Uses a 7-byte payload, which makes a 10-byte packet with indices 0 to 9. It carries an
        /// action code, a channel and a 24-bit time limit. Command 3, subcommand 32.
        /// </summary>
        public class CommandALARMCHIRPCHANNEL : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            /// <summary>
            /// Mapped to the action byte at index 5: Configure gives 0 or 1 depending on isAlarmOn,
            /// Read gives 2, and Stop gives 3.
            /// </summary>
            public enum CommandAction
            {
                Configure,
                Read,
                Stop
            }
            public CommandALARMCHIRPCHANNEL(ILogger logger, CommandAction commandAction, bool isAlarmOn, int channelNumber) : base(logger, 3, 32)
            {
                CommandName = "ALARMCHIRPCHANNEL";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(7, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                switch (commandAction)
                {
                    case CommandAction.Configure:
                        // isAlarmOn is only read in the Configure case; Read and Stop ignore it.
                        _commandBytes[5] = isAlarmOn ? (byte)1 : (byte)0;
                        break;
                    case CommandAction.Read:
                        _commandBytes[5] = 2;
                        break;
                    case CommandAction.Stop:
                        _commandBytes[5] = 3;
                        break;
                }
                // Only the low 8 bits of channelNumber are kept, so 256 would be sent as 0.
                _commandBytes[6] = (byte)channelNumber;
                // 10080 minutes is 7 days (10080 / 60 / 24).
                ushort MAX_EXPIRED_TIME_IN_MINS = 10080;
                // A ushort shifted right by 16 is always 0, so index 7 is 0x00. Indices 8 and 9
                // get 0x27 and 0x60, making 10080 (0x2760) a big-endian 24-bit field.
                _commandBytes[7] = (byte)((MAX_EXPIRED_TIME_IN_MINS >> 16) & 0xFF);
                _commandBytes[8] = (byte)((MAX_EXPIRED_TIME_IN_MINS >> 8) & 0xFF);
                _commandBytes[9] = (byte)((MAX_EXPIRED_TIME_IN_MINS >> 0) & 0xFF);
            }
        }
        /// <summary>
        /// Sends a 24-bit big-endian setting in indices 5 to 7 of an 11-byte packet. Command 3,
        /// subcommand 23.
        /// </summary>
        public class CommandSETBUTTONSTARTDELAY : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            public CommandSETBUTTONSTARTDELAY(ILogger logger, bool isButtonPushDelayStartOptionEnabled, UInt32 delay) : base(logger, 3, 23)
            {
                CommandName = "SETBUTTONSTARTDELAY";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                UInt32 setting;
                // When the option is disabled, the value 1 is sent in place of the delay and the
                // delay argument is ignored.
                if (isButtonPushDelayStartOptionEnabled == false)
                    setting = 0x1;
                else
                    setting = delay;
                // Only the low 24 bits of setting are sent, so bits above 0xFFFFFF are dropped.
                // For example, a delay of 300 (0x12C) becomes 0x00, 0x01, 0x2C.
                _commandBytes[5] = (byte)((setting >> 16) & 0xFF);
                _commandBytes[6] = (byte)((setting >> 8) & 0xFF);
                _commandBytes[7] = (byte)((setting >> 0) & 0xFF);
            }
        }
        /// <summary>
        /// Command 1, subcommand 8. It expects an 11-byte response instead of the usual 20.
        /// </summary>
        public class CommandBOOTLOAD : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            public CommandBOOTLOAD(ILogger logger, bool isBootRadio) : base(logger, 1, 8)
            {
                CommandName = "BOOTLOAD";
                DataSizeNeeded = 11;
                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // When isBootRadio is true, index 5 holds the ASCII code of 'U' (0x55); otherwise
                // index 5 stays 0.
                if (isBootRadio)
                {
                    _commandBytes[5] = (byte)'U';
                }
            }
        }
        /// <summary>
        /// Carries no arguments. The packet is the header plus the two identifying bytes, with
        /// indices 5 to 10 left at zero. Command 1, subcommand 1.
        /// </summary>
        public class CommandCLRREAD : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            public CommandCLRREAD(ILogger logger) : base(logger, 1, 1)
            {
                CommandName = "CLRREAD";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(8, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
        }
        /// <summary>
        /// Requests DataVolume bytes starting at StartingAddress, and sets the expected response
        /// size to that same volume. Command 10, subcommand 1.
        /// </summary>
        public class CommandDATAREAD : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            private readonly int StartingAddress;
            private readonly int DataVolume;
            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            }
            public CommandDATAREAD(ILogger logger, int startingAddress, int dataVolume) : base(logger, 10, 1)
            {
                CommandName = "DATAREAD";
                StartingAddress = startingAddress;
                DataVolume = dataVolume;

                // Because the expected size equals the requested volume, the response length
                // scales with each read.
                DataSizeNeeded = DataVolume;
                var startingAddressBytes = UtilityMethods.ConvertIntegerToBytes(StartingAddress);
                var dataVolumeBytes = UtilityMethods.ConvertIntegerToBytes(DataVolume);
                // A 10-byte payload gives 13 bytes. Indices 5 to 12 are left for the two converted
                // integers.
                _commandBytes = InitializeCommandBytes(10, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // ConstrainedCopy throws instead of writing partially. The address bytes and
                // volume bytes together must fit in the 8 bytes from index 5.
                Array.ConstrainedCopy(startingAddressBytes, 0, _commandBytes, 5, startingAddressBytes.Length);
                // The volume is placed directly after however many bytes the address conversion
                // produced.
                Array.ConstrainedCopy(dataVolumeBytes, 0, _commandBytes, 5 + startingAddressBytes.Length, dataVolumeBytes.Length);
            }
        }
        /// <summary>
        /// Starts a radio DFU with a one-byte command packet and a separate 4-byte argument packet
        /// that holds the image size. No response is expected. Command 1.
        /// </summary>
        public class CommandRADIOV1DFUSTART : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => false; }
            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandRADIOV1DFUSTART(ILogger logger, int imageSize) : base(logger, 1, 0)
            {
                CommandName = "RADIOV1DFUSTART";
                DataSizeNeeded = 20;
                // No header is used here, so the command packet is just the opcode at index 0.
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;

                // Raised from the default of 20 to 60.
                CommandTimeOut = 60;
                _argumentBytes = InitializeCommandBytes(4, false);
                var imageSizeBytes = UtilityMethods.ConvertIntegerToBytes(imageSize);
                // Copies the first four bytes of the reversed conversion, so the byte order is the
                // reverse of what ConvertIntegerToBytes returns.
                Array.ConstrainedCopy(imageSizeBytes.Reverse().ToArray(), 0, _argumentBytes, 0, _argumentBytes.Length);
            }

            /// <summary>
            /// This method has the same signature as the non-virtual base method, so it hides it
            /// rather than overriding it. Which one runs depends on the type of the reference used
            /// for the call. The cast throws InvalidCastException if the response is not a
            /// CommandResponse, and the method returns true whatever the status is.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Like RADIOV1DFUSTART but with subcommand 4, a two-byte command packet, a 12-byte
        /// argument packet, and a response expected.
        /// </summary>
        public class CommandRADIOV2DFUSTART : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandRADIOV2DFUSTART(ILogger logger, int imageSize) : base(logger, 1, 4)
            {
                CommandName = "RADIOV2DFUSTART";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, false);
                _commandBytes[0] = CommandByte;
                _commandBytes[1] = SubCommandByte;

                CommandTimeOut = 60;
                // Indices 0 to 7 of the arguments stay zero; only the image size is written after
                // them.
                _argumentBytes = InitializeCommandBytes(12, false);
                var imageSizeBytes = UtilityMethods.ConvertIntegerToBytes(imageSize);
                // If the conversion produced more than four bytes, the copy would run past index
                // 11 and ConstrainedCopy would throw.
                Array.ConstrainedCopy(imageSizeBytes.Reverse().ToArray(), 0, _argumentBytes, 8, imageSizeBytes.Length); // 12 - 4 
            }

            /// <summary>
            /// Returns true for every status. The cast requires a CommandResponse.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }

        /// <summary>
        /// Builds the init packet as a list of fixed fields followed by the image CRC. No response
        /// is expected. Command 2, subcommand 0.
        /// </summary>
        public class CommandDFUINITPKT : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => false; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFUINITPKT(ILogger logger, ushort imageCRC) : base(logger, 2, 0)
            {
                CommandName = "DFUINITPKT";

                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, false);
                _commandBytes[0] = CommandByte;
                _commandBytes[1] = SubCommandByte;

                // The order of the Concat calls sets the field order in the packet: firmware
                // version, hardware version, softdevice requirement, application version, device
                // revision, then CRC.
                List<byte> argumentBytes = new List<byte>();
                ushort firmwareVersion = 65535;
                // Casting 65535 to short gives -1 with the same bit pattern, so the bytes sent are
                // still all ones. Each field is reversed from the order ConvertShortToBytes
                // returns.
                argumentBytes = argumentBytes.Concat(UtilityMethods.ConvertShortToBytes((short)firmwareVersion).Reverse()).ToList();

                ushort hardwareVersion = 65535;
                argumentBytes = argumentBytes.Concat(UtilityMethods.ConvertShortToBytes((short)hardwareVersion).Reverse()).ToList();

                // uint.MaxValue cast to int becomes -1, which keeps all 32 bits set.
                uint softdeviceRequired = uint.MaxValue;
                argumentBytes = argumentBytes.Concat(UtilityMethods.ConvertIntegerToBytes((int)softdeviceRequired).Reverse()).ToList();

                ushort applicationVersion = 1;
                argumentBytes = argumentBytes.Concat(UtilityMethods.ConvertShortToBytes((short)applicationVersion).Reverse()).ToList();

                ushort deviceRevision = 65534;
                argumentBytes = argumentBytes.Concat(UtilityMethods.ConvertShortToBytes((short)deviceRevision).Reverse()).ToList();

                // The caller's CRC is cast to short, which keeps its 16-bit pattern before the
                // conversion and reversal.
                argumentBytes = argumentBytes.Concat(UtilityMethods.ConvertShortToBytes((short)imageCRC).Reverse()).ToList();

                _argumentBytes = argumentBytes.ToArray();
            }

            /// <summary>
            /// Returns true regardless of status; the cast requires a CommandResponse.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Shares command byte 2 with DFUINITPKT but uses subcommand 1, and carries no arguments.
        /// </summary>
        public class CommandDFUINITPKTCOMPLETE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFUINITPKTCOMPLETE(ILogger logger) : base(logger, 2, 1)
            {
                CommandName = "DFUINITPKTCOMPLETE";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, false);
                _commandBytes[0] = CommandByte;
                _commandBytes[1] = SubCommandByte;
            }

            /// <summary>
            /// Always returns true; the empty success branch changes nothing.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Sends only opcode 2 as the command packet, plus a two-byte argument packet taken from
        /// the image CRC. The timeout is 30.
        /// </summary>
        public class CommandDFUCRCINIT : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFUCRCINIT(ILogger logger, ushort imageCRC) : base(logger, 2, 0)
            {
                CommandName = "DFUCRCINIT";
                CommandTimeOut = 30;
                DataSizeNeeded = 20;
                // Subcommand 0 is held in SubCommandByte but is not written, because the packet is
                // one byte long.
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;

                var imageBytes = UtilityMethods.ConvertIntegerToBytes(imageCRC);
                _argumentBytes = InitializeCommandBytes(2, false);
                // Only the first two bytes of the reversed integer conversion are copied. Which
                // bytes of the CRC these are depends on the byte order of ConvertIntegerToBytes.
                Array.ConstrainedCopy(imageBytes.Reverse().ToArray(), 0, _argumentBytes, 0, _argumentBytes.Length);
            }

            /// <summary>
            /// Overwrites the status on the shared response object with success before testing it.
            /// The test therefore always passes, and any status the device reported is lost for
            /// later readers.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                ((CommandResponse)commandResponse).CommandStatus = STATUS_CODES.STATUS_COMMAND_SUCCESS;
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Sends opcode 8 followed by two bytes of the interval in a three-byte packet with no
        /// header. No response is expected.
        /// </summary>
        public class CommandDFURECEIPT : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => false; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFURECEIPT(ILogger logger, ushort interval) : base(logger, 8, 0)
            {
                CommandName = "DFURECEIPT";
                DataSizeNeeded = 20;

                var intervalBytes = UtilityMethods.ConvertIntegerToBytes(interval);
                _commandBytes = InitializeCommandBytes(3, false);
                _commandBytes[0] = CommandByte;
                // Takes the first two bytes of the reversed conversion of the widened ushort and
                // places them at indices 1 and 2.
                Array.ConstrainedCopy(intervalBytes.Reverse().ToArray(), 0, _commandBytes, 1, 2);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Sends the single opcode 3. It shares this opcode with DFUWRITE but expects no response.
        /// </summary>
        public class CommandDFUIMGRCV : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => false; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFUIMGRCV(ILogger logger) : base(logger, 3, 0)
            {
                CommandName = "DFUIMGRCV";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Sends opcode 3 and carries image data in ArgumentBytes, which is set separately through
        /// SetDataBytes. ArgumentsNeedsDelay is set to true.
        /// </summary>
        public class CommandDFUWRITE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFUWRITE(ILogger logger) : base(logger, 3, 0)
            {
                CommandName = "DFUWRITE";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;
                ArgumentsNeedsDelay = true;
            }

            /// <summary>
            /// Replaces any previous argument array with a new one of argumentSize bytes, holding
            /// the first argumentSize bytes of data. Array.Copy throws if data is shorter than
            /// argumentSize.
            /// </summary>
            public void SetDataBytes(int argumentSize, byte[] data)
            {
                _argumentBytes = InitializeCommandBytes(argumentSize, false);
                Array.Copy(data, _argumentBytes, argumentSize);
            }

            /// <summary>
            /// Forces the response status to success and returns true, so a failure status from the
            /// device is not passed on through this object.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                ((CommandResponse)commandResponse).CommandStatus = STATUS_CODES.STATUS_COMMAND_SUCCESS;
                return true;
            }
        }
        /// <summary>
        /// Sends the single opcode 4 with a 30 timeout, and expects a response.
        /// </summary>
        public class CommandDFUVALIDATE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFUVALIDATE(ILogger logger) : base(logger, 4, 0)
            {
                CommandName = "DFUVALIDATE";
                CommandTimeOut = 30;
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;
            }

            /// <summary>
            /// Returns true for any status; the cast requires a CommandResponse.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Sends the single opcode 5 and expects no response.
        /// </summary>
        public class CommandDFUACTIVATE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => false; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandDFUACTIVATE(ILogger logger) : base(logger, 5, 0)
            {
                CommandName = "DFUACTIVATE";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Creates an object on the secure DFU characteristic. The subcommand is 1 for DAT and 2
        /// for BIN, and the image size is carried in the same 6-byte command packet.
        /// </summary>
        public class CommandSECUREDFUCREATE : DeviceCommands, IDeviceCommand
        {
            public enum SECURE_DFU_CREATE_TYPE
            {
                BIN,
                DAT,
            }
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID;
            }

            /// <summary>
            /// The subcommand is chosen in the base call: DAT gives 1, and any other value, meaning
            /// BIN, gives 2.
            /// </summary>
            public CommandSECUREDFUCREATE(ILogger logger, int imageSize, SECURE_DFU_CREATE_TYPE type) : base(logger, 1, (byte)(type == SECURE_DFU_CREATE_TYPE.DAT ? 1 : 2))
            {
                CommandName = "SECUREDFUCREATE";
                CommandTimeOut = 60;
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(6, false);
                _commandBytes[0] = CommandByte;
                _commandBytes[1] = SubCommandByte;

                var imageSizeBytes = UtilityMethods.ConvertIntegerToBytes(imageSize);
                // The image size bytes are reversed from the conversion order. If the conversion
                // returned more than four bytes, ConstrainedCopy would throw.
                Array.ConstrainedCopy(imageSizeBytes.Reverse().ToArray(), 0, _commandBytes, 2, imageSizeBytes.Length); // 6 - 4 
            }

            /// <summary>
            /// Forces the response status to success before returning true.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                ((CommandResponse)commandResponse).CommandStatus = STATUS_CODES.STATUS_COMMAND_SUCCESS;
                return true;
            }
        }
        /// <summary>
        /// Sends opcode 6 with the same DAT-to-1, BIN-to-2 subcommand mapping as SECUREDFUCREATE,
        /// in a two-byte packet.
        /// </summary>
        public class CommandSECURESELECT : DeviceCommands, IDeviceCommand
        {
            public enum SECURE_DFU_SELECT_TYPE
            {
                BIN,
                DAT,
            }

            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandSECURESELECT(ILogger logger, SECURE_DFU_SELECT_TYPE type) : base(logger, 6, (byte)(type == SECURE_DFU_SELECT_TYPE.DAT ? 1 : 2))
            {
                CommandName = "SECURESELECT";
                CommandTimeOut = 60;
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, false);
                _commandBytes[0] = CommandByte;
                _commandBytes[1] = SubCommandByte;
            }

            /// <summary>
            /// Returns true regardless of status.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Sends opcode 2 and two bytes of the PRN size in a three-byte packet. Subcommand 0 is not
        /// written.
        /// </summary>
        public class CommandSECURESETPRN : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandSECURESETPRN(ILogger logger, int prnSize) : base(logger, 2, 0)
            {
                CommandName = "SECURESETPRN";
                CommandTimeOut = 60;
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(3, false);
                _commandBytes[0] = CommandByte;

                var prnSizeBytes = UtilityMethods.ConvertIntegerToBytes(prnSize);
                // Only two bytes of the reversed conversion are sent, so larger PRN sizes are cut
                // to whichever two bytes come first.
                Array.ConstrainedCopy(prnSizeBytes.Reverse().ToArray(), 0, _commandBytes, 1, 2);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                }
                return true;
            }
        }
        /// <summary>
        /// Sends the single opcode 3. On a successful response it parses an offset and a CRC from
        /// the reply.
        /// </summary>
        public class CommandSECURECALCCHECKSUM : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            /// <summary>
            /// Holds 0 until a successful response is processed; any other status leaves the
            /// previous values in place.
            /// </summary>
            public int Offset { get; private set; }
            public int CRC32 { get; private set; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandSECURECALCCHECKSUM(ILogger logger) : base(logger, 3, 0)
            {
                CommandName = "SECURECALCCHECKSUM";
                CommandTimeOut = 60;
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;
                CommandTimeOut = 60;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_COMMAND_SUCCESS) // If response received
                {
                    // The offset is read from the first four response bytes and the CRC from the
                    // next four, so ResponseData needs at least 8 bytes. In an unchecked context,
                    // casting to int makes values above int.MaxValue negative.
                    Offset = (int)UtilityMethods.ConvertBytesToUInt32((commandResponse as CommandResponse).ResponseData, 0);
                    CRC32 = (int)UtilityMethods.ConvertBytesToUInt32((commandResponse as CommandResponse).ResponseData, 4);
                }
                return true;
            }
        }
        public partial class CommandSECUREEXECUTE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }

            public IBLECharacteristic BLECharacteristic
            {
                get => LorraVex.Platform.BLE.BLECharacteristic.NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID;
            }

            public CommandSECUREEXECUTE(ILogger logger) : base(logger, 4, 0)
            {
                CommandName = "SECUREEXECUTE";
                CommandTimeOut = 60;
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(1, false);
                _commandBytes[0] = CommandByte;
                CommandTimeOut = 60;
            }
        }
    }
}
