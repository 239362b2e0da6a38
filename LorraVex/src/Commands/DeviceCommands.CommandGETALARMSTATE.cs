/*
 * Requests the logger's alarm state with command 0x02, sub-byte 0x0C and, on success, keeps six
 * bytes of the reply in Flags.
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
        public class CommandGETALARMSTATE : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;


            /// <summary>
            /// Stays null until a successful reply is processed; a failed reply leaves whatever was
            /// there before.
            /// </summary>
            public byte[] Flags { get; set; } = null;

            public CommandGETALARMSTATE(ILogger logger) : base(logger, 0x02, 0x0C)
            {
                CommandName = "GETALARMSTATE";
                DataSizeNeeded = SafeDataSize;

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                    // Copy over the data into the arrays
                    Flags = new byte[6];
                    // Skips the first two reply bytes and copies the next six, so ResponseData
                    // needs at least eight bytes or ConstrainedCopy throws; a fresh array is
                    // allocated on each success.
                    Array.ConstrainedCopy(((CommandResponse)commandResponse).ResponseData, 2, Flags, 0, Flags.Length);
                    return true;
                }

                return false;
            }
        }
    }
}
