/*
 * Builds and reads gateway commands sent over the logger BLE characteristic. The constructors fill
 * a small command buffer with the command byte and the sub-command byte, and each
 * ProcessCommandResults reads the device response into fields or properties on the same instance,
 * which callers read after it returns true. The two read commands decode a JSON payload that
 * follows a six-byte header. The SSID, password and apply commands keep a gateway response code
 * taken from response bytes 2 to 5. The two check commands report state from byte 4 or from the
 * status alone, and each ProcessCommandResults shown returns false on a non-success status and,
 * where it parses, on any thrown exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorraVex.Common;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;
// ReSharper disable RedundantNameQualifier

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        public partial class CommandGETETHERNETCONFIG : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Fills the Ethernet properties from a JSON object with macAddress, dhcpEnabled,
            /// ipAddress, subnetMask, routerAddress and dnsAddresses keys. The assignments happen
            /// one at a time, so if a later step throws, the earlier properties already hold the
            /// new values even though the method returns false.
            /// </summary>
            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                // Any other status leaves every property untouched and falls through to return
                // false.
                if (commandResponse.CommandStatus == STATUS_CODES.RESULTS_SUCCESSFULLY_RETURNED)
                {
                    try
                    {
                        // Skips the six header bytes and decodes up to the reported length as
                        // UTF-8 JSON; as in the Wi-Fi read, trailing buffer bytes are dropped.
                        var responseString = UtilityMethods.ConvertBytesToString(commandResponse.ResponseData.Skip(6).Take(commandResponse.ResponseLength-6).ToArray(), System.Text.Encoding.UTF8);
                        // Unlike the Wi-Fi read, this logs the whole decoded JSON text at debug
                        // level.
                        _logger.Debug("CommandGETETHERNETCONFIG.ProcessCommandResults: Received ethernet config : " + responseString);
                        // Parsing into dynamic lets the lines below read keys by name. With a
                        // ResponseLength of 6 or less, Take gets a count of zero or below and
                        // yields no bytes, so none of the payload reaches the parser.
                        dynamic response = Newtonsoft.Json.Linq.JObject.Parse(responseString);
                        this.MacAddress = response.macAddress;
                        this.DHCPEnabled = response.dhcpEnabled;
                        this.IPAddress = response.ipAddress;
                        this.SubnetMask = response.subnetMask;
                        this.RouterAddress = response.routerAddress;
                        Newtonsoft.Json.Linq.JArray dnsMaskArr = response.dnsAddresses;
                        // A new list replaces any earlier DNS entries before the loop, so entries
                        // from a previous response never mix with these, even if the loop then
                        // fails partway.
                        this.DNSMasks = new List<string>();
                        foreach (var js in dnsMaskArr)
                        {
                            // Each array element is turned into text with ToString and appended in
                            // array order.
                            DNSMasks.Add(js.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(
                            "CommandGERETHERNETCONFIC.ProcessCommandResults: Error while extracting the ethernet configuration " +
                            ex.ToString() + " " + ex.StackTrace);
                        // Any failure in slicing, decoding, parsing or assignment lands here. The
                        // exception text and stack trace go to the debug log and the caller sees
                        // false.
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads the stored Wi-Fi SSID and password. Unlike the set commands, it derives from
        /// DeviceCommands, and it runs the response through UtilityMethods.EncryptData with the key
        /// given at construction before decoding JSON.
        /// </summary>
        public class CommandGETWIFICONFIG : DeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Holds the key handed to the constructor; it is passed to UtilityMethods.EncryptData
            /// with each response.
            /// </summary>
            private UInt32 privateKey;

            public bool IsReponseExpected => true;

            /// <summary>
            /// Every command here that declares a characteristic uses this same logger
            /// characteristic.
            /// </summary>
            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            public CommandGETWIFICONFIG(ILogger logger, UInt32 privateKey) : base(logger, LOGGER_CMDTYPE.GATEWAY, 13)
            {
                // 128, 13 reserved for Gateway CommandGetWIfiConfig command
                CommandName = "CommandGETWIFICONFIG";
                // Set much larger than the 20 used by the other commands here, because this
                // response carries a JSON object.
                DataSizeNeeded = 1000;
                // Only the command and sub-command bytes are written. The SSID and password
                // commands pass 3 here and also set byte 5.
                _commandBytes = InitializeCommandBytes(2);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;

                this.privateKey = privateKey;
            }

            public string SSID { get; private set; }

            public string Password { get; private set;}

            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.RESULTS_SUCCESSFULLY_RETURNED)
                {
                    try
                    {
                        // The whole response buffer, header included, goes through EncryptData.
                        // The six-byte skip and the length cut are then applied to its output, so
                        // that output needs at least ResponseLength bytes for the full payload to
                        // be read.
                        var encryptedResponse = UtilityMethods.EncryptData(commandResponse.ResponseData, privateKey);
                        var responseString = UtilityMethods.ConvertBytesToString(
                            encryptedResponse.Skip(6).Take(commandResponse.ResponseLength-6).ToArray(), System.Text.Encoding.UTF8);
                        // Only a fixed message is logged here; the SSID and password are not
                        // written to the log.
                        _logger.Debug("CommandGETWIFICONFIG.ProcessCommandResults: Received Wi-Fi config");
                        dynamic response = Newtonsoft.Json.Linq.JObject.Parse(responseString);
                        this.SSID = response.ssid;
                        // If assigning Password throws, SSID already holds the new value even
                        // though the method returns false.
                        this.Password = response.password;
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(
                            "CommandGETWIFICONFIG.ProcessCommandResults: Error while extracting the Wi-Fi configuration " +
                            ex.ToString() + " " + ex.StackTrace);
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Handles the Wi-Fi password step with sub-command 10. Its response handling matches
        /// CommandSETWIFISSID and CommandAPPLYWIFINETWORKCONFIG, and only the sub-command and log
        /// text differ.
        /// </summary>
        public class CommandSETWIFIPASSWORD : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            public CommandSETWIFIPASSWORD(ILogger logger) : base(logger, LOGGER_CMDTYPE.GATEWAY, 10)
            {
                // 128, 10 reserved for Gateway, CommandSetWiFiPassword command
                CommandName = "CommandSETWIFIPASSWORD";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(3);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                // Sets the same byte-5 flag value that CommandSETWIFISSID sets;
                // CommandAPPLYWIFINETWORKCONFIG leaves byte 5 unset.
                _commandBytes[5] = 0x01;
            }


            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.RESULTS_SUCCESSFULLY_RETURNED)
                {
                    try
                    {
                        // Skip(2).Take(4) picks response bytes 2, 3, 4 and 5 for
                        // GetGatewayResponseCode. The result stays on the instance in
                        // GatewayResponseCode for the caller to inspect.
                        this.GatewayResponseCode =
                            UtilityMethods.GetGatewayResponseCode(commandResponse.ResponseData.Skip(2).Take(4)
                                .ToArray());
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(
                            "CommandSETWIFIPASSWORD.ProcessCommandResults: Error while setting the Wi-Fi Password " +
                            ex.ToString() + " " + ex.StackTrace);
                        return false;
                    }

                    return true;
                }

                // The response code is read only on a successful transport status; otherwise
                // GatewayResponseCode keeps whatever value it held before.
                return false;
            }
        }

        public class CommandSETWIFISSID : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            public CommandSETWIFISSID(ILogger logger) : base(logger, LOGGER_CMDTYPE.GATEWAY, 9)
            {
                // 128, 9 reserved for Gateway commandSetWiFiSSID
                CommandName = "CommandSETWIFISSID";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(3);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
                _commandBytes[5] = 0x01; // more packets come after this
            }


            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.RESULTS_SUCCESSFULLY_RETURNED)
                {
                    try
                    {
                        // Uses the same byte 2 to 5 extraction as CommandSETWIFIPASSWORD, so both
                        // store their result in GatewayResponseCode the same way.
                        this.GatewayResponseCode =
                            UtilityMethods.GetGatewayResponseCode(commandResponse.ResponseData.Skip(2).Take(4)
                                .ToArray());
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(
                            "CommandSETWIFISSID.ProcessCommandResults: Error while setting the SSID " +
                            ex.ToString() + " " + ex.StackTrace);
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Sends the apply step without a byte-5 flag and stores the gateway response code exactly
        /// as the SSID and password commands do.
        /// </summary>
        public class CommandAPPLYWIFINETWORKCONFIG : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            public CommandAPPLYWIFINETWORKCONFIG(ILogger logger) : base(logger, LOGGER_CMDTYPE.GATEWAY, 11)
            {
                // 128, 11 reserved for Gateway command APPLYWIFINETWORKCONFIG
                CommandName = "CommandAPPLYWIFINETWORKCONFIG";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }


            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.RESULTS_SUCCESSFULLY_RETURNED)
                {
                    try
                    {
                        this.GatewayResponseCode =
                            UtilityMethods.GetGatewayResponseCode(commandResponse.ResponseData.Skip(2).Take(4)
                                .ToArray());
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(
                            "CommandAPPLYWIFINETWORKCONFIG.ProcessCommandResults: Error while setting the SSID " +
                            ex.ToString() + " " + ex.StackTrace);
                        return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads a single connection-state byte and casts it straight to WIFI_CONNECTION_STATE. A
        /// byte with no matching enum member is kept as that number rather than rejected.
        /// </summary>
        public class CommandCHECKWIFICONNECTION : GatewayDeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Internal, so only code in the same assembly can read it; in this class it is set
            /// only by ProcessCommandResults.
            /// </summary>
            internal WIFI_CONNECTION_STATE WIFIConnectionState;
            public bool IsReponseExpected => true;

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;

            public CommandCHECKWIFICONNECTION(ILogger logger) : base(logger, LOGGER_CMDTYPE.GATEWAY, 31)
            {
                // 128, 31 reserved for Gateway command CHECKWIFICONNECTION
                CommandName = "CommandCHECKWIFICONNECTION";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }


            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.RESULTS_SUCCESSFULLY_RETURNED)
                {
                    try
                    {
                        // Skip(4).Take(1) isolates response byte 4, and offset 0 reads it. For
                        // example, if byte 4 is 0x02, the stored value is
                        // (WIFI_CONNECTION_STATE)2. Byte 4 lies inside the 2 to 5 range that the
                        // set commands read as a response code.
                        this.WIFIConnectionState = (WIFI_CONNECTION_STATE)UtilityMethods.ConvertBytesToUInt8(commandResponse.ResponseData.Skip(4).Take(1).ToArray(), 0);
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(
                            "CommandAPPLYWIFINETWORKCONFIG.ProcessCommandResults: Error while setting the SSID " +
                            ex.ToString() + " " + ex.StackTrace);
                        return false; 
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Judges whether an IP address is assigned only by the command status; the response bytes
        /// are never read.
        /// </summary>
        public class CommandCHECKWIFIIPADDRESS : GatewayDeviceCommands, IDeviceCommand
        {
            public bool IsReponseExpected => true;

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            /// <summary>
            /// Starts false and is overwritten on every call to ProcessCommandResults, so it
            /// reflects only the last response processed.
            /// </summary>
            public bool IsIPAddressAssigned = false;


            public CommandCHECKWIFIIPADDRESS(ILogger logger) : base(logger, LOGGER_CMDTYPE.GATEWAY, 30)
            {
                // 128, 30 reserved for Gateway command CHECKWIFIIPADDRESS
                CommandName = "CommandCHECKWIFIIPADDRESS";
                DataSizeNeeded = 20;
                _commandBytes = InitializeCommandBytes(2);
                _commandBytes[BYTE_COMMAND_BYTE] = CommandByte;
                _commandBytes[BYTE_COMMAND_SUB_BYTE] = SubCommandByte;
            }


            public bool ProcessCommandResults(ICommandResponse commandResponse)
            {
                if (commandResponse.CommandStatus == STATUS_CODES.RESULTS_SUCCESSFULLY_RETURNED)
                {
                    // A success status alone is taken to mean an address is assigned.
                    IsIPAddressAssigned = true;
                    return true;
                }
                else
                {
                    IsIPAddressAssigned = false;
                    return false;
                }
            }
        }

        public partial class CommandTESTNETWORKCOMMAND : GatewayDeviceCommands, IDeviceCommand
        {
            /// <summary>
            /// Declares the response flag, the logger characteristic and a connection-state field
            /// of the same type and access as in CommandCHECKWIFICONNECTION.
            /// </summary>
            public bool IsReponseExpected => true;

            public IBLECharacteristic BLECharacteristic => LorraVex.Platform.BLE.BLECharacteristic.TELNOTRO_LOGGER_CHARACTERISTICS_UUID;
            internal WIFI_CONNECTION_STATE WIFIConnectionState;
        }
    }
}
