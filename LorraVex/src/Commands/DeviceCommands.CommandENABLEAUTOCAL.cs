/*
 * Builds a fixed request that switches one logger setting on or off. It uses command byte 0x0C
 * with sub-byte 0x00, a constant parameter block in bytes 5 to 9, and the requested state in byte
 * 10. It goes out on the logger characteristic, and a reply is always expected.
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
        public class CommandENABLEAUTOCAL : DeviceCommands, IDeviceCommand
        {
            private readonly bool EnableAutoCal;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandENABLEAUTOCAL(ILogger logger, bool enable) : base(logger, 0x0C, 0x00)
            {
                CommandName = "ENABLEAUTOCAL";
                DataSizeNeeded = SafeDataSize;
                EnableAutoCal = enable;

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = 0x00;
                _commandBytes[6] = 0x50;
                _commandBytes[7] = 0x00;
                _commandBytes[8] = 0xC8;
                _commandBytes[9] = 0x00;
                // True is sent as 1 and false as 0; nothing else in the frame depends on the
                // argument.
                _commandBytes[10] = (byte) (enable ? 1 : 0);
            }
        }
    }
}
