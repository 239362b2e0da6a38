/*
 * Holds the byte layout of the logger's command protocol for the rest of the partial
 * DeviceCommands class: where the command, sub-command and payload bytes sit in a packet, where
 * each field lies in the STATUS64 reply, and which command and sub-command byte pair selects each
 * logger, gateway and configuration command. Commands are grouped by command byte and told apart
 * by the sub-command byte, so several constants share one value.
 */
using LorraVex.Platform.Devices.BLE;

namespace LorraVex.Commands
{
    public partial class DeviceCommands
    {
        // Layout of a logger command packet: 01 01 <len>, then the command byte, the
        // sub-command byte and the payload.
        protected const int BYTE_COMMAND_BYTE = 3;
        /// <summary>
        /// Bytes 0 to 2 hold the 01 01 &lt;len&gt; header, so the command byte is at 3 and the
        /// sub-command byte directly follows it at 4.
        /// </summary>
        protected const int BYTE_COMMAND_SUB_BYTE = 4;
        protected const int BYTE_COMMAND_BYTE5 = 5;
        protected const int BYTE_COMMAND_BYTE6 = 6;
        protected const int BYTE_COMMAND_BYTE7 = 7;
        protected const int BYTE_COMMAND_BYTE8 = 8;
        protected const int BYTE_COMMAND_BYTE9 = 9;
        /// <summary>
        /// Same index as BYTE_COMMAND_BYTE5: the payload starts right after the sub-command byte;
        /// BYTE_PAYLOAD2 matches BYTE_COMMAND_BYTE7, two bytes further on.
        /// </summary>
        protected const int BYTE_PAYLOAD = 5;
        protected const int BYTE_PAYLOAD2 = 7;
        protected const int COMMAND_BYTE_LENGTH = 1;
        protected const int COMMAND_MAX_SENSORS = 16;

        /// <summary>
        /// Response size for commands whose reply fits one packet.
        /// </summary>
        protected const int SafeDataSize = 20;

        // Fields of the STATUS64 reply, as offsets into its response data.
        public const int BYTE_SFBITSOFS = 4;
        /// <summary>
        /// The gap to the next offset bounds each field: HPTR spans at most bytes 5 to 8, the
        /// interval 9 and 10, the delay 11 to 13, the pointer 15 to 18 and the battery voltage 19
        /// to 22.
        /// </summary>
        public const int BYTE_HPTROFS = 5;
        public const int BYTE_INTERVALOFS = 9;
        public const int BYTE_DELAYOFS = 11;
        public const int BYTE_WRAPOFS = 14;
        public const int BYTE_PTROFS = 15;
        public const int BYTE_BATVOLTOFS = 19;
        public const int BYTE_ALARMCHIRPOFS = 23;
        public const int BYTE_ISUSBPOWEREDOFS = 24;

        // Command and sub-command bytes of the logger commands.
        public const byte COMMAND_STOPLGR = 0x01, SUBCOMMAND_STOPLGR = 0x02;
        /// <summary>
        /// Command byte 0x01 groups stop, erase header and clear alarm; only the sub-command byte
        /// (0x02, 0x03, 0x0E) tells them apart.
        /// </summary>
        public const byte COMMAND_ERASEHEADER = 0x01, SUBCOMMAND_ERASEHEADER = 0x03;
        public const byte COMMAND_CLEARALARM = 0x01, SUBCOMMAND_CLEARALARM = 0x0E;
        /// <summary>
        /// 0x40 is 64, the sub-command of the STATUS64 read whose offsets are above; GETPHCAL
        /// shares command byte 0x02 with it.
        /// </summary>
        public const byte COMMAND_GSTATUS = 0x02, SUBCOMMAND_GSTATUS64 = 0x40, SUBCOMMAND_GETPHCAL = 0x0D;
        public const byte COMMAND_WRAP = 0x03, SUBCOMMAND_WRAP = 0x02;
        /// <summary>
        /// Get and set share command byte 0x03, which also carries the alarm limit, temperature
        /// unit, water detect and start/stop button commands under different sub-command bytes.
        /// </summary>
        public const byte COMMAND_GSTLH = 0x03, COMMAND_SETSTLH = 0x03, SUBCOMMAND_SETSTLH = 0x03, SUBCOMMAND_SETTRIGGER = 0x05;
        public const byte COMMAND_SETALARMLIMIT = 0x03, SUBCOMMAND_SETALARMLIMIT = 0x17;
        /// <summary>
        /// SUBCOMMAND_SETRAWLOWLIMIT and SUBCOMMAND_SETALARMLIMIT are both 0x17, so the two names
        /// send the same byte.
        /// </summary>
        public const byte SUBCOMMAND_SETRAWLOWLIMIT = 0x17, SUBCOMMAND_SETRAWHIGHLIMIT = 0x18, SUBCOMMAND_SETREALLOWLIMIT = 0x1A, SUBCOMMAND_SETREALHIGHLIMIT = 0x1B;
        public const byte COMMAND_SETTEMPUNITS = 0x03, SUBCOMMAND_SETTEMPUNITS = 0x06;
        public const byte COMMAND_SETWATERDETECT = 0x03, SUBCOMMAND_SETWATERDETECT = 0x07;
        public const byte SUBCOMMAND_STOPBTN = 0x0B;
        public const byte COMMAND_STARTSTOPBTN = 0x03, SUBCOMMAND_STARTSTOPBTN = 0x0C;
        public const byte COMMAND_SETSAMP = 0x05, SUBCOMMAND_SETSAMP = 0x01;
        public const byte COMMAND_SETSTOP = 0x05, SUBCOMMAND_SETSTOP = 0x02;
        public const byte COMMAND_SETLOGGINGOPTIONS = 0x05, SUBCOMMAND_SETLOGGINGOPTIONS = 0x03;
        public const byte COMMAND_SETSENS = 0x07, SUBCOMMMAND_SETSENS_NOOP = 0x00;
        /// <summary>
        /// Both write commands use command byte 0x08; sub-command 0x01 selects WRITE and 0x02
        /// WRITE12.
        /// </summary>
        public const byte COMMAND_WRITE = 0x08, SUBCOMMAND_WRITE = 0x01;
        public const byte COMMAND_WRITE12 = 0x08, SUBCOMMAND_WRITE12 = 0x02;
        /// <summary>
        /// Command byte 0x0C carries the pH set, buffer, reference reading and control commands,
        /// told apart by sub-commands 0x01 to 0x04.
        /// </summary>
        public const byte COMMAND_SETPHCAL = 0x0C, SUBCOMMAND_SETPHCAL = 0x01;
        public const byte COMMAND_SETPHBUFFER = 0x0C, SUBCOMMAND_SETPHBUFFER = 0x02;
        public const byte COMMAND_GREFREADING = 0x0C, SUBCOMMAND_GREFREADING = 0x03;
        public const byte COMMAND_CONTROLPHCAL = 0x0C, SUBCOMMAND_CONTROLPHCAL = 0x04;

        /// <summary>
        /// Whether a channel's limits raise alarms or switch the logger to burst logging.
        /// </summary>
        public enum AlarmBurstMode
        {
            ALARM = 0,
            BURST = 1
        }

        /// <summary>
        /// Command byte of every gateway command.
        /// </summary>
        public static class LOGGER_CMDTYPE
        {
            /// <summary>
            /// The same 0x80 is GATEWAYCommands.COMMAND_ID and
            /// TargetConfigurationFlag.TARGET_CONFIGURATION_GATEWAY.
            /// </summary>
            public const byte GATEWAY = 0x80;
        }

        /// <summary>
        /// Gateway commands: COMMAND_ID is the command byte, the others the sub-command byte.
        /// </summary>
        public enum GATEWAYCommands : byte
        {
            COMMAND_ID = 0x80,
            COMMAND_SETIPADDRESS = 2,
            COMMAND_SETSUBNETMASK = 3,
            COMMAND_SETROUTER = 4,
            COMMAND_ADDDNSSERVER = 5,
            COMMAND_APPLYNETWORKCONFIG = 6,
            COMMAND_TESTNETWORKCOMMAND = 7,
            COMMAND_CHECKNETWORKTESTCOMMAND = 8,
            COMMAND_SETGATEWAYNAME = 12,
            COMMAND_SENDLOCATION = 14,
            COMMAND_SENDTIMEZONE = 15,
            COMMAND_SETDATA = 16,
            COMMAND_AUTHCREDS = 18,
            COMMAND_SETUSERNAME = 19,
            COMMAND_CONFIGUREGATEWAY = 20,
            COMMAND_STARTGATEWAY = 21,
            /// <summary>
            /// The legacy values 23, 24, 25 and 27 mirror set IP address, subnet mask, router and
            /// add DNS server at 2 to 5.
            /// </summary>
            COMMAND_SETIPADDRESS_LEGACY = 23,
            COMMAND_SETSUBNETMASK_LEGACY = 24,
            COMMAND_SETROUTER_LEGACY = 25,
            COMMAND_ADDDNSSERVER_LEGACY = 27
        }

        /// <summary>
        /// Command byte of the configuration commands, by what they configure.
        /// </summary>
        public enum TargetConfigurationFlag : byte
        {
            TARGET_CONFIGURATION_LOGGER = 0x0B,
            TARGET_CONFIGURATION_SENSOR = 0x0E,
            TARGET_CONFIGURATION_SIGNAL = 0x0F,
            TARGET_CONFIGURATION_CHARACTERISTICS = 0x11,
            TARGET_CONFIGURATION_CONVERSION = 0x12,
            TARGET_CONFIGURATION_GATEWAY = 0x80
        }

        /// <summary>
        /// Values 0x01 to 0x03 repeat those of TargetSensorCommandBytes, so such a byte only has
        /// meaning together with the command byte sent before it.
        /// </summary>
        public enum TargetSignalCommandBytes : byte
        {
            GETREMSENS = 0x01,
            GETWATERPARAMS = 0x02,
            GETSENSHW = 0x03
        }

        public enum TargetSensorCommandBytes : byte
        {
            SETWATERPARAMS = 0x01,
            SETLCDUNITS = 0x02,
            SETLCDUNITSUS = 0x03,
            CLRCOMPASID = 0x04,
            SETCOMPASID = 0x05
        }

        /// <summary>
        /// These values are decimal, and none of 13 or 33 to 36 appears among the GATEWAYCommands
        /// values.
        /// </summary>
        public enum TargetGatewayCommandBytes : byte
        {
            GETETHERNETCONFIG = 13,
            GETGATEWAYNAME = 33,
            GETGATEWAYWEBSERVICEURL = 34,
            GATEWAYSTATUS = 35,
            GATEWAYNETWORKTYPE = 36
        }
    }
}
