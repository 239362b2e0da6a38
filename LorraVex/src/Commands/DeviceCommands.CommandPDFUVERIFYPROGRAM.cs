/*
 * Sends an image CRC after command byte 0x07 and treats only a SUCCESS status as a pass; the
 * time-out is 60 seconds.
 */
using System;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;


using System.Linq;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandPDFUVERIFYPROGRAM : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandPDFUVERIFYPROGRAM(ILogger logger, ushort imageCRC) : base(logger,
                0x07, 0x00)
            {
                CommandName = "PDFUVERIFYPROGRAM";
                CommandTimeOut = 60.0f;
                DataSizeNeeded = SafeDataSize;

                // The ushort is reinterpreted as a short with its bits kept, so 0xABCD becomes
                // -21555 before conversion.
                var indexCRC = UtilityMethods.ConvertShortToBytes((short) imageCRC);

                _commandBytes = InitializeCommandBytes(0x01 + indexCRC.Length, false);
                _commandBytes[0] = CommandByte;
                // The helper's bytes are copied in reverse order right after the command byte;
                // with two CRC bytes the frame is three bytes long.
                Array.Copy(indexCRC.Reverse().ToArray(), 0, _commandBytes, 1, indexCRC.Length);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
