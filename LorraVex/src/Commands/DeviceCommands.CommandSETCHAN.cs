/*
 * Turns a per-channel on/off list into a 16-bit channel mask sent with command 0x03, sub-byte
 * 0x01.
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
        public class CommandSETCHAN : DeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected
            {
                get { return true; }
            }

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.ONSET_LOGGER_CHARACTERISTICS_UUID;

            public CommandSETCHAN(ILogger logger, byte[] channels) : base(logger, 0x03, 0x01)
            {
                CommandName = "SETCHAN";
                DataSizeNeeded = SafeDataSize;
                _commandBytes = InitializeCommandBytes(0x08, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte; //CommandByte field
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                ushort mask = 0;
                // Bit i is set only when entry i is exactly 1; any other value leaves it clear,
                // and entries 16 to 31 shift past the ushort and add nothing. For [1, 0, 1] the
                // mask is 0x0005, sent high byte first as 00 05.
                for (var chan = 0; chan < channels.Length; chan++)
                    if (channels[chan] == 0x01)
                        mask |= (ushort) (1 << chan);

                _commandBytes[5] = (byte) ((mask & 0xFF00) >> 8);
                _commandBytes[6] = (byte) (mask & 0xFF);
                _logger.Debug(CommandName + ": Channel mask = " + mask.ToString("X"));
            }
        }
    }
}
