/*
 * Sends a passkey with command 0x05, sub-byte 0x1C and folds the logger's answer into an
 * authentication status.
 */
using System;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandPASSKEY : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandPASSKEY(ILogger logger, byte[] passkeyBytes, bool isAuthentication = true) : base(logger, 0x05,
                0x1C)
            {
                CommandName = "PASSKEY";
                DataSizeNeeded = SafeDataSize;
                // The frame holds 3 bytes plus the passkey plus 1, so a six-byte passkey gives 10,
                // with the mode in byte 5 and the passkey from byte 6.
                var commandsize = 3 + passkeyBytes.Length + 1;

                _commandBytes = InitializeCommandBytes(commandsize, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                if (isAuthentication)
                    _commandBytes[5] = 0x01; // Authentication mode is 1 in BLE.
                else
                    _commandBytes[5] = 0x00;

                Array.ConstrainedCopy(passkeyBytes, 0, _commandBytes, 6, passkeyBytes.Length);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // AUTHENTICATION_DONE and SUCCESS pass through untouched, and any other status is
                // rewritten to AUTHENTICATION_FAILED. True is returned in every case, so callers
                // must read CommandStatus to learn the outcome.
                if (((CommandResponse) commandResponse).CommandStatus == STATUS_CODES.AUTHENTICATION_DONE)
                    return true;
                if (((CommandResponse) commandResponse).CommandStatus != STATUS_CODES.SUCCESS)
                    ((CommandResponse) commandResponse).CommandStatus = STATUS_CODES.AUTHENTICATION_FAILED;

                return true;
            }
        }
    }
}
