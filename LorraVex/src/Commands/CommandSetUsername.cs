/*
 * Builds a fixed gateway request with no caller data: the command and sub-command bytes given to
 * the base constructor, followed by a value of 1 at offset 5. The request expects a reply and is
 * sent on the logger characteristic, like the other gateway requests here.
 */
using LorraVex.Common;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public partial class CommandSETUSERNAME : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETUSERNAME(ILogger logger) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_SETUSERNAME)
            {
                CommandName = "CommandSETUSERNAME";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(4, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // This constant 1 is the whole payload, and no constructor argument can change it.
                _commandBytes[5] = 1;
            }
        }
    }
}
