/*
 * Builds a bare gateway request holding only the command and sub-command bytes.
 * ProcessCommandResults reads nothing from the reply and returns false on every path: after a
 * success status, on an exception, and on any other status. Callers therefore cannot use its
 * return value to tell whether the gateway accepted the request.
 */
using System;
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
        public partial class CommandTESTNETWORKCOMMAND : GatewayDeviceCommands, IDeviceCommand
        {
            public CommandTESTNETWORKCOMMAND(ILogger logger) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_TESTNETWORKCOMMAND)
            {
                CommandName = "CommandTESTNETWORKCOMMAND";
                DataSizeNeeded = 20;
                // No payload follows the two command bytes.
                _commandBytes = InitializeCommandBytes(2, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                
                // The cast to CommandResponse is the only work done on the reply, and a response
                // of another type throws to the caller.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        /* Currently Nothing To Do */
                        return false;
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandTESTNETWORKCOMMAND.ProcessCommandResults: Error while setting the SSID " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                }
                return false;
            }
        }
    }
}
