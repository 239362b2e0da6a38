/*
 * Builds a fixed-size LCD launch packet for command 0x03, sub-command 0x10, with one
 * caller-supplied state byte at index 5. The packet goes to the logger characteristic and a reply
 * is expected.
 */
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
        /// Byte 5 carries the LCD launch state unchanged; no validation is done here.
        /// </summary>
        public class CommandLCDLAUNCH : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            /// <summary>
            /// The base call stores 0x03 and 0x10 as CommandByte and SubCommandByte, and the lines
            /// below copy them into the header slots.
            /// </summary>
            public CommandLCDLAUNCH(ILogger logger, byte state) : base(logger, 0x03, 0x10)
            {
                CommandName = "LCDLAUNCH";
                DataSizeNeeded = SafeDataSize;

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = state;
            }
        }
    }
}
