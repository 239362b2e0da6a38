/*
 * Encodes a DNS server address into a gateway request sent over BLE, then reads the gateway's
 * response code from the reply. The constructor passes the command byte and a sub-command byte to
 * the base class, and one of two payload builders then fills _commandBytes. A null version gives
 * length-prefixed UTF-8 text, and any other version gives the raw dotted-quad octets. Afterwards,
 * ProcessCommandResults sets GatewayResponseCode from the reply and reports success as a bool.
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
        public class CommandADDDNSSERVER : GatewayDeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// A reply is awaited for this request, and it travels on the logger characteristic.
            /// </summary>
            public bool IsReponseExpected { get => true; }
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// The same null test on version picks both the sub-command byte here and the payload
            /// builder in the body, so the two stay paired: null gives COMMAND_ADDDNSSERVER with
            /// the text payload.
            /// </summary>
            public CommandADDDNSSERVER(ILogger logger, string dnsServer, string version) : base(logger,
                (byte)GATEWAYCommands.COMMAND_ID, 
                version == null? (byte)GATEWAYCommands.COMMAND_ADDDNSSERVER: (byte)GATEWAYCommands.COMMAND_ADDDNSSERVER_LEGACY)
            {
                CommandName = "CommandADDDNSSERVER";
                DataSizeNeeded = 20;
                if (version == null) GenerateLeagacyCommandPayload(dnsServer);
                else GenerateNewCommandPayload(dnsServer);
            }

            private void GenerateNewCommandPayload(string dnsServer)
            {
                var DnsServer = dnsServer.Split('.').ToList();
                var dNSServerByteArray = DnsServer.Select(o => Convert.ToByte(o)).ToArray();
                var sizeOfIp = Convert.ToInt16(dNSServerByteArray.Count());
                var bytesSize = UtilityMethods.ConvertShortToBytes(sizeOfIp);

                _commandBytes = InitializeCommandBytes(6, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                // The octets start at offset 5 and take as many bytes as the string had parts,
                // four for an IPv4 address.
                Array.ConstrainedCopy(dNSServerByteArray, 0, _commandBytes, 5, dNSServerByteArray.Count());
            }

            private void GenerateLeagacyCommandPayload(string dnsServer)
            {
                var dnsServerLength = dnsServer.Length;

                var dnsServerByteArray = System.Text.Encoding.UTF8.GetBytes(dnsServer);

                var bytesDnsServerLength = UtilityMethods.ConvertShortToBytes((short)dnsServerByteArray.Length);

                /* Consists of CommandByte(1byte), CommandType(1byte) length added as 2 bytes and the DNS server address */
                _commandBytes = InitializeCommandBytes(4 + dnsServerLength, true);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // The two length bytes from ConvertShortToBytes sit at offsets 5 and 6, and the
                // text follows from offset 7.
                _commandBytes[5] = bytesDnsServerLength[0];
                _commandBytes[6] = bytesDnsServerLength[1];

                Array.ConstrainedCopy(dnsServerByteArray, 0, _commandBytes, 7, dnsServerByteArray.Length);
            }

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // A non-success status returns false without touching GatewayResponseCode, so it
                // keeps its earlier value.
                if (((CommandResponse)commandResponse).CommandStatus == STATUS_CODES.STATUS_SUCCESS)
                {
                    try
                    {
                        // Bytes 2 to 5 of the reply carry the response code; a null ResponseData
                        // makes Skip throw ArgumentNullException, which the catch turns into a
                        // logged false.
                        GatewayResponseCode = UtilityMethods.GetGatewayResponseCode(((CommandResponse)commandResponse).ResponseData.Skip(2).Take(4).ToArray());
                    }
                    catch (Exception e)
                    {
                        _logger.Debug("CommandADDDNSSERVER.ProcessCommandResults: Error while setting the DNS Server " + e.ToString() + " " + e.StackTrace);
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
