/*
 * Builds a gateway request of just the command and subcommand bytes, and takes a gateway response
 * code from the reply into the inherited GatewayResponseCode. The constructor prepares the bytes
 * once, and ProcessCommandResults runs afterwards on the reply.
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
        /// Carries no credential data. The payload is only the command and subcommand bytes.
        /// </summary>
        public class CommandAUTHCREDS : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// The base gets the shared gateway command ID plus this command's subcommand ID, and
            /// the body copies both into the request bytes.
            /// </summary>
            public CommandAUTHCREDS(ILogger logger) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_AUTHCREDS)
            {
                CommandName = "AUTHCREDS";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // The cast sits outside the try, so a response that is not a CommandResponse
                // throws instead of returning false. A non-success status returns false and leaves
                // GatewayResponseCode untouched.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // Takes the 4-byte response code at response offset 2. A successful
                        // transport status can still carry a gateway-level error code here.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch  (Exception e)
                    {
                        // A parsing failure is logged at Debug level and reported as false, and
                        // GatewayResponseCode keeps its previous value.
                        _logger.Debug("CommandAUTHCREDS.ProcessCommandResults: Error while authenticating the HOBOLink account " + e.ToString()+ " "+e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
