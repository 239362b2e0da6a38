/*
 * Builds a two-byte gateway request of the command and subcommand bytes, and stores the gateway
 * response code taken from the reply. It follows the same order as the other gateway commands:
 * construct the bytes first, then process the reply.
 */
using System;
using LorraVex.Common;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;
using System.Linq;
namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        /// <summary>
        /// Sends the bare configure command with a 2-byte payload of command and subcommand only.
        /// </summary>
        public class CommandCONFIGUREGATEWAY : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// The base is given the shared gateway command ID and this command's subcommand ID.
            /// The request bytes below are then set from CommandByte and SubCommandByte.
            /// </summary>
            public CommandCONFIGUREGATEWAY(ILogger logger) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_CONFIGUREGATEWAY)
            {
                CommandName = "CommandCONFIGUREGATEWAY";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // The cast runs before the try, so a reply of another type throws. A non-success
                // status returns false without any parsing.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // The result is kept in GatewayResponseCode. The return value only says
                        // whether parsing succeeded under a success status.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        // Parse errors are logged at Debug level and give false, and
                        // GatewayResponseCode is left as before.
                        _logger.Debug("CommandCONFIGUREGATEWAY.ProcessCommandResults: Error while setting the SSID " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
