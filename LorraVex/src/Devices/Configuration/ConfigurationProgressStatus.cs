using System;
using LorraVex.Common;
using LorraVex.Devices.States;

namespace LorraVex.Devices.Configuration
{
    /// <summary>
    /// Progress of a configuration run on a logger or gateway; the operation fills one instance
    /// and publishes it after every step.
    /// </summary>
    [Serializable]
    public class ConfigurationProgressStatus : LorraVexMessege
    {
        /// <summary>
        /// Where the run is.
        /// </summary>
        public enum PROGRESS_STATE
        {
            NONE,
            CANCELLED,
            COMPLETE,
            ERROR,
            IN_PROGRESS,
            STATE_CANCELED,
            STATE_COMPLETED,
            STATE_FAILED,
            STATE_NONE,
            STATE_RUNNING,
            STATE_STARTED,
            // The bulk configure work item reads a finished run as SUCCESS; the configure
            // operation reports it as STATE_COMPLETED.
            SUCCESS = STATE_COMPLETED
        }

        /// <summary>
        /// Whether the run met an error, and of what kind.
        /// </summary>
        public enum PROGRESS_ERROR
        {
            NO_ERROR,
            CHECKSUM,
            EXPECTED,
            NONE,
            PROCESSING_STEP_EXCEPTION,
            UNEXPECTED
        }

        /// <summary>
        /// The step the run is at or ended with.
        /// </summary>
        public enum CONFIGURE_STATUS
        {
            NONE,
            COMMANDADDDNSSERVER,
            COMMANDAPPLYETHERNETCONFIG,
            COMMANDAPPLYWIFINETWORKCONFIG,
            COMMANDCHECKETHERNETNETWORKTESTCOMMAND,
            COMMANDCHECKNETWORKTESTCOMMAND,
            COMMANDCHECKWIFICONNECTION,
            COMMANDCHECKWIFIIPADDRESS,
            COMMANDGETETHERNETCONFIG,
            COMMANDGETWIFICONFIG,
            COMMANDSETDHCPCOMMAND,
            COMMANDSETIPADDRESS,
            COMMANDSETROUTER,
            COMMANDSETSUBNETMASK,
            COMMANDSETWIFIPASSWORD,
            COMMANDSETWIFISSID,
            COMPLETED_AFTER_LAUNCHED,
            CONFIGURE_ABORTED,
            CONFIGURE_CANCELED,
            CONFIGURE_CANCELLED,
            CONFIGURE_COMPLETE,
            CONFIGURE_FAILED,
            CONFIGURE_STARTED,
            CONFIGURE_STARTING,
            CONFIGURE_SUCCESS_WITH_VALIDATION,
            CONFIGURING_GATEWAY,
            EXCEPTION,
            INVALID_CX_ACCOUNT_ID_ERROR,
            INVALID_HOBOLINK_ACCOUNT_ID_ERROR,
            IP_ADDRESS,
            LOGGER_READY,
            MEMORY_INVALID,
            MEMORY_INVALIDATED,
            NETWORK,
            NETWORK_INVALID,
            NETWORK_TEST,
            NETWORK_TEST_COMPLETE,
            SEND_COMMAND_FAILED,
            SEND_LOCATION,
            SETGATEWAYCONFIG,
            SET_CX_ACCT_CREDS,
            SET_GATEWAY_NAME,
            SET_HOBOLINK_CREDENTIALS,
            SET_TIMEZONE_ID,
            SSID,
            STATUS_RESPONSE_UNASSIGNED,
            TEST_COMPLETE
        }

        /// <summary>
        /// Outcome of setting up or testing a gateway's network.
        /// </summary>
        public enum GATEWAY_NETWORK_CONFIGURATION_STATUS
        {
            NONE,
            CONNECTED,
            ETHERNET_CONNECTED,
            INVALID_PASSWORD,
            NETWORK_INVALID,
            NO_INTERNET,
            NO_IP_ADDRESS_FOUND,
            UNEXPECTED_ERROR,
            WIFI_NOT_CONNECTED
        }

        public IDevice TelnotroDevice { get; set; }
        public string CommandName { get; set; }
        public PROGRESS_STATE ProgressState { get; set; }
        public PROGRESS_ERROR ProgressError { get; set; }
        public CONFIGURE_STATUS ConfigureState { get; set; }
        public string ExceptionMessage { get; set; }
        public float ProgressPercentage { get; set; }
        public GATEWAY_NETWORK_CONFIGURATION_STATUS GatewayNetworkStatus { get; set; }
        public bool IsNetworkConfiguration { get; set; }
        public bool IsNetworkTest { get; set; }
        public GATEWAY_NETWORK_TYPE NetworkConfigurationType { get; set; }
    }
}
