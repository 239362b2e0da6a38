/*
 * Asks the logger for its event status with command 0x02, sub-byte 0x03, and unpacks the reply
 * into four 16-bit public fields. ProcessCommandResults must run before the fields hold anything;
 * until then they are 0.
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
        public class CommandEVENTST : DeviceCommands, IDeviceCommand
        {
            public short StatBits;
            public short StatBitsSubCodes;
            public short FireBits;
            public short FireBitsSubCodes;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandEVENTST(ILogger logger) : base(logger, 0x02, 0x03)
            {
                CommandName = "EVENTST";
                DataSizeNeeded = SafeDataSize;
                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }


            /// <summary>
            /// Decodes two-byte values at offsets 0, 2, 4 and 6 of ResponseData, so bytes 34 12 at
            /// offset 0 give StatBits 0x1234. The cast to short turns values from 0x8000 up
            /// negative, so FF FF reads as -1. The status is not consulted and true is returned
            /// whenever decoding completes, so the reply needs at least eight data bytes.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                StatBits = (short) UtilityMethods.ExtractIntegerLittleEndian(
                    ((CommandResponse)commandResponse).ResponseData, 0, 2);
                StatBitsSubCodes = (short) UtilityMethods.ExtractIntegerLittleEndian(
                    ((CommandResponse)commandResponse).ResponseData, 2, 2);
                FireBits = (short) UtilityMethods.ExtractIntegerLittleEndian(
                    ((CommandResponse)commandResponse).ResponseData, 4, 2);
                FireBitsSubCodes = (short) UtilityMethods.ExtractIntegerLittleEndian(
                    ((CommandResponse)commandResponse).ResponseData, 6, 2);
                return true;
            }
        }
    }
}
