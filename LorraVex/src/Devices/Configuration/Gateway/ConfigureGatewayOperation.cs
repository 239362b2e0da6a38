/*
 * Configures a gateway over its command channel and reports progress by publishing one shared
 * ConfigurationProgressStatus. It reads device properties and cloud account data, turns them into
 * ordered gateway commands, sends them with Device.ExecuteCommand and polls the gateway for Wi-Fi,
 * IP and network-test state. ConfigureMXGateway and ConfigureCXGateway first build a whole command
 * list with the Get...Commands helpers and then run it. The CX Wi-Fi, Ethernet and network-test
 * methods send their commands one at a time. Text values go out as encrypted 10-byte SETDATA
 * packets ahead of the command that uses them, and every public operation stops the device
 * keep-alive task first and restarts it in finally.
 */
using LorraVex.Common;
using LorraVex.Cloud;
using LorraVex.Cloud.InTemp;
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Logs;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.Devices.Configuration.Gateway
{
    /// <summary>
    /// Callers reach the single instance through Instance, so every operation shares the one
    /// progress object and the network flags below. NotifyConfigurationStatus overwrites that
    /// object on each call, so a status returned by one operation shows whatever a later call
    /// writes into it.
    /// </summary>
    public class ConfigureGatewayOperation
    {
        /// <summary>
        /// Delay in milliseconds between Wi-Fi polls, used by CheckIfWifiConnected and
        /// CheckWifiNetworkStatusCommand. With 6 connection tries this is up to 18 s of waiting.
        /// With 10 network-test tries it is up to 30 s, not counting the time each command takes.
        /// </summary>
        const int WAIT_FOR_WIFI_ROUTER_CONNECTION_TIME = 3000;
        /// <summary>
        /// Delay in milliseconds between Ethernet network-test polls in
        /// CheckEthernetNetworkStatusCommand. With 10 allowed tries this is up to 30 s of waiting
        /// before NO_INTERNET is returned.
        /// </summary>
        const int WAIT_FOR_NETWORK_CONNECTION_TIME = 3000;
        /// <summary>
        /// Delay in milliseconds between IP-address polls in CheckIfIpAddressAssigned. With 5 tries
        /// this is up to 10 s of waiting before NO_IP_ADDRESS_FOUND.
        /// </summary>
        const int WAIT_FOR_IP_ADDRESS_TIME = 2000;
        /// <summary>
        /// Backing field for Instance. It stays null until the first read of Instance.
        /// </summary>
        static ConfigureGatewayOperation instance;
        ILogger _logger;
        /// <summary>
        /// Counts polls, not extra retries. The do-while sends the check, waits and then
        /// increments, so 10 means at most 10 CHECKNETWORKTESTCOMMAND executions. Both the Wi-Fi
        /// and the Ethernet network checks use this limit.
        /// </summary>
        private int allowedNetworConnectionRetries = 10;
        /// <summary>
        /// Upper bound on CHECKWIFIIPADDRESS executions in CheckIfIpAddressAssigned. A value of 5
        /// with a 2000 ms wait gives at most five polls.
        /// </summary>
        private int allowedWifiIPAddressRetries = 5;
        /// <summary>
        /// Upper bound on CHECKWIFICONNECTION executions in CheckIfWifiConnected. A state of
        /// INVALID_PASSWORD ends the loop early, whatever this count is.
        /// </summary>
        private int allowedWifiConnectionTries = 6;

        /// <summary>
        /// The only status object that is ever published. NotifyConfigurationStatus sets every
        /// field on it and returns this same reference each time, so subscribers and callers never
        /// get a separate copy.
        /// </summary>
        ConfigurationProgressStatus _configurationProgressStatus = new ConfigurationProgressStatus();
        /// <summary>
        /// True only while SetWifiConfigForCxGateway or SetEthernetConfigForCxGateway runs. It is
        /// set before their try block and cleared in finally, and each notification copies it into
        /// IsNetworkConfiguration.
        /// </summary>
        bool _isNetworkConfiguration = false;
        /// <summary>
        /// True only while one of the ExecuteNetworkTestCommand... methods runs. Each notification
        /// copies it into IsNetworkTest.
        /// </summary>
        bool _isNetworkTest = false;
        /// <summary>
        /// Set to WIFI or ETHERNET by the network methods and back to NONE in their finally blocks.
        /// NotifyConfigurationStatus copies it into NetworkConfigurationType.
        /// </summary>
        GATEWAY_NETWORK_TYPE _networkConfigurationType = GATEWAY_NETWORK_TYPE.NONE;

        /// <summary>
        /// The constructor is private, so Instance is the only way to get an object. The logger is
        /// resolved once from NorsaFen.Current, and every command built here receives it.
        /// </summary>
        private ConfigureGatewayOperation()
        {
            _logger = NorsaFen.Current.GetInstance<ILogger>();
        }

        /// <summary>
        /// Singleton Instance
        /// </summary>
        /// <value>The instance.</value>
        public static ConfigureGatewayOperation Instance
        {
            // Creates the instance on first access and returns that same object on every later
            // read.
            get
            {
                if (instance == null)
                {
                    instance = new ConfigureGatewayOperation();
                }

                return instance;
            }
        }

        /// <summary>
        /// Configures the MX gateway.
        /// </summary>
        /// <returns>The configuration status.</returns>
        /// <param name="device">Device.</param>
        public async Task<ConfigurationProgressStatus> ConfigureMXGateway(IDevice device, CancellationToken token)
        {
            // Runs the whole sequence on the thread pool and awaits it. Intermediate states are
            // published through NotifyConfigurationStatus, and the value returned is the last one
            // written.
            return await Task.Run(async () =>
            {
                // Each command adds percentageStep to this total in exactly one of the three loops
                // below. The last progress update therefore reaches about 100.
                float currentPercentage = 0;
                var commandsList = new List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>>();
                // This cast is outside the try block. An IDevice that is not a Device throws
                // InvalidCastException straight to the caller, with no status published and no
                // keep-alive handling.
                var gateway = (Device)device;
                // Stays NONE until the Ethernet and Wi-Fi results are combined after both network
                // loops. Every progress update and early error inside those loops therefore
                // carries NONE.
                var networkStatus = ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NONE;

                try
                {
                    // Attaches this gateway to the shared status object, so each notification from
                    // this run names the device.
                    _configurationProgressStatus.TelnotroDevice = gateway;

                    // Stops the keep-alive task before any command is sent. The finally block
                    // restarts it on every exit: success, early return, error or cancellation.
                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StopTask();

                    // Get TZ before setting cloud configS
                    gateway.SetProperty("StartTZString", new PropertyValue(NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneId(TimeZoneInfo.Local.Id)));
                    // A cancelled token throws here. The OperationCanceledException handler turns
                    // that into a CANCELLED status.
                    token.ThrowIfCancellationRequested();
                    // Publishes a reset state of NONE values at 0 percent before any step. This
                    // clears whatever the shared object held from an earlier run.
                    NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.NONE, ConfigurationProgressStatus.CONFIGURE_STATUS.NONE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    var currentAccount = NorsaFen.Current.CloudManager.HOBOlink.Account;

                    // Without a HOBOlink account nothing is sent to the gateway. The method
                    // returns INVALID_HOBOLINK_ACCOUNT_ID_ERROR, and finally still restarts
                    // keep-alive.
                    if (currentAccount == null)
                    {
                        return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.INVALID_HOBOLINK_ACCOUNT_ID_ERROR, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                    }

                    // The credentials are stored as device properties because
                    // GetHOBOLinkCredentialsCommands reads them back from the properties, not from
                    // the account. The password needs the cast to HOBOlinkAccount. Any other
                    // account type throws InvalidCastException, which the general handler reports
                    // as EXCEPTION.
                    gateway.SetProperty("HOBOLinkUserName", new PropertyValue(currentAccount.Username));
                    gateway.SetProperty("HOBOLinkPassword", new PropertyValue(((Cloud.HOBOlink.HOBOlinkAccount)currentAccount).Password));

                    // If the property or its value is missing, the null-conditional chain gives
                    // null, which becomes 0 before the enum cast.
                    var networkType = gateway.GetProperty("NetworkType")?.GetPropertyValue()?.AsInteger32;
                    var gatewayNetworkType = (GATEWAY_NETWORK_TYPE)(networkType ?? 0);

                    // Each holds the result of the last network check run in its loop. Both start
                    // as NONE.
                    var wifiStatus = ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NONE;
                    var ethernetStatus = ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NONE;

                    // The builders append in this order, and the list order is also the send order
                    // within each phase. The Ethernet and Wi-Fi groups are still run first, before
                    // everything else, whatever their position.
                    GetEthernetConfigCommands(device, token, commandsList);

                    GetWifiConfigCommands(device, token, commandsList);

                    GetHOBOLinkCredentialsCommands(device, token, commandsList);

                    GetTimezoneInformationCommands(device, token, commandsList);

                    GetGatewayNameCommands(device, token, commandsList);

                    // CONFIGUREGATEWAY and then STARTGATEWAY are appended last and tagged
                    // CONFIGURING_GATEWAY. They therefore run in the final phase after the
                    // credential, timezone and name commands.
                    commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandCONFIGUREGATEWAY(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURING_GATEWAY));

                    commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSTARTGATEWAY(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURING_GATEWAY));

                    // This divides 100 evenly over every queued command. For example, 20 commands
                    // give a step of 5.0, so the percentage climbs 5, 10, … up to 100. The list is
                    // never empty here, because the two gateway commands are always added.
                    float percentageStep = 100.0f / commandsList.Count;

                    // This LINQ query is lazy: it filters commandsList again every time it is
                    // enumerated. It selects everything GetEthernetConfigCommands adds, since all
                    // of those are tagged NETWORK.
                    var etherNetConfigurationCommands = commandsList.Where(c => c.Item2 == ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK);

                    foreach (var command in etherNetConfigurationCommands)
                    {
                        // An exact type match. The Ethernet network-test command is polled by
                        // CheckEthernetNetworkStatusCommand instead of being sent once. Its result
                        // is only stored, so a failed test does not stop this loop.
                        if (command.Item1.GetType() == typeof(CommandCHECKNETWORKTESTCOMMAND))
                        {
                            ethernetStatus = await CheckEthernetNetworkStatusCommand(gateway, token, (CommandCHECKNETWORKTESTCOMMAND)command.Item1, true);
                        }
                        else
                        {
                            // Any other Ethernet command is sent once. Both the transport status
                            // and the response code the gateway wrote onto the command object must
                            // be good.
                            CommandResponse response = await gateway.ExecuteCommand(command.Item1, token);

                            if (response.CommandStatus != STATUS_CODES.Success || command.Item1.GatewayResponseCode != GATEWAY_RESPONSE_CODE.OK)
                            {
                                _logger.Debug($"ConfigureGatewayOperation: Error while executing command, Status: {response.CommandStatus}, Gateway Response Code: {command.Item1.GatewayResponseCode}, Response <{response.ResponseData}>");
                                return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, networkStatus);
                            }
                        }

                        // Progress moves forward only after a command succeeds or a poll finishes.
                        // The notification carries the command's own CONFIGURE_STATUS tag.
                        currentPercentage += percentageStep;
                        NotifyConfigurationStatus(command.Item1.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, command.Item2, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, networkStatus, currentPercentage);
                    }

                    // Covers every command from GetWifiConfigCommands: the SSID and password
                    // packets and setters, the apply command and the connection check (all tagged
                    // SSID), the IP check (IP_ADDRESS), the test command (NETWORK_TEST) and the
                    // final network-test check (tagged SSID).
                    var wifiConfigurationCommands = commandsList.Where(c => c.Item2 == ConfigurationProgressStatus.CONFIGURE_STATUS.SSID || c.Item2 == ConfigurationProgressStatus.CONFIGURE_STATUS.IP_ADDRESS || c.Item2 == ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK_TEST);

                    foreach (var command in wifiConfigurationCommands)
                    {
                        // Three polled commands write wifiStatus in turn, and a poor result does
                        // not end the loop. The last poll, CHECKNETWORKTESTCOMMAND, decides the
                        // final wifiStatus. For example, WIFI_NOT_CONNECTED followed by a
                        // CONNECTED test result leaves CONNECTED.
                        if (command.Item1.GetType() == typeof(CommandCHECKWIFICONNECTION))
                        {
                            wifiStatus = await CheckIfWifiConnected(gateway, token, (CommandCHECKWIFICONNECTION)command.Item1);
                        }
                        else if (command.Item1.GetType() == typeof(CommandCHECKWIFIIPADDRESS))
                        {
                            wifiStatus = await CheckIfIpAddressAssigned(gateway, token, (CommandCHECKWIFIIPADDRESS)command.Item1);
                        }
                        else if (command.Item1.GetType() == typeof(CommandCHECKNETWORKTESTCOMMAND))
                        {
                            wifiStatus = await CheckWifiNetworkStatusCommand(gateway, token, (CommandCHECKNETWORKTESTCOMMAND)command.Item1, true);
                        }
                        else
                        {
                            CommandResponse response = await gateway.ExecuteCommand(command.Item1, token);

                            if (response.CommandStatus != STATUS_CODES.Success || command.Item1.GatewayResponseCode != GATEWAY_RESPONSE_CODE.OK)
                            {
                                _logger.Debug($"ConfigureGatewayOperation: Error while executing command, Status: {response.CommandStatus}, Gateway Response Code: {command.Item1.GatewayResponseCode}, Response <{response.ResponseData}>");
                                return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, networkStatus);
                            }
                        }

                        currentPercentage += percentageStep;
                        NotifyConfigurationStatus(command.Item1.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, command.Item2, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, networkStatus, currentPercentage);
                    }

                    // Merges the two results with a bitwise OR for reporting. The decision below
                    // still tests the two separate values.
                    networkStatus = ethernetStatus | wifiStatus;

                    _logger.Debug($"Ethernet : {ethernetStatus}, Wi-Fi: {wifiStatus}, networkStatus: {networkStatus}");

                    // The run fails only when neither network is up. For example, Ethernet
                    // NO_INTERNET with Wi-Fi CONNECTED continues, and NETWORK_INVALID with
                    // WIFI_NOT_CONNECTED returns NETWORK_INVALID.
                    if (ethernetStatus != ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.ETHERNET_CONNECTED && wifiStatus != ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.CONNECTED)
                    {
                        return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK_INVALID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, networkStatus);
                    }

                    // The final phase walks the full list in order and skips the entries the
                    // network phases already ran.
                    for (var i = 0; i < commandsList.Count; i++)
                    {
                        // Contains enumerates each lazy query again for every index. Tuple.Equals
                        // compares both items, so this matches the entries the two filters
                        // selected above.
                        if (etherNetConfigurationCommands.Contains(commandsList[i]) || wifiConfigurationCommands.Contains(commandsList[i]))
                        {
                            continue;
                        }

                        // This is checked again for each remaining command and depends only on the
                        // Description property. When it has not changed, none of the credential,
                        // timezone, name, CONFIGUREGATEWAY or STARTGATEWAY commands is sent, but
                        // progress still advances for each one.
                        if (CheckIfBasicConfigurationChanged(gateway))  //For Base gateway settings we only want to send when configuration changes
                        {
                            CommandResponse response = await gateway.ExecuteCommand(commandsList[i].Item1, token);

                            if (response.CommandStatus != STATUS_CODES.Success || commandsList[i].Item1.GatewayResponseCode != GATEWAY_RESPONSE_CODE.OK)
                            {
                                _logger.Debug($"ConfigureGatewayOperation : Error while executing command, Status: {response.CommandStatus}, Gateway Response Code: {commandsList[i].Item1.GatewayResponseCode}, Response <{response.ResponseData}>");
                                return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, networkStatus);
                            }
                        }

                        currentPercentage += percentageStep;
                        NotifyConfigurationStatus(commandsList[i].Item1.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, commandsList[i].Item2, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, networkStatus, currentPercentage);
                    }

                    //commit the configured properties
                    gateway.DeviceProperties.Commit();

                    // Waits 5 s after committing the properties and before reading them back from
                    // the gateway.
                    await Task.Delay(5000);

                    // Reads the gateway's properties back after configuration, using the same
                    // cancellation token.
                    var gatewayPropertiesOperation = new GatewayPropertiesOperation(_logger);
                    await gatewayPropertiesOperation.GetProperties(gateway, token);

                    // This is the only path that reports COMPLETE with CONFIGURE_COMPLETE. It
                    // includes the combined network status.
                    return NotifyConfigurationStatus("Configuration Complete", ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_COMPLETE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, networkStatus);
                }
                catch (OperationCanceledException ce)
                {
                    // This handler also catches TaskCanceledException, which derives from
                    // OperationCanceledException. That covers cancellation raised inside
                    // ExecuteCommand or the Task.Delay calls.
                    _logger.Debug($"ConfigureGateway: Gateway #{gateway.SerialNumber} Configuration cancelled ");

                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.CANCELLED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELLED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, ce.Message, networkStatus);
                }
                catch (Exception ex)
                {
                    _logger.Debug($"ConfigureGateway: Caught exception {ex.Message} configuring device");

                    // Any other exception becomes ERROR with EXCEPTION and UNEXPECTED. The message
                    // is passed through as ExceptionMessage.
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.EXCEPTION, ConfigurationProgressStatus.PROGRESS_ERROR.UNEXPECTED, ex.Message, networkStatus);
                }
                finally
                {
                    // Restarts keep-alive on every exit path. If the keep-alive operation is null,
                    // nothing is stopped or started.
                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StartTask();
                }
            });
        }

        /// <summary>
        /// Configures a CX gateway in one pass with no separate network phase. The list holds
        /// InTemp credentials, name, timezone, location, gateway-config id, CONFIGUREGATEWAY and
        /// STARTGATEWAY, and every entry is sent in list order with no change check. The first
        /// failing command ends the run with SEND_COMMAND_FAILED.
        /// </summary>
        public async Task<ConfigurationProgressStatus> ConfigureCXGateway(IDevice device, CancellationToken token)
        {
            // Runs on the thread pool like the MX path. The keep-alive stop and restart follow the
            // same pattern.
            return await Task.Run(async () =>
            {
                float currentPercentage = 0;
                var commandsList = new List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>>();
                var gateway = (Device)device;
                var networkStatus = ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NONE;

                try
                {
                    _configurationProgressStatus.TelnotroDevice = gateway;

                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StopTask();

                    token.ThrowIfCancellationRequested();
                    NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.NONE, ConfigurationProgressStatus.CONFIGURE_STATUS.NONE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    // Casting a null account reference is allowed, so the null check below still
                    // covers a missing InTemp account. A non-null account of another type throws
                    // InvalidCastException.
                    var currentAccount = (InTempAccount)NorsaFen.Current.CloudManager.InTemp.Account;

                    if (currentAccount == null)
                    {
                        return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.INVALID_CX_ACCOUNT_ID_ERROR, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                    }

                    // Stored as properties because GetInTempConnectCredentialCommands reads the
                    // username and password back from the device properties.
                    gateway.SetProperty("InTempConnectUserName", new PropertyValue(currentAccount.Username));
                    gateway.SetProperty("InTempConnectPassword", new PropertyValue(currentAccount.Password));

                    GetInTempConnectCredentialCommands(device, token, commandsList);

                    GetGatewayNameCommands(device, token, commandsList);

                    // Reads StartTZString as already stored on the device. Unlike the MX path,
                    // this method does not set it first.
                    GetTimezoneInformationCommands(device, token, commandsList);

                    // The latitude and longitude are logged, then narrowed to float for
                    // CommandSENDLOCATION.
                    var location = NorsaFen.Current.CloudManager.InTemp.UserLocation;

                    _logger.Information($"Latitude  : {location.latitude}");
                    _logger.Information($"Longitude :{location.longitude}");

                    commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSENDLOCATION(_logger, (float)location.latitude, (float)location.longitude), ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_LOCATION));

                    // Sends the gateway's GatewayConfigId as stored on the Device.
                    commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETGATEWAYCONFIG(_logger, gateway.GatewayConfigId), ConfigurationProgressStatus.CONFIGURE_STATUS.SETGATEWAYCONFIG));

                    commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandCONFIGUREGATEWAY(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURING_GATEWAY));

                    commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSTARTGATEWAY(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURING_GATEWAY));

                    // The same even split as the MX path. For example, 16 commands give 6.25 per
                    // step.
                    float percentageStep = 100.0f / commandsList.Count;

                    for (var i = 0; i < commandsList.Count; i++)
                    {
                        // The send order is the list order. Any transport failure or non-OK
                        // gateway code stops the run before later commands, so a failure in the
                        // credentials means the gateway never receives START.
                        CommandResponse response = await gateway.ExecuteCommand(commandsList[i].Item1, token);

                        if (response.CommandStatus != STATUS_CODES.Success || commandsList[i].Item1.GatewayResponseCode != GATEWAY_RESPONSE_CODE.OK)
                        {
                            _logger.Debug($"ConfigureGatewayOperation : Error while executing command, Status: {response.CommandStatus}, Gateway Response Code: {commandsList[i].Item1.GatewayResponseCode}, Response <{response.ResponseData}>");
                            return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, networkStatus);
                        }

                        currentPercentage += percentageStep;
                        NotifyConfigurationStatus(commandsList[i].Item1.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, commandsList[i].Item2, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, networkStatus, currentPercentage);
                    }

                    //commit the configured properties
                    gateway.DeviceProperties.Commit();

                    await Task.Delay(5000);

                    var gatewayPropertiesOperation = new GatewayPropertiesOperation(_logger);
                    await gatewayPropertiesOperation.GetProperties(gateway, token);

                    // Unlike the MX path, success is reported without a network status, so the
                    // status reads NONE.
                    return NotifyConfigurationStatus("Configuration Complete", ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_COMPLETE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);
                }
                catch (OperationCanceledException ce)
                {
                    _logger.Debug($"ConfigureGateway: Gateway #{gateway.SerialNumber} Configuration cancelled ");

                    // The cancellation result also omits the network status.
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.CANCELLED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELLED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, ce.Message);
                }
                catch (Exception ex)
                {
                    _logger.Debug($"ConfigureGateway: Caught exception {ex.Message} configuring device");

                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.EXCEPTION, ConfigurationProgressStatus.PROGRESS_ERROR.UNEXPECTED, ex.Message, networkStatus);
                }
                finally
                {
                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StartTask();
                }
            });
        }

        // Sets Wifi Config
        public async Task<ConfigurationProgressStatus> SetWifiConfigForCxGateway(IDevice device, CancellationToken token)
        {
            // Sends the Wi-Fi settings for a CX gateway one command at a time. The order is: SSID
            // packets and setter, password packets and setter, apply, read-back, connection poll,
            // IP poll, network test and network-test poll. Each step publishes before it runs.
            return await Task.Run(async () =>
            {
                var wifiNetworkConnectionStatus = ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NONE;
                var gateway = (Device)device;

                // These are set before the try block so that every notification in this run,
                // including the reset below, reports a Wi-Fi network configuration.
                _isNetworkConfiguration = true;
                _networkConfigurationType = GATEWAY_NETWORK_TYPE.WIFI;

                try
                {
                    token.ThrowIfCancellationRequested();
                    NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.NONE, ConfigurationProgressStatus.CONFIGURE_STATUS.NONE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StopTask();

                    // Announces the SSID stage with the network status still NONE.
                    NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.NONE, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    // Set SSID
                    var ssid = gateway.GetProperty("SSID").GetPropertyValue().AsString;
                    _logger.Debug("ApplyWIFIConfig: SSID : " + ssid);
                    (bool IsSetDataCommandSuccess, STATUS_CODES commandStatusCode, GATEWAY_RESPONSE_CODE gatewayResponseCode) setDataCommandResult = await GenerateSetDataCommands(gateway, ssid);

                    // Only the success flag is checked. The status and response codes that
                    // GenerateSetDataCommands returns are not used here.
                    if (!setDataCommandResult.IsSetDataCommandSuccess)
                    {
                        _logger.Debug("Set Data Command Failed For SSID: " + ssid);
                        return NotifyConfigurationStatus("CommandSETDATA", ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, wifiNetworkConnectionStatus);
                    }

                    // SETWIFISSID is sent after all the SSID data packets have been accepted.
                    var setWifissidCommand = new CommandSETWIFISSID(_logger);
                    NotifyConfigurationStatus(setWifissidCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDSETWIFISSID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    CommandResponse response = await gateway.ExecuteCommand(setWifissidCommand, token);

                    // Requires both Success and an OK gateway response code, as checked by
                    // IsCommandExecutedSuccessfully.
                    if (!IsCommandExecutedSuccessfully(response, setWifissidCommand))
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {setWifissidCommand.CommandName} failed");
                        return NotifyConfigurationStatus(setWifissidCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, wifiNetworkConnectionStatus);
                    }

                    token.ThrowIfCancellationRequested();
                    // The password follows the same path as the SSID: encrypted packets first,
                    // then the setter command.
                    var wifiPassword = gateway.GetProperty("WIFIPassword").GetPropertyValue().AsString;
                    _logger.Debug("ApplyWIFIConfig: Setting WifiPassword");
                    setDataCommandResult = await GenerateSetDataCommands(gateway, wifiPassword);

                    if (!setDataCommandResult.IsSetDataCommandSuccess)
                    {
                        _logger.Debug("Set Data Command Failed For WIFI Password");
                        return NotifyConfigurationStatus("CommandSETDATA", ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, wifiNetworkConnectionStatus);
                    }

                    var setWifiPasswordCommand = new CommandSETWIFIPASSWORD(_logger);
                    NotifyConfigurationStatus(setWifiPasswordCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDSETWIFIPASSWORD, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    response = await gateway.ExecuteCommand(setWifiPasswordCommand, token);

                    if (!IsCommandExecutedSuccessfully(response, setWifiPasswordCommand))
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {setWifiPasswordCommand.CommandName} failed");
                        return NotifyConfigurationStatus(setWifiPasswordCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, wifiNetworkConnectionStatus);
                    }

                    token.ThrowIfCancellationRequested();
                    // Applies the staged Wi-Fi settings. The connection checks further down depend
                    // on this step succeeding.
                    var applyWifiNetworkConfigCommand = new CommandAPPLYWIFINETWORKCONFIG(_logger);
                    NotifyConfigurationStatus(applyWifiNetworkConfigCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDAPPLYWIFINETWORKCONFIG, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    response = await gateway.ExecuteCommand(applyWifiNetworkConfigCommand, token);

                    if (!IsCommandExecutedSuccessfully(response, applyWifiNetworkConfigCommand))
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {applyWifiNetworkConfigCommand.CommandName} failed");
                        return NotifyConfigurationStatus(applyWifiNetworkConfigCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, wifiNetworkConnectionStatus);
                    }

                    token.ThrowIfCancellationRequested();
                    // Reads the Wi-Fi settings back from the gateway using the device's
                    // PrivateKey. Only the transport status is checked for this command, not a
                    // gateway response code.
                    var getCurrentWifiConfigCommand = new CommandGETWIFICONFIG(_logger, device.PrivateKey);
                    NotifyConfigurationStatus(getCurrentWifiConfigCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDGETWIFICONFIG, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    response = await gateway.ExecuteCommand(getCurrentWifiConfigCommand, token);

                    if (response.CommandStatus != STATUS_CODES.Success)
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {getCurrentWifiConfigCommand.CommandName} failed");
                        return NotifyConfigurationStatus(getCurrentWifiConfigCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, wifiNetworkConnectionStatus);
                    }

                    // Replaces the local SSID and password with what the gateway reports, so the
                    // properties match the device even if it changed or trimmed the values.
                    gateway.GetProperty("SSID").GetPropertyValue().Value = getCurrentWifiConfigCommand.SSID;
                    gateway.GetProperty("WIFIPassword").GetPropertyValue().Value = getCurrentWifiConfigCommand.Password;

                    token.ThrowIfCancellationRequested();
                    var checkWifiConnectionCommand = new CommandCHECKWIFICONNECTION(_logger);
                    NotifyConfigurationStatus(checkWifiConnectionCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDCHECKWIFICONNECTION, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    // Polls until the gateway reports CONNECTED, up to six tries. INVALID_PASSWORD
                    // returns at once.
                    wifiNetworkConnectionStatus = await CheckIfWifiConnected(gateway, token, checkWifiConnectionCommand);

                    // A failed connection is reported as COMPLETE with CONFIGURE_FAILED and no
                    // error code, unlike the ERROR/SEND_COMMAND_FAILED results used for rejected
                    // commands.
                    if (wifiNetworkConnectionStatus != ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.CONNECTED)
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {checkWifiConnectionCommand.CommandName} failed. WiFi network connection status: {wifiNetworkConnectionStatus}");
                        return NotifyConfigurationStatus(checkWifiConnectionCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);
                    }

                    token.ThrowIfCancellationRequested();
                    var checkWifiIpAddress = new CommandCHECKWIFIIPADDRESS(_logger);
                    NotifyConfigurationStatus(checkWifiIpAddress.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDCHECKWIFIIPADDRESS, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    // Polls up to five times for an assigned IP address. A failure ends the run
                    // the same COMPLETE/CONFIGURE_FAILED way as the connection check.
                    wifiNetworkConnectionStatus = await CheckIfIpAddressAssigned(gateway, token, checkWifiIpAddress);

                    if (wifiNetworkConnectionStatus != ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.CONNECTED)
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {checkWifiIpAddress.CommandName} failed. WiFi network connection status: {wifiNetworkConnectionStatus}");
                        return NotifyConfigurationStatus(checkWifiIpAddress.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);
                    }

                    token.ThrowIfCancellationRequested();
                    // Waits 5 s between a confirmed IP address and the start of the network test.
                    await Task.Delay(5000);
                    var testNetworkCommand = new CommandTESTNETWORKCOMMAND(_logger);

                    NotifyConfigurationStatus(testNetworkCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK_TEST, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    // Starts the test. Only the transport status is checked, and the outcome is
                    // read by the following poll.
                    response = await gateway.ExecuteCommand(testNetworkCommand, token);

                    if (response.CommandStatus != STATUS_CODES.Success)
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {testNetworkCommand.CommandName} failed");
                        return NotifyConfigurationStatus(testNetworkCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED, string.Empty, wifiNetworkConnectionStatus);
                    }

                    token.ThrowIfCancellationRequested();
                    var checkNetworkTestCommand = new CommandCHECKNETWORKTESTCOMMAND(_logger);
                    NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDCHECKNETWORKTESTCOMMAND, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);

                    // Polls with publishNotification off, so the failure notifications inside the
                    // check are suppressed. Its result becomes the final network status.
                    wifiNetworkConnectionStatus = await CheckWifiNetworkStatusCommand(gateway, token, checkNetworkTestCommand, false);

                    // Reports CONFIGURE_COMPLETE whatever the test result. For example, a
                    // NO_INTERNET result still completes, with GatewayNetworkStatus set to
                    // NO_INTERNET.
                    return NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_COMPLETE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiNetworkConnectionStatus);
                }
                catch (OperationCanceledException operationCanceledException)
                {
                    _logger.Debug($"WIFI Configuration process is cancelled: {operationCanceledException.Message}");
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.CANCELLED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELLED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, operationCanceledException.Message, wifiNetworkConnectionStatus);
                }
                catch (Exception exception)
                {
                    _logger.Error(exception.Message);
                    // The general exception result carries no network status, so it reads NONE
                    // even after a successful connection check.
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.EXCEPTION, ConfigurationProgressStatus.PROGRESS_ERROR.UNEXPECTED, exception.Message);
                }
                finally
                {
                    // On every exit, keep-alive is restarted if it exists and both network flags
                    // are cleared. The next notification from another operation then no longer
                    // reports a Wi-Fi configuration.
                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StartTask();

                    _isNetworkConfiguration = false;
                    _networkConfigurationType = GATEWAY_NETWORK_TYPE.NONE;
                }
            });
        }

        /// <summary>
        /// Sends the Ethernet settings for a CX gateway one command at a time, then applies them,
        /// reads them back into the properties, runs a network-test poll and refreshes all
        /// properties. Any failed step returns SEND_COMMAND_FAILED with no network status.
        /// </summary>
        public async Task<ConfigurationProgressStatus> SetEthernetConfigForCxGateway(IDevice device, CancellationToken token)
        {
            return await Task.Run(async () =>
            {
                var gateway = (Device)device;

                // Set before the try block so every notification in this run reports an Ethernet
                // network configuration.
                _isNetworkConfiguration = true;
                _networkConfigurationType = GATEWAY_NETWORK_TYPE.ETHERNET;

                try
                {
                    // Publishes the reset state before keep-alive is stopped. Unlike the Wi-Fi
                    // method, there is no cancellation check before this.
                    NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.NONE, ConfigurationProgressStatus.CONFIGURE_STATUS.NONE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StopTask();

                    // Marks the NETWORK stage before the DHCP flag is sent.
                    NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.NONE, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    // SETDHCP is always sent with the current flag. With DHCP off, the static
                    // values follow, as IP, subnet mask, router, then DNS.
                    var isDHCPEnabled = gateway.GetProperty("DHCPEnabled").GetPropertyValue().AsBoolean;

                    {
                        // CommandSETDHCPCOMMAND carries the boolean read from DHCPEnabled. The
                        // static-address commands below are sent only when that flag is false.
                        var setDhcpCommand = new CommandSETDHCPCOMMAND(_logger, isDHCPEnabled);
                        NotifyConfigurationStatus(setDhcpCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDSETDHCPCOMMAND, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                        CommandResponse response = await gateway.ExecuteCommand(setDhcpCommand, token);

                        if (!IsCommandExecutedSuccessfully(response, setDhcpCommand))
                        {
                            _logger.Debug($"ApplyEthernetConfig: Command {setDhcpCommand.CommandName} failed");
                            return NotifyConfigurationStatus(setDhcpCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                        }

                        _logger.Debug($"ApplyEthernetConfig: Is DHCP Enabled : {isDHCPEnabled}");
                    }

                    // Static addressing path. Its commands use the values from the device
                    // properties as they stand, without checking their format here.
                    if (!isDHCPEnabled)
                    {
                        token.ThrowIfCancellationRequested();

                        // If GatewayVersion is missing, version becomes null. Each address command
                        // still receives it.
                        var version = gateway.GetProperty("GatewayVersion")?.GetPropertyValue()?.AsString;
                        var ipAddress = gateway.GetProperty("IPAddress").GetPropertyValue().AsString;
                        _logger.Debug($"ApplyEthernetConfig: Gateway Version : {version}");

                        var setIpAddress = new CommandSETIPADDRESS(_logger, ipAddress, version);
                        NotifyConfigurationStatus(setIpAddress.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDSETIPADDRESS, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                        CommandResponse response = await gateway.ExecuteCommand(setIpAddress, token);

                        if (!IsCommandExecutedSuccessfully(response, setIpAddress))
                        {
                            _logger.Debug($"ApplyEthernetConfig: Command {setIpAddress.CommandName} failed");
                            return NotifyConfigurationStatus(setIpAddress.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                        }

                        token.ThrowIfCancellationRequested();
                        //Set SubNetMask
                        var subNetMask = gateway.GetProperty("SubnetMask").GetPropertyValue().AsString;
                        // Sends the subnet mask after the IP address and before the router. The
                        // command-list builder for MX uses IP, router, subnet instead.
                        var setSubnetMask = new CommandSETSUBNETMASK(_logger, subNetMask, version);
                        NotifyConfigurationStatus(setSubnetMask.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDSETSUBNETMASK, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                        response = await gateway.ExecuteCommand(setSubnetMask, token);

                        if (!IsCommandExecutedSuccessfully(response, setSubnetMask))
                        {
                            _logger.Debug($"ApplyEthernetConfig: Command {setSubnetMask.CommandName} failed");
                            return NotifyConfigurationStatus(setSubnetMask.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                        }

                        token.ThrowIfCancellationRequested();
                        //Set RouterAddress
                        var routerAddress = gateway.GetProperty("RouterAddress").GetPropertyValue().AsString;
                        // Sends the router address. A failure returns before any DNS server is
                        // added.
                        var setRouterAddress = new CommandSETROUTER(_logger, routerAddress, version);
                        NotifyConfigurationStatus(setRouterAddress.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDSETROUTER, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                        response = await gateway.ExecuteCommand(setRouterAddress, token);

                        if (!IsCommandExecutedSuccessfully(response, setRouterAddress))
                        {
                            _logger.Debug($"ApplyEthernetConfig: Command {setRouterAddress.CommandName} failed");
                            return NotifyConfigurationStatus(setRouterAddress.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                        }

                        token.ThrowIfCancellationRequested();

                        // Records a DNS failure so the loop can break and a single error can be
                        // reported afterwards.
                        bool isSuccess = true;
                        // One notification covers all DNS commands. The individual ADDDNSSERVER
                        // sends inside the loop are not announced.
                        NotifyConfigurationStatus("CommandADDDNSSERVER", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDADDDNSSERVER, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                        // Tries DNSMask1 to DNSMask3 in order and skips empty or null entries. For
                        // example, values "", "x", "" send exactly one command.
                        for (var i = 1; i <= 3; i++)
                        {
                            var dns = gateway.GetProperty($"DNSMask{i}").GetPropertyValue().AsString;

                            if (string.IsNullOrEmpty(dns))
                            {
                                continue;
                            }

                            var addDnsServerCommand = new CommandADDDNSSERVER(_logger, dns, version);

                            response = await gateway.ExecuteCommand(addDnsServerCommand, token);

                            if (!IsCommandExecutedSuccessfully(response, addDnsServerCommand))
                            {
                                _logger.Debug($"ApplyEthernetConfig: Command {addDnsServerCommand.CommandName} failed");
                                isSuccess = false;
                                break;
                            }

                            token.ThrowIfCancellationRequested();
                        }

                        // After the first rejected DNS server, later entries are not sent and the
                        // apply step is never reached.
                        if (!isSuccess)
                        {
                            return NotifyConfigurationStatus("CommandADDDNSSERVER", ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                        }
                    }

                    token.ThrowIfCancellationRequested();
                    // CommandAPPLYNETWORKCONFIG is sent in both the DHCP and static cases, after
                    // whichever settings went out.
                    var applyEthernetConfigCommand = new CommandAPPLYNETWORKCONFIG(_logger);
                    NotifyConfigurationStatus(applyEthernetConfigCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDAPPLYETHERNETCONFIG, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    CommandResponse applyEthernetConfigCommandResponse = await gateway.ExecuteCommand(applyEthernetConfigCommand, token);

                    if (!IsCommandExecutedSuccessfully(applyEthernetConfigCommandResponse, applyEthernetConfigCommand))
                    {
                        _logger.Debug($"ApplyEthernetConfig: Command {applyEthernetConfigCommand.CommandName} failed");
                        return NotifyConfigurationStatus(applyEthernetConfigCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                    }

                    #region Read Ethernet Config and update properties

                    token.ThrowIfCancellationRequested();
                    // Reads the active Ethernet settings. Only the transport status is checked,
                    // and the values are used to overwrite the local properties.
                    var getCurrentEthernetConfig = new CommandGETETHERNETCONFIG(_logger);
                    NotifyConfigurationStatus(getCurrentEthernetConfig.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDGETETHERNETCONFIG, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    applyEthernetConfigCommandResponse = await gateway.ExecuteCommand(getCurrentEthernetConfig, token);

                    if (applyEthernetConfigCommandResponse.CommandStatus != STATUS_CODES.Success)
                    {
                        _logger.Debug($"ApplyEthernetConfig: Command {getCurrentEthernetConfig.CommandName} failed");
                        return NotifyConfigurationStatus(getCurrentEthernetConfig.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                    }

                    // Overwrites the MAC address, DHCP flag, IP, subnet and router with what the
                    // gateway reports. This can differ from what was sent, for example an address
                    // assigned by DHCP.
                    gateway.GetProperty("MACAddress").GetPropertyValue().Value = getCurrentEthernetConfig.MacAddress;
                    gateway.GetProperty("DHCPEnabled").GetPropertyValue().Value = getCurrentEthernetConfig.DHCPEnabled;
                    gateway.GetProperty("IPAddress").GetPropertyValue().Value = getCurrentEthernetConfig.IPAddress;
                    gateway.GetProperty("SubnetMask").GetPropertyValue().Value = getCurrentEthernetConfig.SubnetMask;
                    gateway.GetProperty("RouterAddress").GetPropertyValue().Value = getCurrentEthernetConfig.RouterAddress;

                    //Reset all DNS Entries and update with current values
                    gateway.GetProperty("DNSMask1").GetPropertyValue().Value = "";
                    // All three DNS properties are cleared first, so any slot the gateway does not
                    // report ends up empty instead of keeping an old value.
                    gateway.GetProperty("DNSMask2").GetPropertyValue().Value = "";
                    gateway.GetProperty("DNSMask3").GetPropertyValue().Value = "";

                    // DNS entries from the gateway are written to DNSMask1, DNSMask2, … in the
                    // order received.
                    var dnsIndex = 1;

                    // If DNSMasks is null, all three DNS properties stay empty.
                    if (getCurrentEthernetConfig.DNSMasks != null)
                    {
                        foreach (string dns in getCurrentEthernetConfig.DNSMasks)
                        {
                            gateway.GetProperty($"DNSMask{dnsIndex}").GetPropertyValue().Value = dns;
                            dnsIndex++;
                        }
                    }

                    #endregion

                    // Waits 5 s after the read-back, then polls the network test with
                    // notifications off.
                    await Task.Delay(5000);
                    var checkNetworkTestCommand = new CommandCHECKNETWORKTESTCOMMAND(_logger);
                    NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDCHECKETHERNETNETWORKTESTCOMMAND, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    var ethernetNetworkStatus = await CheckEthernetNetworkStatusCommand(gateway, token, checkNetworkTestCommand, false);

                    // Refreshes all gateway properties before the final report, so the device
                    // object reflects the new network state.
                    var gatewayPropertiesOperation = new GatewayPropertiesOperation(_logger);
                    await gatewayPropertiesOperation.GetProperties(gateway, token);

                    // Reports CONFIGURE_COMPLETE with whatever the network test returned. For
                    // example, a NETWORK_INVALID result still completes and carries
                    // NETWORK_INVALID.
                    return NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_COMPLETE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ethernetNetworkStatus);
                }
                catch (OperationCanceledException operationCanceledException)
                {
                    _logger.Debug($"Ethernet Configuration process is cancelled: {operationCanceledException.Message}");
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.CANCELLED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELLED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, operationCanceledException.Message);
                }
                catch (Exception exception)
                {
                    _logger.Error(exception.Message);
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.EXCEPTION, ConfigurationProgressStatus.PROGRESS_ERROR.UNEXPECTED, exception.Message);
                }
                finally
                {
                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StartTask();

                    _isNetworkConfiguration = false;
                    _networkConfigurationType = GATEWAY_NETWORK_TYPE.NONE;
                }
            });
        }

        /// <summary>
        /// Sends one string to the gateway immediately as numbered SETDATA packets and stops at the
        /// first rejected packet. It returns a success flag plus the status and response code of
        /// that failed packet, or Success and OK when all packets pass.
        /// </summary>
        async Task<(bool IsSetDataCommandSuccess, STATUS_CODES commandStatusCode, GATEWAY_RESPONSE_CODE gatewayResponseCode)> GenerateSetDataCommands(IDevice device, string data)
        {
            var gateway = (Device)device;
            // The UTF-8 bytes are encrypted with the device's PrivateKey. Packets are cut from the
            // encrypted bytes, not from the text.
            byte[] encryptedBytes = UtilityMethods.EncryptData(Encoding.UTF8.GetBytes(data), gateway.PrivateKey);

            bool result = true;
            int currentPacket = 1;
            int ExpectedPacketSize = 10;
            int currentIndex = 0;
            STATUS_CODES commandStatusCode = STATUS_CODES.Success;
            GATEWAY_RESPONSE_CODE gatewayResponseCode = GATEWAY_RESPONSE_CODE.OK;
            int lengthOfData = encryptedBytes.Length;

            while (currentIndex < lengthOfData)
            {
                // Packets hold up to 10 bytes. For example, 25 encrypted bytes give packet 1 with
                // bytes 0–9, packet 2 with 10–19 and packet 3 with the last 5. Zero bytes send
                // nothing and return success.
                int packetSize = Math.Min(ExpectedPacketSize, lengthOfData - currentIndex);

                var setDataCommand = new CommandSETDATA(_logger, encryptedBytes.Skip(currentIndex).Take(packetSize).ToArray(), currentPacket);
                // Each packet is sent with CancellationToken.None, so a cancelled token does not
                // stop a transfer that is already under way. Callers check the token only between
                // steps.
                CommandResponse response = await gateway.ExecuteCommand(setDataCommand, CancellationToken.None);

                // The first packet with a bad transport status or gateway code ends the loop. Its
                // codes are kept for the return value.
                if (response.CommandStatus != STATUS_CODES.Success || setDataCommand.GatewayResponseCode != GATEWAY_RESPONSE_CODE.OK)
                {
                    commandStatusCode = response.CommandStatus;
                    gatewayResponseCode = setDataCommand.GatewayResponseCode;
                    result = false;
                    break;
                }

                currentPacket++;
                currentIndex += packetSize;
            }

            // The codes default to Success and OK, so they only differ when result is false.
            return (result, commandStatusCode, gatewayResponseCode);
        }

        /// <summary>
        /// A step succeeds only if the transport reports Success and the gateway code stored on the
        /// command object is OK. The check must therefore run after ExecuteCommand has run on that
        /// same instance.
        /// </summary>
        bool IsCommandExecutedSuccessfully(CommandResponse commandResponse, GatewayDeviceCommands gatewayDeviceCommands)
        {
            return commandResponse.CommandStatus == STATUS_CODES.Success && gatewayDeviceCommands.GatewayResponseCode == GATEWAY_RESPONSE_CODE.OK;
        }

        /// <summary>
        /// Executes the network test command.
        /// </summary>
        /// <returns>The configuration status.</returns>
        /// <param name="device">Device.</param>
        public async Task<ConfigurationProgressStatus> ExecuteNetworkTestCommandForEthernet(IDevice device, CancellationToken token)
        {
            // Runs a network test over Ethernet: it sends TESTNETWORKCOMMAND, then polls
            // CHECKNETWORKTESTCOMMAND. No settings are changed.
            return await Task.Run(async () =>
            {
                var gateway = (Device)device;

                // Marks the run as a network test of type ETHERNET for every notification. Both
                // values are reset in finally.
                _isNetworkTest = true;
                _networkConfigurationType = GATEWAY_NETWORK_TYPE.ETHERNET;

                try
                {
                    token.ThrowIfCancellationRequested();

                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StopTask();

                    var testNetworkCommand = new CommandTESTNETWORKCOMMAND(_logger);
                    NotifyConfigurationStatus(testNetworkCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK_TEST, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    // Only the transport status decides whether the test started. The gateway
                    // response code is not checked.
                    CommandResponse testNetworkCommandResponse = await gateway.ExecuteCommand(testNetworkCommand, token);

                    if (testNetworkCommandResponse.CommandStatus != STATUS_CODES.Success)
                    {
                        _logger.Debug($"Ethernet Test Connection: Command {testNetworkCommand.CommandName} failed");
                        return NotifyConfigurationStatus(testNetworkCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                    }

                    token.ThrowIfCancellationRequested();
                    var checkNetworkTestCommand = new CommandCHECKNETWORKTESTCOMMAND(_logger);
                    NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDCHECKETHERNETNETWORKTESTCOMMAND, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);
                    // Polls with notifications off, so only the final TEST_COMPLETE status carries
                    // the result.
                    var ethernetTestConnectionResult = await CheckEthernetNetworkStatusCommand(gateway, token, checkNetworkTestCommand, false);

                    // Reports TEST_COMPLETE whatever the poll returned. NETWORK_INVALID,
                    // NO_INTERNET and UNEXPECTED_ERROR are all passed through as the network
                    // status.
                    return NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.TEST_COMPLETE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ethernetTestConnectionResult);
                }
                catch (OperationCanceledException operationCanceledException)
                {
                    _logger.Debug($"Ethernet Test Connection Operation Cancelled: {operationCanceledException.Message}");
                    // A cancelled run is reported under the check command's name, even if
                    // cancellation happened before that command was built.
                    return NotifyConfigurationStatus("CommandCHECKNETWORKTESTCOMMAND", ConfigurationProgressStatus.PROGRESS_STATE.CANCELLED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELLED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, operationCanceledException.Message);
                }
                catch (Exception exception)
                {
                    _logger.Error(exception.Message);
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.EXCEPTION, ConfigurationProgressStatus.PROGRESS_ERROR.UNEXPECTED, exception.Message);
                }
                finally
                {
                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StartTask();

                    _isNetworkTest = false;
                    _networkConfigurationType = GATEWAY_NETWORK_TYPE.NONE;
                }
            });
        }

        /// <summary>
        /// The Wi-Fi version of the network test. It ends with NETWORK_TEST_COMPLETE rather than
        /// TEST_COMPLETE, and it leaves notifications on while polling.
        /// </summary>
        public async Task<ConfigurationProgressStatus> ExecuteNetworkTestCommandForWifi(IDevice device, CancellationToken token)
        {
            return await Task.Run(async () =>
            {
                var gateway = (Device)device;

                _isNetworkTest = true;
                // Marks the run as a network test of type WIFI. Both values are reset in finally.
                _networkConfigurationType = GATEWAY_NETWORK_TYPE.WIFI;

                try
                {
                    token.ThrowIfCancellationRequested();

                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StopTask();

                    var testNetworkCommand = new CommandTESTNETWORKCOMMAND(_logger);
                    NotifyConfigurationStatus(testNetworkCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK_TEST, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    // Only the transport status decides whether the test started.
                    CommandResponse response = await gateway.ExecuteCommand(testNetworkCommand, token);

                    if (response.CommandStatus != STATUS_CODES.Success)
                    {
                        _logger.Debug($"ApplyWIFIConfig: Command {testNetworkCommand.CommandName} failed");
                        return NotifyConfigurationStatus(testNetworkCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.SEND_COMMAND_FAILED, ConfigurationProgressStatus.PROGRESS_ERROR.EXPECTED);
                    }

                    token.ThrowIfCancellationRequested();
                    var checkNetworkTestCommand = new CommandCHECKNETWORKTESTCOMMAND(_logger);
                    NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.COMMANDCHECKNETWORKTESTCOMMAND, ConfigurationProgressStatus.PROGRESS_ERROR.NONE);

                    // publishNotification keeps its default of true. A FAILURE or an exhausted
                    // poll therefore publishes a "Could not connect to Wi-Fi" update before the
                    // final result.
                    var wifiTestConnectionResult = await CheckWifiNetworkStatusCommand(gateway, token, checkNetworkTestCommand);

                    // Reports NETWORK_TEST_COMPLETE with whatever the poll returned.
                    return NotifyConfigurationStatus(checkNetworkTestCommand.CommandName, ConfigurationProgressStatus.PROGRESS_STATE.COMPLETE, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK_TEST_COMPLETE, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, wifiTestConnectionResult);
                }
                catch (OperationCanceledException operationCanceledException)
                {
                    _logger.Debug($"WIFI Test Connection Operation Cancelled: {operationCanceledException.Message}");
                    return NotifyConfigurationStatus("CommandCHECKNETWORKTESTCOMMAND", ConfigurationProgressStatus.PROGRESS_STATE.CANCELLED, ConfigurationProgressStatus.CONFIGURE_STATUS.CONFIGURE_CANCELLED, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, operationCanceledException.Message);
                }
                catch (Exception exception)
                {
                    _logger.Error(exception.Message);
                    return NotifyConfigurationStatus(string.Empty, ConfigurationProgressStatus.PROGRESS_STATE.ERROR, ConfigurationProgressStatus.CONFIGURE_STATUS.EXCEPTION, ConfigurationProgressStatus.PROGRESS_ERROR.UNEXPECTED, exception.Message);
                }
                finally
                {
                    if (gateway.KeepAliveOperation != null)
                        await gateway.KeepAliveOperation.StartTask();

                    _isNetworkTest = false;
                    _networkConfigurationType = GATEWAY_NETWORK_TYPE.NONE;
                }
            });
        }

        /// <summary>
        /// Appends the InTemp credential sequence in this order: username packets, SETUSERNAME,
        /// password packets, SETPASSWORD, SETITCACCOUNT with the account id, then AUTHCREDS. Every
        /// entry is tagged SET_CX_ACCT_CREDS, and each setter follows its own data packets.
        /// </summary>
        void GetInTempConnectCredentialCommands(IDevice device, CancellationToken token, List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList)
        {
            var gateway = (Device)device;

            string cxPortalCredentials = gateway.GetProperty("InTempConnectUserName").GetPropertyValue().AsString;
            string cxPortalPassword = gateway.GetProperty("InTempConnectPassword").GetPropertyValue().AsString;
            // The InTemp account id is read as a 32-bit integer property and passed directly to
            // CommandSETITCACCOUNT.
            int accountId = gateway.GetProperty("InTempConnectAccountId").GetPropertyValue().AsInteger32;
            // Builds the username packets without sending them. They are only queued into the
            // list.
            List<Tuple<CommandSETDATA, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsSETDATA = GenerateSetDataCommands(gateway, cxPortalCredentials, ConfigurationProgressStatus.CONFIGURE_STATUS.SET_CX_ACCT_CREDS);
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);
            _logger.Debug("ConfigureGatewayOperation.SetInTempConnectCredentials.CommandSETDATA : Creating Commands for InTempConnectUserName " + cxPortalCredentials);

            //generate CommandSETUSERNAME
            token.ThrowIfCancellationRequested();
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETUSERNAME(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_CX_ACCT_CREDS));
            token.ThrowIfCancellationRequested();

            //generate CommandSETDATA for PassWord
            _logger.Debug("ConfigureGatewayOperation.SetInTempConnectCredentials.CommandSETDATA : Creating Commands for InTempConnectPassword");
            // The password packets are built the same way and queued straight after SETUSERNAME.
            commandsSETDATA = GenerateSetDataCommands(gateway, cxPortalPassword, ConfigurationProgressStatus.CONFIGURE_STATUS.SET_CX_ACCT_CREDS);
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);

            //Generate CommandSETPASSWORD
            token.ThrowIfCancellationRequested();
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETPASSWORD(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_CX_ACCT_CREDS));

            //Generate CommandSETITCACCOUNT
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETITCACCOUNT(_logger, accountId), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_CX_ACCT_CREDS));

            //Generate CommandAUTHCREDS
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandAUTHCREDS(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_CX_ACCT_CREDS));
        }


        /// <summary>
        /// Appends the HOBOlink credential sequence in this order: username packets, SETUSERNAME,
        /// password packets, SETPASSWORD, then AUTHCREDS. Every entry is tagged
        /// SET_HOBOLINK_CREDENTIALS. Unlike the InTemp sequence, there is no account-id command.
        /// </summary>
        void GetHOBOLinkCredentialsCommands(IDevice device, CancellationToken token, List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList)
        {
            var gateway = (Device)device;

            //Generate CommandSETDATA For UserName
            var commandsSETDATA = GenerateSetDataCommands(gateway, gateway.GetProperty("HOBOLinkUserName").GetPropertyValue().AsString, ConfigurationProgressStatus.CONFIGURE_STATUS.SET_HOBOLINK_CREDENTIALS);
            // Queues the username packets. The token is checked after each one is added.
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);
            _logger.Debug("ConfigureGatewayOperation.SetHOBOLinkCredentials.CommandSETDATA : Creating Commands for HOBOLinkUserName " + gateway.GetProperty("HOBOLinkUserName").GetPropertyValue().AsString);

            //Generate CommandSETUSERNAME
            token.ThrowIfCancellationRequested();
            // SETUSERNAME follows the username packets in the list.
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETUSERNAME(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_HOBOLINK_CREDENTIALS));

            //Generate CommandSETDATA For PassWord
            token.ThrowIfCancellationRequested();
            // The password is read from the HOBOLinkPassword property that ConfigureMXGateway set
            // just before.
            commandsSETDATA = GenerateSetDataCommands(gateway, gateway.GetProperty("HOBOLinkPassword").GetPropertyValue().AsString, ConfigurationProgressStatus.CONFIGURE_STATUS.SET_HOBOLINK_CREDENTIALS);
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);

            token.ThrowIfCancellationRequested();
            //Generate CommandSETPASSWORD
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETPASSWORD(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_HOBOLINK_CREDENTIALS));

            //Generate CommandAUTHCREDS
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandAUTHCREDS(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_HOBOLINK_CREDENTIALS));
        }

        /// <summary>
        /// Queues the StartTZString text as SETDATA packets, then a SENDTIMEZONE command with the
        /// zone's standard UTC offset split into hours and minutes. Both are tagged
        /// SET_TIMEZONE_ID.
        /// </summary>
        void GetTimezoneInformationCommands(IDevice device, CancellationToken token, List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList)
        {
            var gateway = (Device)device;

            // StartTZString must hold an id that ITimeZoneService.GetTimeZoneInfoById can resolve,
            // because the same string is used for both the data packets and the offset.
            var timezoneString = gateway.GetProperty("StartTZString").GetPropertyValue().AsString;
            _logger.Debug("ConfigureGatewayOperation.SetTimezoneInformation: Sending timezone " + timezoneString);

            //Generate CommandSETDATA
            var commandsSETDATA = GenerateSetDataCommands(gateway, gateway.GetProperty("StartTZString").GetPropertyValue().AsString, ConfigurationProgressStatus.CONFIGURE_STATUS.SET_TIMEZONE_ID);
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);

            token.ThrowIfCancellationRequested();
            // BaseUtcOffset is the standard offset without daylight saving, so the offset sent
            // does not change with DST.
            TimeZoneInfo timeZoneInfo = NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(timezoneString);
            // The truncating cast keeps only whole hours. For +05:30, 19800 s / 3600 = 5.5 gives
            // 5. For -03:30, -3.5 gives -3.
            short hourOffset = (short)(timeZoneInfo.BaseUtcOffset.TotalSeconds / 60 / 60);
            // The minute part is the remainder of total minutes. For +05:30, 330 % 60 = 30. For
            // -03:30, -210 % 60 = -30, so the minutes carry the same sign as the hours.
            short minuteOffset = (short)((timeZoneInfo.BaseUtcOffset.TotalSeconds / 60) % 60);
            _logger.Debug(string.Format("ConfigureGatewayOperation.SetTimezoneInformation: Sending hourOffset {0}, minuteOffset {1}", hourOffset, minuteOffset));

            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSENDTIMEZONE(_logger, hourOffset, minuteOffset), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_TIMEZONE_ID));
        }

        /// <summary>
        /// ConfigureMXGateway uses this to decide whether to send its final-phase commands. Only
        /// the Description property is checked.
        /// </summary>
        bool CheckIfBasicConfigurationChanged(Device gateway)
        {
            return gateway.GetProperty("Description").IsPropertyValueChanged();
        }

        /// <summary>
        /// True if either the SSID or the Wi-Fi password property reports a changed value.
        /// </summary>
        bool CheckIfWifiConfigurationChanged(Device gateway)
        {
            return gateway.GetProperty("SSID").IsPropertyValueChanged() || gateway.GetProperty("WIFIPassword").IsPropertyValueChanged();
        }

        /// <summary>
        /// True if any Ethernet property reports a changed value: MAC, DHCP flag, IP, subnet,
        /// router or any of the three DNS entries.
        /// </summary>
        bool CheckIfEthernetConfigurationChanged(Device gateway)
        {
            return gateway.GetProperty("MACAddress").IsPropertyValueChanged() ||
                gateway.GetProperty("DHCPEnabled").IsPropertyValueChanged() ||
                gateway.GetProperty("IPAddress").IsPropertyValueChanged() ||
                gateway.GetProperty("SubnetMask").IsPropertyValueChanged() ||
                gateway.GetProperty("RouterAddress").IsPropertyValueChanged() ||
                gateway.GetProperty("DNSMask1").IsPropertyValueChanged() ||
                gateway.GetProperty("DNSMask2").IsPropertyValueChanged() ||
                gateway.GetProperty("DNSMask3").IsPropertyValueChanged();
        }

        /// <summary>
        /// Queues the Description text as SETDATA packets followed by SETGATEWAYNAME. All are
        /// tagged SET_GATEWAY_NAME.
        /// </summary>
        void GetGatewayNameCommands(IDevice device, CancellationToken token, List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList)
        {
            var gateway = (Device)device;

            var commandsSETDATA = GenerateSetDataCommands(gateway, gateway.GetProperty("Description").GetPropertyValue().AsString, ConfigurationProgressStatus.CONFIGURE_STATUS.SET_GATEWAY_NAME);
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);

            token.ThrowIfCancellationRequested();
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETGATEWAYNAME(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SET_GATEWAY_NAME));
        }

        /// <summary>
        /// Builds the same encrypted 10-byte packets as the sending overload, but only returns them
        /// with the given status tag. Nothing is sent, so packet failures show up later when the
        /// list is run.
        /// </summary>
        List<Tuple<CommandSETDATA, ConfigurationProgressStatus.CONFIGURE_STATUS>> GenerateSetDataCommands(Device gateway, string data, ConfigurationProgressStatus.CONFIGURE_STATUS status)
        {
            var result = new List<Tuple<CommandSETDATA, ConfigurationProgressStatus.CONFIGURE_STATUS>>();
            byte[] encryptedBytes = UtilityMethods.EncryptData(Encoding.UTF8.GetBytes(data), gateway.PrivateKey);

            int currentPacket = 1;
            int ExpectedPacketSize = 10;
            int currentIndex = 0;
            int lengthOfData = encryptedBytes.Length;

            // Packet numbers start at 1 for each string. Encrypted output of 21 bytes gives three
            // commands, numbered 1, 2 and 3.
            while (currentIndex < lengthOfData)
            {
                int packetSize = Math.Min(ExpectedPacketSize, lengthOfData - currentIndex);

                result.Add(new Tuple<CommandSETDATA, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETDATA(_logger, encryptedBytes.Skip(currentIndex).Take(packetSize).ToArray(), currentPacket), status));

                currentPacket++;
                currentIndex += packetSize;
            }

            return result;
        }

        /// <summary>
        /// Appends the full Wi-Fi sequence in this order: SSID packets, SETWIFISSID, password
        /// packets, SETWIFIPASSWORD, APPLYWIFINETWORKCONFIG, CHECKWIFICONNECTION,
        /// CHECKWIFIIPADDRESS, TESTNETWORKCOMMAND and CHECKNETWORKTESTCOMMAND.
        /// </summary>
        private void GetWifiConfigCommands(IDevice device, CancellationToken token, List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList)
        {
            var gateway = device as Device;

            //SSID  generate CommandSETDATA
            _logger.Debug("ConfigureGatewayOperation.ApplyWIFIConfig: SSID : " + gateway.GetProperty("SSID").GetPropertyValue().AsString);
            // The SSID packets are tagged SSID, like most of this group. ConfigureMXGateway
            // selects the Wi-Fi phase by that tag.
            var commandsSETDATA = GenerateSetDataCommands(gateway, gateway.GetProperty("SSID").GetPropertyValue().AsString, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID);
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);

            //generate CommandSETWIFISSID
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETWIFISSID(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SSID));

            token.ThrowIfCancellationRequested();
            //Wifi password generate CommandSETDATA
            _logger.Debug("ConfigureGatewayOperation.ApplyWIFIConfig: Setting WIFIPassword");
            // The password packets are also tagged SSID rather than getting a tag of their own.
            commandsSETDATA = GenerateSetDataCommands(gateway, gateway.GetProperty("WIFIPassword").GetPropertyValue().AsString, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID);
            AddDataCommandsToCommandList(commandsList, commandsSETDATA, token);

            token.ThrowIfCancellationRequested();
            //generate CommandSETWIFIPASSWORD
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETWIFIPASSWORD(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SSID));

            //generate CommandAPPLYWIFINETWORKCONFIG
            token.ThrowIfCancellationRequested();
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandAPPLYWIFINETWORKCONFIG(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SSID));

            //generate CommandCHECKWIFICONNECTION
            token.ThrowIfCancellationRequested();
            // Queued as a single command object. ConfigureMXGateway recognises it by type and
            // polls it repeatedly instead of sending it once.
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandCHECKWIFICONNECTION(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SSID));

            //generate CommandCHECKWIFIIPADDRESS
            token.ThrowIfCancellationRequested();
            // Tagged IP_ADDRESS. That tag is one of the three the MX Wi-Fi filter accepts.
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandCHECKWIFIIPADDRESS(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.IP_ADDRESS));

            //generate CommandTESTNETWORKCOMMAND
            token.ThrowIfCancellationRequested();
            // Tagged NETWORK_TEST and sent once, after the IP check and ahead of the polled test
            // check.
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandTESTNETWORKCOMMAND(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK_TEST));

            //generate CommandCHECKNETWORKTESTCOMMAND
            token.ThrowIfCancellationRequested();
            // Tagged SSID, not NETWORK. This keeps it in the Wi-Fi phase and separate from the
            // Ethernet test check, which has the same type.
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandCHECKNETWORKTESTCOMMAND(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.SSID));
        }

        /// <summary>
        /// Re-wraps each pair as Tuple&lt;GatewayDeviceCommands, …&gt;. Tuple is a class and is not
        /// covariant, so a Tuple&lt;CommandSETDATA, …&gt; cannot be added to the list directly. The
        /// token is checked after each add.
        /// </summary>
        void AddDataCommandsToCommandList(List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList, List<Tuple<CommandSETDATA, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsSETDATA, CancellationToken token)
        {
            foreach (var command in commandsSETDATA)
            {
                commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(command.Item1, command.Item2));
                token.ThrowIfCancellationRequested();
            }
        }

        /// <summary>
        /// Appends the Ethernet sequence, all tagged NETWORK, in this order: SETDHCP, then for
        /// static addressing IP, router, subnet and each non-empty DNS entry, then
        /// APPLYNETWORKCONFIG and the network-test check.
        /// </summary>
        void GetEthernetConfigCommands(IDevice device, CancellationToken token, List<Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>> commandsList)
        {
            //DHCP Enabled
            var gateway = device as Device;
            // The flag both goes into SETDHCP and decides whether the static address commands are
            // queued at all.
            var isDHCPEnabled = gateway.GetProperty("DHCPEnabled").GetPropertyValue().AsBoolean;
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETDHCPCOMMAND(_logger, isDHCPEnabled), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK));

            token.ThrowIfCancellationRequested();

            // If the GatewayVersion property or its value is missing, version is null. It is still
            // passed to each address command.
            var version = gateway.GetProperty("GatewayVersion")?.GetPropertyValue()?.AsString;

            if (!isDHCPEnabled)
            {
                //IP Address
                commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETIPADDRESS(_logger, gateway.GetProperty("IPAddress").GetPropertyValue().AsString, version), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK));
                token.ThrowIfCancellationRequested();

                //Router Address
                commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETROUTER(_logger, gateway.GetProperty("RouterAddress").GetPropertyValue().AsString, version), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK));

                token.ThrowIfCancellationRequested();

                //Subnet Mask
                commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandSETSUBNETMASK(_logger, gateway.GetProperty("SubnetMask").GetPropertyValue().AsString, version), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK));

                token.ThrowIfCancellationRequested();

                //DNS
                for (var i = 1; i <= 3; i++)
                {
                    // Reads DNSMask1 to DNSMask3 in order and skips empty or null entries, so only
                    // the configured servers get a command.
                    var dns = gateway.GetProperty($"DNSMask{i}").GetPropertyValue().AsString;
                    if (string.IsNullOrEmpty(dns))
                    {
                        continue;
                    }

                    commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandADDDNSSERVER(_logger, dns, version), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK));

                    token.ThrowIfCancellationRequested();
                }
            }

            // The apply command is queued in both the DHCP and static cases.
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandAPPLYNETWORKCONFIG(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK));

            //generate CommandCHECKNETWORKTESTCOMMAND
            token.ThrowIfCancellationRequested();
            // Shares its type with the Wi-Fi test check. The NETWORK tag is what places it in the
            // MX Ethernet phase.
            commandsList.Add(new Tuple<GatewayDeviceCommands, ConfigurationProgressStatus.CONFIGURE_STATUS>(new CommandCHECKNETWORKTESTCOMMAND(_logger), ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK));
        }

        /// <summary>
        /// Polls the network-test result over Wi-Fi. It returns CONNECTED on SUCCESS,
        /// WIFI_NOT_CONNECTED on FAILURE and UNEXPECTED_ERROR on a transport failure, or
        /// NO_INTERNET after 10 polls without a result. Notifications for the failure outcomes are
        /// sent only when publishNotification is true.
        /// </summary>
        public async Task<ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS> CheckWifiNetworkStatusCommand(IDevice device, CancellationToken token, CommandCHECKNETWORKTESTCOMMAND commandCHECKNETWORKTESTCOMMAND, bool publishNotification = true)
        {
            token.ThrowIfCancellationRequested();
            var gateway = device as Device;
            var isConnectedToNetwork = false;
            var tries = 0;

            do
            {
                // The same command object is sent again on each poll, and its ConnectionTestResult
                // is read after each execution.
                CommandResponse response = await gateway.ExecuteCommand(commandCHECKNETWORKTESTCOMMAND, token);

                if (response.CommandStatus == STATUS_CODES.Success)
                {
                    // Any result other than SUCCESS or FAILURE leaves isConnectedToNetwork false,
                    // so the loop waits and polls again.
                    switch (commandCHECKNETWORKTESTCOMMAND.ConnectionTestResult)
                    {
                        case CONNECTION_TEST_RESULT.SUCCESS:
                            isConnectedToNetwork = true;
                            break;
                        case CONNECTION_TEST_RESULT.FAILURE:
                            if (publishNotification)
                            {
                                NotifyConfigurationStatus("Could not connect to Wi-Fi", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.WIFI_NOT_CONNECTED);
                            }
                            // A FAILURE answer ends the poll at once, without further retries.
                            return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.WIFI_NOT_CONNECTED;
                    }
                }
                else
                {
                    _logger.Debug($"ConfigureGatewayOperation.ApplyWIFIConfig.CommandCHECKNETWORKTESTCOMMAND : Error while cheking the network test command, Status: {response.CommandStatus}, Connection Test Result: {commandCHECKNETWORKTESTCOMMAND.ConnectionTestResult}, Response <{response.ResponseData}>");
                    // A transport failure also ends polling at once. It is only logged, with no
                    // notification, whatever publishNotification is.
                    return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.UNEXPECTED_ERROR;
                }

                if (isConnectedToNetwork)
                {
                    break;
                }

                token.ThrowIfCancellationRequested();
                // Checks the token before each wait. The wait itself is not tied to the token, so
                // cancellation is noticed on the next check or send.
                await Task.Delay(WAIT_FOR_WIFI_ROUTER_CONNECTION_TIME);
                tries++;

            } while (tries < this.allowedNetworConnectionRetries);

            // Reached only when every allowed poll came back without SUCCESS or FAILURE, for
            // example with a result that means still running.
            if (!isConnectedToNetwork)
            {
                if (publishNotification)
                {
                    NotifyConfigurationStatus("Could not connect to Wi-Fi", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NO_INTERNET);
                }

                return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NO_INTERNET;
            }

            return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.CONNECTED;
        }

        /// <summary>
        /// Polls CHECKWIFICONNECTION up to allowedWifiConnectionTries times. It returns CONNECTED,
        /// INVALID_PASSWORD (at once), UNEXPECTED_ERROR on a transport failure or
        /// WIFI_NOT_CONNECTED after the tries run out. It always publishes its failure states.
        /// </summary>
        async Task<ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS> CheckIfWifiConnected(IDevice device, CancellationToken token, CommandCHECKWIFICONNECTION commandCHECKWIFICONNECTION)
        {
            var gateway = device as Device;
            var isWIFIConencted = false;
            var tries = 0;

            do
            {
                CommandResponse response = await gateway.ExecuteCommand(commandCHECKWIFICONNECTION, token);

                if (response.CommandStatus == STATUS_CODES.Success)
                {
                    // States other than CONNECTED and INVALID_PASSWORD, and states not listed
                    // here, all fall through to another wait and poll.
                    switch (commandCHECKWIFICONNECTION.WIFIConnectionState)
                    {
                        case WIFI_CONNECTION_STATE.CONNECTED:
                            _logger.Debug("ConfigureGatewayOperation.ApplyWIFIConfig.CommandAPPLYWIFINETWORKCONFIG : Connected to Wi-Fi " + gateway.GetProperty("SSID").GetPropertyValue().AsString);
                            isWIFIConencted = true;
                            break;
                        // A wrong password ends polling at once with its own notification and
                        // status, instead of retrying.
                        case WIFI_CONNECTION_STATE.INVALID_PASSWORD:
                            //need to make sure we don't eliminate the message that it is currently in
                            NotifyConfigurationStatus("Wi-Fi Invalid Credentials", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.INVALID_PASSWORD);
                            return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.INVALID_PASSWORD;
                        // Timeout, unknown and network-found states are treated as not yet
                        // connected and polled again.
                        case WIFI_CONNECTION_STATE.CONNECTION_TIMEOUT:
                            break;
                        case WIFI_CONNECTION_STATE.UNKNOWN:
                            break;
                        case WIFI_CONNECTION_STATE.NETWORK_FOUND:
                            break;
                    }
                }
                else
                {
                    _logger.Debug($"ConfigureGatewayOperation.ApplyWIFIConfig.CommandCHECKWIFICONNECTION : Error while checking the Wi-Fi connection status, Status: {response.CommandStatus},  Response <{response.ResponseData}>");
                    return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.UNEXPECTED_ERROR;
                }

                if(isWIFIConencted)
                {
                    break;
                }

                token.ThrowIfCancellationRequested();
                await Task.Delay(WAIT_FOR_WIFI_ROUTER_CONNECTION_TIME);
                tries++;

            } while (tries < this.allowedWifiConnectionTries);

            // A cancellation during the final wait is raised here, before any WIFI_NOT_CONNECTED
            // notification.
            token.ThrowIfCancellationRequested();

            if (!isWIFIConencted )
            {
                // Published with IN_PROGRESS, so the caller decides what a failed connection means
                // for the overall run.
                NotifyConfigurationStatus("Could not connect to Wi-Fi", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.WIFI_NOT_CONNECTED);
                return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.WIFI_NOT_CONNECTED;
            }

            return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.CONNECTED;
        }

        /// <summary>
        /// Polls CHECKWIFIIPADDRESS up to allowedWifiIPAddressRetries times, 2 s apart. It returns
        /// CONNECTED once IsIPAddressAssigned is true, UNEXPECTED_ERROR on a transport failure or
        /// NO_IP_ADDRESS_FOUND when the tries run out.
        /// </summary>
        async Task<ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS> CheckIfIpAddressAssigned(IDevice device, CancellationToken token, CommandCHECKWIFIIPADDRESS commandCHECKWIFIIPADDRESS)
        {
            var gateway = device as Device;
            var isIPAddressAssigned = false;
            var tries = 0;

            do
            {
                CommandResponse response = await gateway.ExecuteCommand(commandCHECKWIFIIPADDRESS, token);

                if (response.CommandStatus == STATUS_CODES.Success)
                {
                    // The flag is read from the command object after each execution, so the latest
                    // answer decides whether polling continues.
                    isIPAddressAssigned = commandCHECKWIFIIPADDRESS.IsIPAddressAssigned;
                }
                else
                {
                    _logger.Debug($"ConfigureGatewayOperation.ApplyWIFIConfig.CommandCHECKWIFIIPADDRESS : Error while setting the data for name, Status: {response.CommandStatus}, Response <{response.ResponseData}>");
                    return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.UNEXPECTED_ERROR;
                }

                if (isIPAddressAssigned)
                {
                    break;
                }

                token.ThrowIfCancellationRequested();
                await Task.Delay(WAIT_FOR_IP_ADDRESS_TIME);
                tries++;

            } while (tries < this.allowedWifiIPAddressRetries);

            token.ThrowIfCancellationRequested();

            // Publishes a NO_IP_ADDRESS_FOUND update with IN_PROGRESS before returning, in the
            // same way as the connection check.
            if (!isIPAddressAssigned)
            {
                NotifyConfigurationStatus("Could not obtain IP address", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.SSID, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NO_IP_ADDRESS_FOUND);
                return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NO_IP_ADDRESS_FOUND;
            }

            return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.CONNECTED;
        }

        /// <summary>
        /// The Ethernet form of the network-test poll. It returns ETHERNET_CONNECTED,
        /// NETWORK_INVALID on FAILURE, UNEXPECTED_ERROR on a transport failure or NO_INTERNET after
        /// 10 polls. Unlike the Wi-Fi version, it also publishes a success update when
        /// notifications are on.
        /// </summary>
        public async Task<ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS> CheckEthernetNetworkStatusCommand(Device gateway, CancellationToken token, CommandCHECKNETWORKTESTCOMMAND commandCHECKNETWORKTESTCOMMAND, bool publishNotification = true)
        {
            var isConnectedToNetwork = false;
            int tries = 0;

            do
            {
                // The command object is sent again on each poll, and its ConnectionTestResult
                // reflects the most recent execution.
                CommandResponse response = await gateway.ExecuteCommand(commandCHECKNETWORKTESTCOMMAND, token);

                if (response.CommandStatus == STATUS_CODES.Success)
                {
                    // Results other than SUCCESS or FAILURE cause another wait of
                    // WAIT_FOR_NETWORK_CONNECTION_TIME and another poll.
                    switch (commandCHECKNETWORKTESTCOMMAND.ConnectionTestResult)
                    {
                        case CONNECTION_TEST_RESULT.SUCCESS:
                            isConnectedToNetwork = true;
                            break;
                        case CONNECTION_TEST_RESULT.FAILURE:
                            if (publishNotification)
                            {
                                NotifyConfigurationStatus("Ethernet not connected", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NETWORK_INVALID);
                            }
                            // FAILURE ends polling at once with NETWORK_INVALID.
                            // ConfigureMXGateway treats that as not connected.
                            return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NETWORK_INVALID;
                    }
                }
                else
                {
                    _logger.Debug($"ConfigureGatewayOperation.ApplyEthernetConfig.CommandCHECKNETWORKTESTCOMMAND : Error while cheking the network test command, Status: {response.CommandStatus}, Connection Test Result: {commandCHECKNETWORKTESTCOMMAND.ConnectionTestResult}, Response <{response.ResponseData}>");
                    return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.UNEXPECTED_ERROR;
                }

                if (isConnectedToNetwork)
                {
                    break;
                }

                // The token is checked only here and inside ExecuteCommand. The 3 s wait itself is
                // not tied to the token.
                token.ThrowIfCancellationRequested();
                await Task.Delay(WAIT_FOR_NETWORK_CONNECTION_TIME);
                tries++;

            } while (tries < this.allowedNetworConnectionRetries);

            if (!isConnectedToNetwork)
            {
                if (publishNotification)
                {
                    NotifyConfigurationStatus("Ethernet not connected", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NO_INTERNET);
                }

                return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NO_INTERNET;
            }

            // This success notification is the only one in the check routines that reports a
            // connected state. It is skipped when publishNotification is false.
            if (publishNotification)
            {
                NotifyConfigurationStatus("Ethernet Connected", ConfigurationProgressStatus.PROGRESS_STATE.IN_PROGRESS, ConfigurationProgressStatus.CONFIGURE_STATUS.NETWORK, ConfigurationProgressStatus.PROGRESS_ERROR.NONE, string.Empty, ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.ETHERNET_CONNECTED);
            }

            return ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.ETHERNET_CONNECTED;
        }

        /// <summary>
        /// Overwrites every field of the shared status object, publishes it through
        /// Messenger.Current and returns it. Omitted arguments reset their fields: the exception
        /// message becomes empty, the network status NONE and the percentage 0, so a plain call
        /// also clears earlier progress values.
        /// </summary>
        ConfigurationProgressStatus NotifyConfigurationStatus(string commandName, ConfigurationProgressStatus.PROGRESS_STATE progressState, ConfigurationProgressStatus.CONFIGURE_STATUS returnedStatus, ConfigurationProgressStatus.PROGRESS_ERROR progressError, string exceptionMessage = "", ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS networkStatus = ConfigurationProgressStatus.GATEWAY_NETWORK_CONFIGURATION_STATUS.NONE, float progressPercentage = 0)
        {
            _logger.Debug($"ConfigureGateway: Command {commandName}");
            _configurationProgressStatus.CommandName = commandName;
            _configurationProgressStatus.ProgressState = progressState;
            _configurationProgressStatus.ProgressError = progressError;
            _configurationProgressStatus.ConfigureState = returnedStatus;
            _configurationProgressStatus.ExceptionMessage = exceptionMessage;
            _configurationProgressStatus.GatewayNetworkStatus = networkStatus;
            _configurationProgressStatus.ProgressPercentage = progressPercentage;
            // The flags come from the fields, not from parameters, so every notification shows
            // whichever network operation is currently marked as running.
            _configurationProgressStatus.IsNetworkConfiguration = _isNetworkConfiguration;
            _configurationProgressStatus.IsNetworkTest = _isNetworkTest;
            _configurationProgressStatus.NetworkConfigurationType = _networkConfigurationType;

            // Subscribers receive the same object instance each time, not a copy of this update.
            Messenger.Current.Publish(_configurationProgressStatus);

            // Returning the shared object lets each operation hand back its final state while also
            // publishing it.
            return _configurationProgressStatus;
        }
    }
}
