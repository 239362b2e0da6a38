/*
 * Adds the result handler of the SECUREEXECUTE command, which returns true whatever status the
 * reply carries, so the outcome has to be read from CommandStatus.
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
        public partial class CommandSECUREEXECUTE : DeviceCommands, IDeviceCommand
        {
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.SUCCESS)
                {
                }

                return true;
            }
        }
    }
}
