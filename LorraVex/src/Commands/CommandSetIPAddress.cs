/*
 * Encodes an IP address into a gateway request and reads back the gateway's response code. The
 * base class receives the command byte and a sub-command byte chosen by whether version is null. A
 * matching builder then fills _commandBytes: length-prefixed UTF-8 text for null, and raw
 * dotted-quad octets otherwise. ProcessCommandResults sets GatewayResponseCode from reply bytes 2
 * to 5 and returns true only when the status is success and decoding does not throw.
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
        public class CommandSETIPADDRESS : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// The null test on version appears twice, once for the sub-command byte and once for
            /// the payload, so both must change together: null pairs COMMAND_SETIPADDRESS with the
            /// text payload.
            /// </summary>
            public CommandSETIPADDRESS(ILogger logger, string ipAddress, string version) : base(logger, (byte)GATEWAYCommands.COMMAND_ID,
                version==null?(byte)GATEWAYCommands.COMMAND_SETIPADDRESS:(byte)GATEWAYCommands.COMMAND_SETIPADDRESS_LEGACY)
            {
                CommandName = "CommandSETIPADDRESS";
                DataSizeNeeded = 20;
                if (version == null) GenerateLeagacyCommandPayload(ipAddress);
                else GenerateNewCommandPayload(ipAddress);
            }

            private void GenerateNewCommandPayload(string ipAddress)
            {
                var Ip = ipAddress.Split('.').ToList();
                var IpByteArray = Ip.Select(o => Convert.ToByte(o)).ToArray();
                var sizeOfIp = Convert.ToInt16(IpByteArray.Count());
                var bytesSize = UtilityMethods.ConvertShortToBytes(sizeOfIp);

                _commandBytes = InitializeCommandBytes(6, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // The copy length follows the number of parts, so a four-part address fills
                // offsets 5 to 8.
                Array.ConstrainedCopy(IpByteArray, 0, _commandBytes, 5, IpByteArray.Count());
            }

            private void GenerateLeagacyCommandPayload(string ipAddress)
            {
                var ipLength = ipAddress.Length;

                var ipByteArray = System.Text.Encoding.UTF8.GetBytes(ipAddress);

                var bytesIpLength = UtilityMethods.ConvertShortToBytes((short)ipByteArray.Length);

                /* Consists of CommandByte(1byte), CommandType(1byte) length added as 2 bytes and the IP address */
                _commandBytes = InitializeCommandBytes(4 + ipLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The two length bytes sit at offsets 5 and 6, and the address text follows from
                // offset 7.
                _commandBytes[5] = bytesIpLength[0];
                _commandBytes[6] = bytesIpLength[1];

                Array.ConstrainedCopy(ipByteArray, 0, _commandBytes, 7, ipByteArray.Length);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // A null ResponseData makes Skip throw ArgumentNullException here, which
                        // is logged and turned into false.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandSETIPADDRESS.ProcessCommandResults: Error while setting the IP address " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
