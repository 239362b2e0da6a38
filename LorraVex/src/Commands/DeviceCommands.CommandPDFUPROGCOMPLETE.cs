/*
 * Builds the one-byte firmware-update program-complete packet: CommandByte 0x06 with no header and
 * no sub-command. It goes to the logger characteristic and a reply is expected. Reply processing
 * returns true for any status, so a caller must read CommandStatus itself to learn the outcome.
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
        /// Sends the single command byte 0x06 with no header.
        /// </summary>
        public class CommandPDFUPROGCOMPLETE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;
            public CommandPDFUPROGCOMPLETE(ILogger logger) : base(logger, 0x06, 0x00)
            {
                CommandName = "PDFUPROGCOMPLETE";
                DataSizeNeeded = SafeDataSize;
                // Passing false gives a bare buffer with no header, so index 0 holds the command
                // byte and the 0x00 sub-command is never written.
                _commandBytes = InitializeCommandBytes(0x01, false);
                _commandBytes[0] = CommandByte;
            }

            /// <summary>
            /// Both branches return true, so the result does not reflect the status.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                    return true;
                }

                return true;
            }
        }
    }
}
