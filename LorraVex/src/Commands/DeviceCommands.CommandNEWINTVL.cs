/*
 * Builds a fixed-size packet for command 0x05, sub-command 0x04 that sets new logging timing. It
 * holds one interval byte at index 5, then a sample count at indices 6..7 and a logging interval
 * at indices 8..9. The packet goes to the logger characteristic and a reply is expected.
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
        /// Both 16-bit fields are written high byte first.
        /// </summary>
        public class CommandNEWINTVL : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;


            public CommandNEWINTVL(ILogger logger, byte interval, ushort sampleCount, ushort loggingInterval) : base(
                logger, 0x05, 0x04)
            {
                CommandName = "NEWINTVL";
                DataSizeNeeded = SafeDataSize;

                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The interval byte is copied as is, with no range check.
                _commandBytes[5] = interval;
                // Example: a sampleCount of 0x1234 gives byte 6 = 0x12 and byte 7 = 0x34.
                _commandBytes[6] = (byte) ((sampleCount & 0xFF00) >> 8);
                _commandBytes[7] = (byte) (sampleCount & 0xFF);
                // The logging interval is split the same way: 0x0E10 gives byte 8 = 0x0E and byte
                // 9 = 0x10.
                _commandBytes[8] = (byte) ((loggingInterval & 0xFF00) >> 8);
                _commandBytes[9] = (byte) (loggingInterval & 0xFF);
            }
        }
    }
}
