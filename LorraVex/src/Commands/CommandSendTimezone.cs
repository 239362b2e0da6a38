/*
 * Sends a time zone offset to the gateway as separate hour and minute shorts and reads back the
 * gateway's response code. The constructor places the hour at offsets 5 and 6, the minute at 7 and
 * 8 and a fixed 1 at offset 9, after the command and sub-command bytes. ProcessCommandResults
 * decodes the code from reply bytes 2 to 5 and reports success as a bool.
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
        public class CommandSENDTIMEZONE : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// Both values pass through unchanged as signed shorts; nothing here limits them to a
            /// clock range such as 0 to 59 minutes.
            /// </summary>
            public CommandSENDTIMEZONE(ILogger logger, short hourOffset, short minOffset) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_SENDTIMEZONE)
            {
                CommandName = "CommandSENDTIMEZONE";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(7, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                byte[] hour = UtilityMethods.ConvertShortToBytes(hourOffset);
                byte[] min = UtilityMethods.ConvertShortToBytes(minOffset);

                Array.ConstrainedCopy(hour, 0, _commandBytes, 5, hour.Length);
                // Minutes start at offset 7, right after the two hour bytes.
                Array.ConstrainedCopy(min, 0, _commandBytes, 7, min.Length);
                _commandBytes[9] = 1;
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // A null ResponseData makes Skip throw inside the try, so the method logs
                        // and returns false.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandSENDTIMEZONE.ProcessCommandResults: Error while sending timezone. " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
