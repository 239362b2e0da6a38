/*
 * Builds a fixed-size lockout packet for command 0x05, sub-command 0x0B. It holds a 16-bit channel
 * mask at indices 5..6 and a 16-bit lockout time at indices 7..8, both high byte first. The packet
 * goes to the logger characteristic and a reply is expected.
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
        public class CommandSETLCKO : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            /// <summary>
            /// The parameters are logged and written to bytes 5..8.
            /// </summary>
            public CommandSETLCKO(ILogger logger, ushort channelMask, ushort lockoutTime) : base(logger, 0x05, 0x0B)
            {
                CommandName = "SETLCKO";
                // The values are logged in decimal before the buffer is built, unlike SETCHAN,
                // which logs its mask in hex.
                _logger.Debug(string.Format("{0}: Channel mask = {1}, Lockout time = {2}", CommandName, channelMask,
                    lockoutTime));
                DataSizeNeeded = SafeDataSize;
                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                ushort mask = channelMask;
                // Example: a channelMask of 0x0103 gives byte 5 = 0x01 and byte 6 = 0x03.
                _commandBytes[5] = (byte) ((mask & 0xFF00) >> 8);
                _commandBytes[6] = (byte) (mask & 0xFF);
                ushort lockoutTimeT = lockoutTime;
                _commandBytes[7] = (byte) ((lockoutTimeT & 0xFF00) >> 8);
                _commandBytes[8] = (byte) (lockoutTimeT & 0xFF);
            }
        }
    }
}
