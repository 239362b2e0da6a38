using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Devices.Metadata
{
    /// <summary>
    /// One logger model: its name, how its firmware is updated, the newest firmware versions the
    /// firmware service reported for it, and the order of channels in its NEWREAD reply.
    /// </summary>
    public class LoggerInfo
    {
        public LoggerInfo(short loggerPID, string loggerName, string firmwareType, params int[] newReadMap)
        {
            LoggerPID = loggerPID;
            LoggerName = loggerName;
            FirmwareType = firmwareType;
            NEWREADMap = newReadMap.ToList();
        }

        public short LoggerPID { get; }
        public string LoggerName { get; }

        /// <summary>
        /// PIC_RADIO1 (logger and first radio image), RADIO2 or RADIO_SECURE.
        /// </summary>
        public string FirmwareType { get; }

        public List<int> NEWREADMap { get; }

        public ushort LatestPICFirmwareVersion { get; set; }
        public ushort LatestRadioFirmwareVersion { get; set; }
        public ushort LatestSensorFirmwareVersion { get; set; }
    }

    /// <summary>
    /// The logger models the SDK supports.
    /// </summary>
    public static class LoggerCatalogue
    {
        public static List<LoggerInfo> Loggers { get; } = new List<LoggerInfo>
        {
            new LoggerInfo(0x2402, "MX1101", "PIC_RADIO1", 1, 2),
            new LoggerInfo(0x2403, "MX1102", "PIC_RADIO1", 1, 2, 3),
            new LoggerInfo(0x2406, "MX2001", "PIC_RADIO1", 1, 2),
            new LoggerInfo(0x2504, "MX100", "PIC_RADIO1", 1),
            new LoggerInfo(0x1104, "MX1104", "RADIO2", 1, 2, 3),
            new LoggerInfo(0x1105, "MX1105", "RADIO2", 1, 2, 3, 4),
            new LoggerInfo(0x2201, "MX2201", "RADIO2", 1),
            new LoggerInfo(0x2202, "MX2202", "RADIO2", 1, 2),
            new LoggerInfo(0x2203, "MX2203", "RADIO2", 1),
            new LoggerInfo(0x2204, "MX2204", "RADIO2", 1, 2),
            new LoggerInfo(0x2301, "MX2301", "RADIO2", 1, 2),
            new LoggerInfo(0x2302, "MX2302", "RADIO2", 1, 2),
            new LoggerInfo(0x2303, "MX2303", "RADIO2", 1, 2),
            new LoggerInfo(0x2304, "MX2304", "RADIO2", 1),
            new LoggerInfo(0x2305, "MX2305", "RADIO2", 1),
            new LoggerInfo(0x2306, "MX2301A", "RADIO2", 1, 2),
            new LoggerInfo(0x2307, "MX2302A", "RADIO2", 1, 2),
            new LoggerInfo(0x2500, "MX2501", "RADIO2", 1, 2),
            new LoggerInfo(0x2800, "MX802", "RADIO_SECURE", 1, 2, 3, 4),
            new LoggerInfo(0x2801, "MX801", "RADIO_SECURE", 1, 2, 3, 4),
            new LoggerInfo(0x5001, "MXGateway", "RADIO_SECURE"),
            new LoggerInfo(0x2411, "CX402", "RADIO_SECURE", 1),
            new LoggerInfo(0x2413, "CX403", "RADIO_SECURE", 1),
            new LoggerInfo(0x2416, "CX450", "RADIO_SECURE", 1, 2),
            new LoggerInfo(0x2417, "CX405", "RADIO_SECURE", 1),
            new LoggerInfo(0x2502, "CX502", "RADIO_SECURE", 1),
            new LoggerInfo(0x2503, "CX503", "RADIO_SECURE", 1),
            new LoggerInfo(0x2602, "CX602", "RADIO_SECURE", 1, 2),
            new LoggerInfo(0x2603, "CX603", "RADIO_SECURE", 1, 2),
            new LoggerInfo(0x2702, "CX702", "RADIO_SECURE", 1, 2),
            new LoggerInfo(0x2703, "CX703", "RADIO_SECURE", 1, 2),
        };

        /// <summary>
        /// Forgets the firmware versions last reported, before they are fetched again (for
        /// example after the cloud environment changes).
        /// </summary>
        public static void ClearLoggers()
        {
            foreach (var logger in Loggers)
            {
                logger.LatestPICFirmwareVersion = 0;
                logger.LatestRadioFirmwareVersion = 0;
                logger.LatestSensorFirmwareVersion = 0;
            }
        }
    }
}
