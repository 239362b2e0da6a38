/*
 * Builds a header-only page request for command 0x01, sub-command 0x0B, sent to the logger
 * characteristic. Only the command and sub-command bytes are set; the rest of the buffer stays as
 * InitializeCommandBytes created it.
 */
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;


using LorraVex.Platform;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        /// <summary>
        /// The packet carries only the command and sub-command bytes. There is no reply parsing.
        /// </summary>
        public class CommandPAGELOGGER : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// A reply is expected, yet this class has no method to read it.
            /// </summary>
            public bool IsReponseExpected
            {
                get { return true; }
            }


            public IBLECharacteristic BLECharacteristic =>
                LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            /// <summary>
            /// Only the logger is passed in, so every instance produces the same bytes.
            /// </summary>
            public CommandPAGELOGGER(ILogger logger) : base(logger, 0x01, 0x0B)
            {
                CommandName = "PAGELOGGER";
                DataSizeNeeded = SafeDataSize;
                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

            }
        }
    }
}
