/*
 * Builds a fixed gateway request and reads the gateway's response code from the reply. The request
 * carries no caller data, only the command and sub-command bytes and a value of 1 at offset 5.
 * ProcessCommandResults returns false on a non-success status or when decoding the code throws,
 * and true otherwise.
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
        public class CommandSETGATEWAYNAME : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETGATEWAYNAME(ILogger logger) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_SETGATEWAYNAME)
            {
                CommandName = "CommandSETGATEWAYNAME";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(3, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // This constant 1 is the whole payload, and the constructor takes no argument that
                // could change it.
                _commandBytes[5] = 1;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // Reply bytes 2 to 5 hold the code, and they are read only after the
                        // status check above passes.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandSETGATEWAYNAME.ProcessCommandResults: Error while setting the SSID " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
