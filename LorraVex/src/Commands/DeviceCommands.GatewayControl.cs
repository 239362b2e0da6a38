/*
 * Builds the outbound byte buffers for four device commands and defines the checkbox subcommand
 * codes. Each command constructor passes a pair of numbers to its base, sets CommandName and
 * DataSizeNeeded to 20, gets a buffer from InitializeCommandBytes and writes CommandByte and
 * SubCommandByte at their fixed positions. Only the set-config command adds a payload, a 32-bit
 * config id in bytes 5 to 8. The stop, factory-reset and snooze commands report that a response is
 * expected on one shared characteristic.
 */
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        #region Checkbox
        /// <summary>
        /// Subcommand codes 0 to 3 used with the checkbox command.
        /// </summary>
        public enum CHKBOXSubcommand
        {
            CHKBOXSubcommandSetConfig = 0x00,
            CHKBOXSubcommandGetConfig = 0x01,
            CHKBOXSubcommandInsertCheck = 0x02,
            CHKBOXSubcommandChangeTime = 0x03,
        }

        #endregion
        #region Gateway
        public partial class CommandSETGATEWAYCONFIG : GatewayDeviceCommands, IDeviceCommand
        {

            /// <summary>
            /// The config id is written at indices 5 to 8, so the buffer from
            /// InitializeCommandBytes(6, true) must be at least 9 bytes long, or these writes throw
            /// IndexOutOfRangeException.
            /// </summary>
            public CommandSETGATEWAYCONFIG(ILogger logger, int configId) : base(logger, 128, 22)
            {
                CommandName = "CommandSETGATEWAYCONFIG";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(6, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The four bytes are copied in the order GetBytesForValue returns them, so that
                // method alone fixes the byte order sent.
                byte[] configArray = UtilityMethods.GetBytesForValue(configId);
                _commandBytes[5] = configArray[0];
                _commandBytes[6] = configArray[1];
                _commandBytes[7] = configArray[2];
                _commandBytes[8] = configArray[3];
            }

        }
        public class CommandSTOPGATEWAY : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }
            public IBLECharacteristic BLECharacteristic
            {
                get { return LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            public CommandSTOPGATEWAY(ILogger logger) : base(logger, 128, 26)
            {
                CommandName = "CommandSTOPGATEWAY";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

        }
        public class CommandRESETGATEWAYFACTORYDEFAULTS : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }
            public IBLECharacteristic BLECharacteristic
            {
                get { return LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            /// <summary>
            /// Takes a config id, but the constructor writes only the command and subcommand bytes.
            /// </summary>
            public CommandRESETGATEWAYFACTORYDEFAULTS(ILogger logger, int configId) : base(logger, 128, 153)
            {
                CommandName = "CommandRESETGATEWAYFACTORYDEFAULTS";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

        }

        #endregion
        #region Bluetest
        public class CommandSNOOZEALARM : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }
            public IBLECharacteristic BLECharacteristic
            {
                get { return LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID; }
            }

            /// <summary>
            /// Derives from DeviceCommands directly rather than from GatewayDeviceCommands, unlike
            /// the gateway commands above.
            /// </summary>
            public CommandSNOOZEALARM(ILogger logger) : base(logger, 1, 13)
            {
                CommandName = "CommandSNOOZEALARM";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
        }

        #endregion
    }
}
