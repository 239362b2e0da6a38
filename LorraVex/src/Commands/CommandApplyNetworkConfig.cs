/*
 * Builds a gateway request that carries only its command and subcommand bytes, and turns the reply
 * into a stored gateway response code. The constructor fills the bytes once, and
 * ProcessCommandResults is then given the reply.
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
        /// Sends the bare apply command with a 2-byte payload made of the command and subcommand
        /// bytes.
        /// </summary>
        public class CommandAPPLYNETWORKCONFIG : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandAPPLYNETWORKCONFIG(ILogger logger) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_APPLYNETWORKCONFIG)
            {
                CommandName = "CommandAPPLYNETWORKCONFIG";
                // Every command in this group sets DataSizeNeeded to 20, whatever the size of its
                // own payload.
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // Only a success status leads to parsing. Any other status returns false without
                // changing GatewayResponseCode.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // Reads the 4-byte gateway response code at offset 2. Callers should
                        // inspect it to learn whether the settings were applied.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        // Exceptions from reading the response, such as a null ResponseData
                        // reaching Skip, are logged at Debug level and turned into a false return.
                        _logger.Debug("CommandAPPLYNETWORKCONFIG.ProcessCommandResults: Error while applying the network. " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    // True here means a code was parsed under a success status, whatever that code
                    // says.
                    return true;
                }
                return false;
            }
        }
    }
}
