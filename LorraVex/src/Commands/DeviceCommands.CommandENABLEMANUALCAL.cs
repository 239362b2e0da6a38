/*
 * Builds the same kind of on/off request as the auto-calibration command, with command byte 0x0C,
 * sub-byte 0x00 and the state in byte 10; a reply is always expected on the logger characteristic.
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
        public class CommandENABLEMANUALCAL : DeviceCommands, IDeviceCommand
        {
            private readonly bool EnableAutoCal;

            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandENABLEMANUALCAL(ILogger logger, bool enable) : base(logger, 0x0C, 0x00)
            {
                CommandName = "ENABLEMANUALCAL";
                DataSizeNeeded = SafeDataSize;
                EnableAutoCal = enable;

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = 0x00;
                _commandBytes[6] = 0x50;
                _commandBytes[7] = 0x00;
                // This is the only byte in which the frame differs from the one
                // CommandENABLEAUTOCAL builds (0xCC here, 0xC8 there), so the two requests are
                // told apart by this byte alone.
                _commandBytes[8] = 0xCC;
                _commandBytes[9] = 0x00;
                _commandBytes[10] = (byte) (enable ? 1 : 0);
            }
        }
    }
}
