/*
 * Builds a fixed-size restart packet for command 0x03, sub-command 0x0A, with one restart option
 * byte at index 5. The packet goes to the logger characteristic and a reply is expected.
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
        /// Byte 5 carries the restart option unchanged.
        /// </summary>
        public class CommandRESTARTBTN : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            /// <summary>
            /// Uses the same command byte 0x03 as LCDLAUNCH; only the sub-command 0x0A tells the
            /// two apart.
            /// </summary>
            public CommandRESTARTBTN(ILogger logger, byte restartOption) : base(logger, 0x03, 0x0A)
            {
                CommandName = "RESTARTBTN";
                DataSizeNeeded = SafeDataSize;

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // Any byte value is accepted, and nothing here checks which options are valid.
                _commandBytes[5] = restartOption;
            }
        }
    }
}
