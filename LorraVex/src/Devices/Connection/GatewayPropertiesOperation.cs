/*
 * Reads a gateway's settings into its property set. It first merges properties parsed from a YAML
 * file chosen by the model number, then awaits five device commands in a fixed order: name,
 * webservice URL, network type, Wi-Fi config and Ethernet config. Each reply is written into
 * existing property entries through GetProperty(...).GetPropertyValue().Value. Any non-success
 * status logs an error and throws COMMAND_EXCEPTION, so later commands are not sent and values
 * written before the failure stay in place. Two private helpers decode the length-prefixed UTF-8
 * strings in the name and URL replies.
 */
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Logs;
using LorraVex.Utilities;

namespace LorraVex.Devices.Connection
{
    public class GatewayPropertiesOperation : Operation
    {
        private readonly ILogger _logger;

        public GatewayPropertiesOperation(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The token is checked once after the YAML merge and is passed to every ExecuteCommand
        /// call, so cancellation can end the sequence between or during commands.
        /// </summary>
        public async Task GetProperties(IDevice device, CancellationToken token)
        {
            // The cast throws InvalidCastException if the IDevice is not a Device, before any
            // property is touched.
            var gateway = (Device)device;

            //First fill in the properties only for the telnotro logger
            var yamlParser = new PropertyParser(_logger, gateway);
            // Merged before any command is sent: the later steps only set values on properties
            // they look up by name, and LoggersInRange at the end is the only entry this method
            // creates itself.
            gateway.MergeProperties(yamlParser.ParseLoggerYamlFile(gateway.ModelNumber.ToString(), true));

            token.ThrowIfCancellationRequested();

            //Get the name of gateway
            var commandGetName = new CommandGETGATEWAYNAME(_logger);
            var commandResponse = await gateway.ExecuteCommand(commandGetName, token);

            if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                _logger.Error("GatwayPropertiesOperation.GetGatewayProperties: Throwing exception while fetching the gateway name");

                // Every failure in this method uses command id 1, so only the message text tells
                // the five commands apart.
                throw new COMMAND_EXCEPTION(exception_command_id: 1, message: $"commandGETGATEWAYNAME command failed with code {commandResponse.CommandStatus}");
            }
			
            // The name reply is decoded into the Description property by the helper below.
            ProcessNameAndPopulateProperties(commandResponse, gateway);

            //Get the webservice URL
            var commandGetWebserviceUri = new CommandGETGATEWAYWEBSERVICEURL(_logger);
            commandResponse = await gateway.ExecuteCommand(commandGetWebserviceUri, token);

            if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                _logger.Error("GatwayPropertiesOperation.GetGatewayProperties: Throwing exception while fetching the gateway webservice url");

                throw new COMMAND_EXCEPTION(exception_command_id: 1, message: $"CommandGETGATEWAYWEBSERVICEURL command failed with code {commandResponse.CommandStatus}");
            }

            ProcessGatewayAndPopulateProperties(commandResponse, gateway);

            //Get network type - wi-fi or ethernet
            var commandGetNetworkType = new CommandGATEWAYNETWORKTYPE(_logger);
            commandResponse = await gateway.ExecuteCommand(commandGetNetworkType, token);
            if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                _logger.Error("GatwayPropertiesOperation.GetGatewayProperties: Throwing exception while fetching the gateway network Type");

                throw new COMMAND_EXCEPTION(exception_command_id: 1, message: $"commandGATEWAYNETWORKTYPE command failed with code {commandResponse.CommandStatus}");
            }

            // The stored value is the hash code of the parsed network type, not the object itself.
            gateway.GetProperty("NetworkType").GetPropertyValue().Value = commandGetNetworkType.NetworkType.GetHashCode();

            //Get gateway Wi-Fi Network settings
            var commandGetWifiConfig = new CommandGETWIFICONFIG(_logger, device.PrivateKey);
            // Only this command is built with the device's private key; the SSID and password it
            // yields are stored below as plain property values.
            commandResponse = await gateway.ExecuteCommand(commandGetWifiConfig, token);
            if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                _logger.Error("GatwayPropertiesOperation.GetGatewayProperties: Throwing exception while fetching the gateway Wi-Fi network configuration");

                throw new COMMAND_EXCEPTION(exception_command_id: 1, message: $"commandGETWIFICONFIG command failed with code {commandResponse.CommandStatus}");
            }


            //Update the wi-fi config properties in the gateway device
            //Gateway general properties
            gateway.GetProperty("SSID").GetPropertyValue().Value = commandGetWifiConfig.SSID;
            gateway.GetProperty("WIFIPassword").GetPropertyValue().Value = commandGetWifiConfig.Password;

            //Get gateway Ethernet Network settings
            var commandGETETHERNETCONFIG = new CommandGETETHERNETCONFIG(_logger);
            commandResponse = await gateway.ExecuteCommand(commandGETETHERNETCONFIG, token);

            if (commandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                _logger.Error("GatwayPropertiesOperation.GetGatewayProperties: Throwing exception while fetching the gateway ethernet network configuration");

                throw new COMMAND_EXCEPTION(exception_command_id: 1, message: $"commandGETETHERNETCONFIG command failed with code {commandResponse.CommandStatus}");
            }

            //Update the ethernet config properties in the gateway device
            //Common ethernet properties
            gateway.GetProperty("MACAddress").GetPropertyValue().Value = commandGETETHERNETCONFIG.MacAddress;
            gateway.GetProperty("DHCPEnabled").GetPropertyValue().Value = commandGETETHERNETCONFIG.DHCPEnabled;
            gateway.GetProperty("IPAddress").GetPropertyValue().Value = commandGETETHERNETCONFIG.IPAddress;
            gateway.GetProperty("SubnetMask").GetPropertyValue().Value = commandGETETHERNETCONFIG.SubnetMask;
            gateway.GetProperty("RouterAddress").GetPropertyValue().Value = commandGETETHERNETCONFIG.RouterAddress;

            // All three DNS slots are cleared first so that a reply with fewer servers leaves no
            // value from an earlier read: with two entries, DNSMask1 and DNSMask2 are filled and
            // DNSMask3 stays empty.
            gateway.GetProperty("DNSMask1").GetPropertyValue().Value = "";
            gateway.GetProperty("DNSMask2").GetPropertyValue().Value = "";
            gateway.GetProperty("DNSMask3").GetPropertyValue().Value = "";


            // Starts at 1 so the first entry maps to the property name DNSMask1.
            int dnsIndex = 1;
            // A null list leaves all three slots empty.
            if (commandGETETHERNETCONFIG.DNSMasks != null)
            {
                foreach (var dns in commandGETETHERNETCONFIG.DNSMasks)
                {
                    gateway.GetProperty(string.Format("DNSMask{0}", dnsIndex)).GetPropertyValue().Value = dns;
                    dnsIndex++;
                }
            }

            // Stored as a new REALTIME entry with value 0 rather than looked up, so this count
            // exists even if the YAML merge did not provide it.
            gateway.DeviceProperties.StoreProperty(
                new PropertyEntry(
                    "LoggersInRange",
                    PROPERTY_CATEGORY.REALTIME,
                    new PropertyValue(0),
                    null)
            );
        }

        /// <summary>
        /// The reply holds a 4-byte signature, then a 2-byte length at offsets 4–5, then the URL
        /// bytes from offset 6. For example, if offsets 4–5 decode to 20, bytes 6 through 25 are
        /// decoded as UTF-8.
        /// </summary>
        private void ProcessGatewayAndPopulateProperties(CommandResponse commandResponse, Device telnotroDevice)
        {
            //Consider the offset's that are specified for the commandResponse. The response data is prepended with
            //a command signature!!

            //2 byte offset
            var webserviceUrlLength = commandResponse.ResponseData.Skip(4).Take(2).ToArray().ConvertBytesToUInt16();
            //Start pickup from offset of 6
            var network = commandResponse.ResponseData.Skip(6).Take(webserviceUrlLength).ToArray().ConvertBytesToString(Encoding.UTF8);
            // Overwrites WebserviceUrl with the decoded text on every call.
            telnotroDevice.GetProperty("WebserviceUrl").GetPropertyValue().Value = network;
        }

        /// <summary>
        /// Uses the same layout as the URL reply: a 4-byte signature, a 2-byte length, then the
        /// name bytes from offset 6 written to Description.
        /// </summary>
        private void ProcessNameAndPopulateProperties(CommandResponse commandResponse, Device gateway)
        {
            //Consider the offset's that are specified for the commandResponse. The response data is prepended with
            //a command signature!!

            //2 byte offset
            var gatewayNameLength = commandResponse.ResponseData.Skip(4).Take(2).ToArray().ConvertBytesToUInt16();
            if (gatewayNameLength == 0)
            {
                gateway.GetProperty("Description").GetPropertyValue().Value = "";
            }

            //Start pickup from offset of 6
            var description = commandResponse.ResponseData.Skip(6).Take(gatewayNameLength).ToArray().ConvertBytesToString(Encoding.UTF8);
            gateway.GetProperty("Description").GetPropertyValue().Value = description;
        }
    }
}
