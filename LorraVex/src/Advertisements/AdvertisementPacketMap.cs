namespace LorraVex.Advertisements
{
    /// <summary>
    /// A decoded advertisement: serial and model number, flags and status bits, readings.
    /// </summary>
    public interface IAdvertisement
    {
        short Rssi { get; set; }
        string SerialNumber();
        short ModelNumber();
        byte PacketRevision();
    }

    /// <summary>
    /// Byte offsets of the fields in an advertisement, per packet layout. Every layout starts
    /// with a length byte, the 4-byte serial number, the 2-byte model number (bytes 5 and 6, where
    /// the dispatcher reads it) and the packet revision.
    /// </summary>
    public class AdvertisementPacketMap
    {
        public static readonly AdvertisementPacketMap DEFAULT = new AdvertisementPacketMap(flags: 8, statusBits: 9, alarms: 10, measurements: 11);
        public static readonly AdvertisementPacketMap CX500 = new AdvertisementPacketMap(flags: 8, statusBits: 10, alarms: 11, measurements: 12);
        public static readonly AdvertisementPacketMap MXUWP = new AdvertisementPacketMap(flags: 8, statusBits: 9, alarms: 10, measurements: 11);
        public static readonly AdvertisementPacketMap MXUBER = new AdvertisementPacketMap(flags: 8, statusBits: 9, alarms: 10, measurements: 11);
        public static readonly AdvertisementPacketMap MXANALOG = new AdvertisementPacketMap(flags: 8, statusBits: 9, alarms: 10, measurements: 11);
        public static readonly AdvertisementPacketMap MXGATEWAY = new AdvertisementPacketMap(flags: 8, statusBits: 9, alarms: 10, measurements: 15, networkStatus: 10, configId: 11);
        public static readonly AdvertisementPacketMap RECOVERY = new AdvertisementPacketMap(flags: 8, statusBits: 9, alarms: 10, measurements: 11);

        public AdvertisementPacketMap(int flags, int statusBits, int alarms, int measurements, int networkStatus = 10, int configId = 11)
        {
            FLAGS_OFFSET = flags;
            STATUS_BITS_OFFSET = statusBits;
            ALARMS_OFFSET = alarms;
            MEASUREMENTS_OFFSET = measurements;
            NETWORKSTATUS_OFFSET = networkStatus;
            CONFIGID_OFFSET = configId;
        }

        public int SERIAL_OFFSET { get; } = 1;
        public int MODEL_OFFSET { get; } = 5;
        public int PACKET_REVISION_OFFSET { get; } = 7;
        public int FLAGS_OFFSET { get; }
        public int STATUS_BITS_OFFSET { get; }
        public int ALARMS_OFFSET { get; }
        public int MEASUREMENTS_OFFSET { get; }
        public int NETWORKSTATUS_OFFSET { get; }
        public int CONFIGID_OFFSET { get; }
    }
}
