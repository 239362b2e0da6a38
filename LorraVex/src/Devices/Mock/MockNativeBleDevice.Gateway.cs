using System.Collections.Generic;
using System.Linq;
using System.Text;
using LorraVex.Commands;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Devices.States;
using LorraVex.Utilities;
using Newtonsoft.Json;

namespace LorraVex.Devices.Mock
{
    /// <summary>
    /// The invented MX gateway: it advertises with the gateway packet revision and answers the
    /// gateway commands. It leaves the factory on Ethernet with an address from DHCP and keeps the
    /// Wi-Fi and Ethernet settings written to it, so a later connection reads them back. Its
    /// networks always connect.
    /// </summary>
    public partial class MockNativeBleDevice
    {
        private const short GATEWAY_MODEL = 0x5001;
        private const byte GATEWAY_PACKET_REVISION = 64;
        private const string GATEWAY_VERSION = "1.0.0";

        private GATEWAY_NETWORK_TYPE _networkType = GATEWAY_NETWORK_TYPE.ETHERNET;
        private string _ssid = string.Empty;
        private string _wifiPassword = string.Empty;
        private bool _dhcpEnabled = true;
        private string _ipAddress = "192.168.1.20";
        private string _subnetMask = "255.255.255.0";
        private string _routerAddress = "192.168.1.1";
        private List<string> _dnsServers = new List<string> { "192.168.1.1" };
        private readonly List<string> _addedDnsServers = new List<string>();

        /// <summary>
        /// The value the SETDATA chunks carry, for the SET command that follows them. A gateway is
        /// not authenticated, so no key is exchanged and the app's encryption (XOR with its key,
        /// 0) leaves the bytes plain.
        /// </summary>
        private readonly List<byte> _data = new List<byte>();

        private byte[] GatewayAnswer(DeviceCommands command, byte[] bytes)
        {
            switch (command.CommandName)
            {
                case "CommandSETDATA":
                    // Chunk number in bytes 5 and 6 (chunk 1 starts a value), its length in bytes
                    // 7 and 8, then the chunk.
                    if (UtilityMethods.ExtractInteger(bytes, 5, 2) == 1)
                        _data.Clear();
                    _data.AddRange(bytes.Skip(9).Take(UtilityMethods.ExtractInteger(bytes, 7, 2)));
                    return Echo(bytes, 0);

                case "CommandSETWIFISSID":
                    _ssid = Encoding.UTF8.GetString(_data.ToArray());
                    return Echo(bytes, 0);

                case "CommandSETWIFIPASSWORD":
                    _wifiPassword = Encoding.UTF8.GetString(_data.ToArray());
                    return Echo(bytes, 0);

                case "CommandAPPLYWIFINETWORKCONFIG":
                    _networkType = GATEWAY_NETWORK_TYPE.WIFI;
                    return Echo(bytes, 0);

                case "CommandCHECKWIFICONNECTION":
                    return Echo(bytes, 1, (byte)WIFI_CONNECTION_STATE.CONNECTED);

                case "CommandCHECKNETWORKTESTCOMMAND":
                    return Echo(bytes, 1, (byte)CONNECTION_TEST_RESULT.SUCCESS);

                case "CommandSETDHCPCOMMAND":
                    _dhcpEnabled = bytes[5] == 1;
                    return Echo(bytes, 0);

                case "CommandSETIPADDRESS":
                    // A static address turns DHCP off.
                    _ipAddress = Address(bytes);
                    _dhcpEnabled = false;
                    return Echo(bytes, 0);

                case "CommandSETSUBNETMASK":
                    _subnetMask = Address(bytes);
                    return Echo(bytes, 0);

                case "CommandSETROUTER":
                    _routerAddress = Address(bytes);
                    return Echo(bytes, 0);

                case "CommandADDDNSSERVER":
                    _addedDnsServers.Add(Address(bytes));
                    return Echo(bytes, 0);

                case "CommandAPPLYNETWORKCONFIG":
                    // The DNS servers added since the last apply replace the static ones.
                    if (!_dhcpEnabled)
                        _dnsServers = _addedDnsServers.ToList();
                    _addedDnsServers.Clear();
                    _networkType = GATEWAY_NETWORK_TYPE.ETHERNET;
                    return Echo(bytes, 0);

                case "CommandGATEWAYNETWORKTYPE":
                    return Echo(bytes, 1, (byte)_networkType);

                case "CommandGATEWAYSTATUS":
                    // Status flags (network connected in bits 2 and 3), then times, loggers in
                    // range and message code, all 0, then the gateway's version.
                    return Echo(bytes, 13, 0x08).Concat(Encoding.ASCII.GetBytes(GATEWAY_VERSION)).ToArray();

                case "GETGATEWAYNAME":
                case "GATEWAYWEBSERVICEURL":
                    return Text(bytes, string.Empty);

                case "CommandGETWIFICONFIG":
                    return Text(bytes, JsonConvert.SerializeObject(new { ssid = _ssid, password = _wifiPassword }));

                case "CommandGETETHERNETCONFIG":
                    return Text(bytes, JsonConvert.SerializeObject(new
                    {
                        macAddress = DeviceAddress,
                        dhcpEnabled = _dhcpEnabled,
                        ipAddress = _ipAddress,
                        subnetMask = _subnetMask,
                        routerAddress = _routerAddress,
                        dnsAddresses = _dnsServers
                    }));

                default:
                    return Echo(bytes, 0);
            }
        }

        /// <summary>
        /// The echo and a field whose first byte is given.
        /// </summary>
        private static byte[] Echo(byte[] commandBytes, int fieldLength, byte first)
        {
            var reply = Echo(commandBytes, fieldLength);
            reply[4] = first;
            return reply;
        }

        /// <summary>
        /// The echo, the text's length in two bytes (big-endian) and the text in UTF-8.
        /// </summary>
        private static byte[] Text(byte[] commandBytes, string text)
        {
            var value = Encoding.UTF8.GetBytes(text);
            return Echo(commandBytes, 0).Concat(UtilityMethods.ConvertShortToBytes((short)value.Length)).Concat(value).ToArray();
        }

        /// <summary>
        /// The address a set command carries: four bytes from byte 5 when the gateway reports a
        /// version (the _LEGACY sub-commands), else its length in bytes 5 and 6 and its text.
        /// </summary>
        private static string Address(byte[] bytes)
        {
            return bytes[4] >= (byte)DeviceCommands.GATEWAYCommands.COMMAND_SETIPADDRESS_LEGACY
                ? string.Join(".", bytes.Skip(5).Take(4))
                : Encoding.UTF8.GetString(bytes, 7, UtilityMethods.ExtractInteger(bytes, 5, 2));
        }
    }
}
