/*
 * Encodes a latitude and longitude pair into a gateway request and reads back the gateway's
 * response code. Each float becomes four bytes from BitConverter, with latitude at offsets 5 to 8
 * and longitude at 9 to 12, after the command and sub-command bytes. ProcessCommandResults takes
 * the code from reply bytes 2 to 5. It returns true only when the status is success and decoding
 * does not throw.
 */
using System;
using System.Text;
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
        public class CommandSENDLOCATION : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSENDLOCATION(ILogger logger, float latitude, float longitude) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_SENDLOCATION)
            {
                CommandName = "CommandSENDLOCATION";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(13, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // BitConverter writes the IEEE 754 single in the machine's byte order, so on a
                // little-endian machine 1.0f becomes 00 00 80 3F.
                byte[] lat = BitConverter.GetBytes(latitude);
                byte[] lon = BitConverter.GetBytes(longitude);

                Array.ConstrainedCopy(lat, 0, _commandBytes, 5, lat.Length);
                // Longitude starts at 9 because latitude fills exactly four bytes from offset 5.
                Array.ConstrainedCopy(lon, 0, _commandBytes, 9, lon.Length);
            }
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // A non-success status skips this decoding and returns false, leaving
                        // GatewayResponseCode as it was.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandSENDLOCATION.ProcessCommandResults: Error while sending location. " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
