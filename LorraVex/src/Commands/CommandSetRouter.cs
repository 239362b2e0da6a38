/*
 * Encodes a router address into a gateway request and reads back the gateway's response code. The
 * base class receives the command byte and a sub-command byte picked by whether version is null.
 * The matching builder then fills _commandBytes: a null version gives length-prefixed UTF-8 text,
 * and any other version gives the raw dotted-quad octets. ProcessCommandResults sets
 * GatewayResponseCode from reply bytes 2 to 5 and returns false on a failed status or decoding
 * error.
 */
using System;
using System.Linq;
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
        public class CommandSETROUTER : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// The sub-command choice here and the builder choice in the body use the same null
            /// test, so they must be changed together: null pairs COMMAND_SETROUTER with the text
            /// payload.
            /// </summary>
            public CommandSETROUTER(ILogger logger, string router, string version) : base(logger, 
                (byte)GATEWAYCommands.COMMAND_ID, 
                version == null?(byte)GATEWAYCommands.COMMAND_SETROUTER: (byte)GATEWAYCommands.COMMAND_SETROUTER_LEGACY)
            {
                CommandName = "CommandSETROUTER";
                DataSizeNeeded = 20;
                if (version == null) GenerateLeagacyCommandPayload(router);
                else GenerateNewCommandPayload(router);
            }

            private void GenerateNewCommandPayload(string router)
            {
                var Router = router.Split('.').ToList();
                var routerByteArray = Router.Select(o => Convert.ToByte(o)).ToArray();
                var sizeOfIp = Convert.ToInt16(routerByteArray.Count());
                var bytesSize = UtilityMethods.ConvertShortToBytes(sizeOfIp);

                _commandBytes = InitializeCommandBytes(6, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // The octets start at offset 5 and fill one byte per dotted part.
                Array.ConstrainedCopy(routerByteArray, 0, _commandBytes, 5, routerByteArray.Count());
            }

            private void GenerateLeagacyCommandPayload(string router)
            {
                var routerLength = router.Length;

                var routerByteArray = System.Text.Encoding.UTF8.GetBytes(router);

                var bytesRouterLength = UtilityMethods.ConvertShortToBytes((short)routerByteArray.Length);

                /* Consists of CommandByte(1byte), CommandType(1byte) length added as 2 bytes and the router address */
                _commandBytes = InitializeCommandBytes(4 + routerLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The length occupies offsets 5 and 6, and the router text is copied from offset 7
                // onward.
                _commandBytes[5] = bytesRouterLength[0];
                _commandBytes[6] = bytesRouterLength[1];

                Array.ConstrainedCopy(routerByteArray, 0, _commandBytes, 7, routerByteArray.Length);
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // Bytes 2 to 5 of the reply give the code; a non-success status skips this
                        // and leaves GatewayResponseCode unchanged.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandSETROUTER.ProcessCommandResults: Error while setting the Router " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
