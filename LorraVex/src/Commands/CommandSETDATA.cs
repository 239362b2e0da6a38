/*
 * Packs one numbered chunk of raw data into a gateway request and reads back the gateway's
 * response code. The constructor writes the command and sub-command bytes, then a two-byte packet
 * index at offsets 5 and 6, a two-byte data length at 7 and 8, and the data itself from offset 9.
 * ProcessCommandResults takes the code from reply bytes 2 to 5. It returns false on a failed
 * status or a decoding error.
 */
using System;
using System.Linq;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Utilities;
using LorraVex.Platform.Devices.BLE;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public class CommandSETDATA : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            public CommandSETDATA(ILogger logger, byte[] data, int packetIndex) : base(logger, (byte)GATEWAYCommands.COMMAND_ID, (byte)GATEWAYCommands.COMMAND_SETDATA)
            {
                CommandName = "CommandSETDATA";
                DataSizeNeeded = 20;
                // A null data array fails here with a NullReferenceException, before any byte is
                // written.
                _commandBytes = InitializeCommandBytes(6 + data.Length, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // Only the low 16 bits survive the cast: a packetIndex of 70000 is sent as 4464,
                // and the same holds for data.Length.
                byte[] bytesId = UtilityMethods.ConvertShortToBytes((short)packetIndex);
                byte[] bytesLength = UtilityMethods.ConvertShortToBytes((short)data.Length);


                _commandBytes[5] = bytesId[0];
                _commandBytes[6] = bytesId[1];
                _commandBytes[7] = bytesLength[0];
                _commandBytes[8] = bytesLength[1];

                Array.ConstrainedCopy(data, 0, _commandBytes, 9, data.Length);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // The catch covers only the decoding; the cast to CommandResponse above
                        // sits outside it and can still throw to the caller.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandSETDATA.ProcessCommandResults: Error while setting the SSID " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
