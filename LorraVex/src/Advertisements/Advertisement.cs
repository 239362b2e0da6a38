/*
 * Turns raw Bluetooth advertisement bytes into device readings and collects them for batched
 * delivery. Scanner callbacks go to AdvertisementDispatcher.RegisterNewAdvertisement, which
 * filters packets and keeps one AdvertisementIndex per device address under a lock. Each index
 * holds the latest advertisement and scan-response bytes, and marks itself stale one second after
 * its last refresh. A self-rearming timer snapshots the recent indexes, builds an Advertisement
 * from each payload, and raises one event with the list of NativeDevice wrappers. Advertisement
 * picks a packet map of field offsets from the model number and packet revision in its
 * constructor, and every accessor decodes bits or bytes at those offsets on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorraVex.Devices;
using LorraVex.Devices.Properties;
using LorraVex.Devices.States;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Platform.Devices;
using static LorraVex.Sensors.SensorDefProperties;
using LorraVex.Sensors;
using LorraVex.Utilities;
using static LorraVex.Logs.LogLevel;
using System.Text;

namespace LorraVex.Advertisements
{
    /// <summary>
    /// A view over one raw payload that only SetPasswordLocked writes to. Each accessor decodes
    /// from rawData through _packetMap when called, so nothing is cached and every result follows
    /// the map chosen in the constructor. Most accessors return a fixed value (false, 0, null or
    /// 0xFF) in recovery mode. SerialNumber and ModelNumber return fallback values when the array
    /// is null or short.
    /// </summary>
    public class Advertisement : EventArgs, IAdvertisement
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Sizes the default sensor buffer in SensorMeasurements: 16 readings of two bytes each
        /// give 32 zero bytes when no branch replaces the buffer.
        /// </summary>
        public static readonly int MAX_SENSOR_READINGS = 16;
        /// <summary>
        /// Starts true and is changed only by ValidateCRC, which runs just for analog models. The
        /// dispatcher drops advertisements where this is false unless the device is recovering.
        /// </summary>
        public bool IsValidAdvertisement { get; private set; } = true;
        
        /// <summary>
        /// Field offsets used by every accessor. The map stays DEFAULT while the constructor reads
        /// the model number and packet revision, so those first reads use the default offsets. Only
        /// after the constructor switches maps do later reads use the format-specific offsets.
        /// </summary>
        private AdvertisementPacketMap _packetMap = AdvertisementPacketMap.DEFAULT;
        /// <summary>
        /// The dirty advertisement, the raw byte stream 
        /// received in the onAdvertisement of the scanner.
        /// </summary>
        private byte[] rawData;

        /// <summary>
        /// The  RSSI 
        /// </summary>
        public short Rssi { get; set; }
        /// <summary>
        /// Set once in the constructor. When it is true, PacketRevision reports 0xFF and the
        /// constructor ends on the RECOVERY map.
        /// </summary>
        public bool IsInRecoveryMode { get; private set; }

        private IPlatformInfo platformInfoService = NorsaFen.Current.GetInstance<IPlatformInfo>("");
        /// <summary>
        /// Order matters here. IsInRecoveryMode must be set before the checks because
        /// PacketRevision consults it, and the checks run in priority order with the map still
        /// DEFAULT. An analog model wins first, then revision 64, then 9, then 12, then any other
        /// revision above 10. For example, revision 11 or 13 selects MXUBER, while 10 and below
        /// (other than 9) keep DEFAULT. In recovery PacketRevision returns 0xFF, which lands in the
        /// above-10 branch, but the final check replaces that map with RECOVERY.
        /// </summary>
        public Advertisement(byte[] rawData, short rssi, bool isRecoveryMode = false)
        {
            _logger = NorsaFen.Current.Logger;
            IsInRecoveryMode = isRecoveryMode;
            this.rawData = rawData;
            // Rssi holds the result of RSSIToPercentage, not the raw signal value passed in.
            Rssi = rssi.RSSIToPercentage();
            if (IsAnalog)
            {
                _packetMap = AdvertisementPacketMap.MXANALOG;
                _logger.Debug($"Advertisement.ctor: MXAnalog Advertisement data for {SerialNumber()} <{rawData.ByteArrayToHexString()}>");
                // The CRC is checked only for analog packets, after the analog map is selected.
                // Every other format keeps IsValidAdvertisement true.
                ValidateCRC();
            }
            else if (IsGateway)
            {
                _packetMap = AdvertisementPacketMap.MXGATEWAY;
            }
            else if (PacketRevision() == 9)
            {
                _packetMap = AdvertisementPacketMap.CX500;
            }
            else if (PacketRevision() == 12)
            {
                _packetMap = AdvertisementPacketMap.MXUWP;
            }
            else if (PacketRevision() > 10)
            {
                _packetMap = AdvertisementPacketMap.MXUBER;
            }

            // Applied last so it overrides whichever map the model and revision checks picked.
            if (IsInRecoveryMode)
            {
                _packetMap = AdvertisementPacketMap.RECOVERY;
            }
        }

        /// <summary>
        /// Compares the trailing two bytes with a CRC-16 computed over everything before them. The
        /// trailing pair is reversed before ConvertBytesToUInt16, so the packet stores it in the
        /// opposite order to the one that helper reads. For example, in a 20-byte packet the CRC
        /// over indexes 0–17 is compared with bytes 18–19.
        /// </summary>
        private void ValidateCRC()
        {
            int lastIndex = rawData.Length-2;
            ushort readCrc = UtilityMethods.ConvertBytesToUInt16(rawData.Skip(lastIndex).Reverse().ToArray(), 0);
            ushort calcCrc = UtilityMethods.ComputeCRC16(rawData.Take(lastIndex).ToArray(), null); 
            IsValidAdvertisement = readCrc == calcCrc;
            _logger.Debug($"Advertisement.ValidateCRC: MXAnalog crcReceived : {readCrc}, crcCalculated : {calcCrc} IsValidAdvertisement {IsValidAdvertisement}");
        }
        public bool IsAnalog
        {
            get
            {
                // Reads the model through the current map, so when called from the constructor it
                // uses the DEFAULT model offset.
                return ModelNumber() == 4356 || ModelNumber() == 4357   ;
            }
        }
        public bool IsGateway
        {
            // The revision is read at the current map's revision offset, which is the DEFAULT
            // offset while the constructor decides the format.
            get { return PacketRevision() == 64; }
        }

        /// <summary>
        /// Derived from the model number through GetDeviceType on every access. NetworkStatus, the
        /// gateway checks and GetGatewayConfigId all branch on it.
        /// </summary>
        public DeviceType DeviceType => ModelNumber().GetDeviceType();

        /// <summary>
        /// Both branches extract bits 2 and 3 of the network-status byte as a value from 0 to 3
        /// before the cast. For example, 0x0D gives (0x0D &amp; 0x0C) &gt;&gt; 2 = 3 on the Launch
        /// path and (0x0D &gt;&gt; 2) &amp; 3 = 3 on the other path.
        /// </summary>
        public GATEWAY_NETWORK_STATUS NetworkStatus()
        {
            var ns = 0;
            if (DeviceType == DeviceType.Launch) {
                ns = (rawData[_packetMap.NETWORKSTATUS_OFFSET]&0xC)>>2;
            }
            else {
                ns = (rawData[_packetMap.NETWORKSTATUS_OFFSET] >>2)&0x3;
            }
            return (GATEWAY_NETWORK_STATUS)ns;
        }

        /// <summary>
        /// Get the Packet Revision, which indicates the format of the advertisement packets
        /// </summary>
        /// <returns>Packet Revision</returns>
        public byte PacketRevision()
        {
            // 0xFF serves as the "no revision" value both in recovery mode and when there is no
            // data. It matches none of the equality checks on revision in the accessors.
            if (IsInRecoveryMode) return 0xFF;
            if (rawData != null)
            {
                return rawData[_packetMap.PACKET_REVISION_OFFSET];
            }
            return 0xFF;

        }


        /// <summary>
        /// Get the device's  serial number. 
        /// </summary>
        /// <returns>Serial number</returns>
        public string SerialNumber()
        {

            // Requires at least 6 bytes, then copies four bytes from SERIAL_OFFSET. BitConverter
            // reads them in the machine's byte order, which is little-endian on common platforms.
            // The result is returned as signed decimal text, so a raw value above int.MaxValue
            // appears as a negative number.
            if (rawData != null && rawData.Length >= 6)
            {
                byte[] serialBytes = new byte[4];
                Buffer.BlockCopy(rawData, _packetMap.SERIAL_OFFSET, serialBytes, 0, 4);// read 4 bytes starting from the SERIAL_OFFSET offset
                return BitConverter.ToInt32(serialBytes, 0).ToString();
            }
            // Fallback text when the payload is null or shorter than 6 bytes.
            return "00000";

        }

        /// <summary>
        /// Get the device's model.
        /// </summary>
        /// <returns>model id</returns>
        public short ModelNumber()
        {
            // Needs 7 bytes. The two bytes at MODEL_OFFSET are read as a signed 16-bit value in
            // machine byte order, so bytes 0x03 0x24 give 0x2403 on little-endian. For null or
            // short data it returns 0, which makes IsAnalog and every model comparison false.
            if ((rawData != null) && (rawData.Length >= 7))
            {
                byte[] modelBytes = new byte[2];
                Buffer.BlockCopy(rawData, _packetMap.MODEL_OFFSET, modelBytes, 0, 2);// read 2 bytes starting from the MODEL_OFFSET offset
                return BitConverter.ToInt16(modelBytes, 0);
            }
            return 0;

        }

        /// <summary>
        /// Get the device's password locked status
        /// </summary>
        /// <returns>true if password locked</returns>
        public bool IsPasswordLocked()
        {
            if (IsInRecoveryMode) return false;
            // Bit 0 of the flags byte.
            return (rawData[_packetMap.FLAGS_OFFSET] & 0x01) == 0x01;
        }

        /// <summary>
        /// Writes bit 0 of the flags byte directly into rawData, the array passed to the
        /// constructor. The change is therefore visible to anything else holding that array, and
        /// later IsPasswordLocked calls see it. This method has no recovery-mode check.
        /// </summary>
        public void SetPasswordLocked(bool lockDevice)
        {
            byte flags = rawData[_packetMap.FLAGS_OFFSET];
            if (lockDevice)
            {
                flags |= 0x01;
            }
            else
            {
                // 0xFE clears only bit 0, so 0x07 becomes 0x06. The compound assignment narrows
                // the result back to a byte.
                flags &= unchecked(0xFE);
            }
            rawData[_packetMap.FLAGS_OFFSET] = flags;
        }

        /// <summary>
        /// Get the device's alarmed status
        /// </summary>
        /// <returns>true if alarmed</returns>
        public bool IsAlarmed()
        {
            if (IsInRecoveryMode) return false;
            // Gateway packets report no alarm. For every other format, any nonzero alarms byte
            // counts as alarmed.
            if (IsGateway) return false;
            return rawData[_packetMap.ALARMS_OFFSET] > 0;
        }

        /// <summary>
        /// Get the device's USBPowered
        /// </summary>
        /// <returns>true if powered by USB</returns>
        public bool IsUSBPowered()
        {
            short modelNumber = ModelNumber();
            // Only model 0x2403 carries the USB bits. Every other model reports false without
            // reading the flags.
            if (IsInRecoveryMode || modelNumber != 0x2403)
            {
                return false;
            }
            byte flags = rawData[_packetMap.FLAGS_OFFSET];
            // Bit 2 of the flags byte.
            return (flags & 0x04) > 0;

        }

        /// <summary>
        /// Get the device's USBControlled
        /// </summary>
        /// <returns>true if controlled by USB</returns>
        public bool IsUSBControlled()
        {
            short modelNumber = ModelNumber();
            if (IsInRecoveryMode || modelNumber != 0x2403)
            {
                return false;
            }
            byte flags = rawData[_packetMap.FLAGS_OFFSET];
            // Bit 3 of the flags byte.
            return (flags & 0x08) > 0;

        }

        /// <summary>
        /// Get the device's advertising toggle, alternates every advertisement
        /// </summary>
        /// <returns>0 or 2 if not readout</returns>
        public byte AdvertisingToggle()
        {
            if (IsInRecoveryMode) return 0;
            // Bit 1 of the flags byte, masked rather than shifted, so the result is 0 or 2.
            // Callers can compare it between successive advertisements.
            return (byte)(rawData[_packetMap.FLAGS_OFFSET] & 0x02);
        }

        /// <summary>
        /// Get if a blind transfer is enabled
        /// </summary>
        /// <returns>  true if blind transfer enabled </returns>
        public bool BlindTransferEnabled()
        {
            if (IsInRecoveryMode) return false;
            // Only revision 9 carries this bit, which is bit 2 of the flags byte. Revision 5 and
            // every other revision give false.
            var revision = PacketRevision();
            if (revision == 0x05)
            {
                return false;
            }
            if (revision == 0x09)
            {
                return (rawData[_packetMap.FLAGS_OFFSET] & 0x04) == 0x04;
            }

            return false;
        }

        /// <summary>
        /// Get the device's advertising security mode
        /// </summary>
        /// <returns>security mode bytes, 0xFF 0xFF if not available</returns>
        public byte[] AdvertisingSecMode()
        {
            // Recovery mode returns null rather than the 0xFF pair returned for unsupported
            // revisions, so callers must handle both.
            if (IsInRecoveryMode) return null;
            var revision = PacketRevision();
            if (revision == 0x05)
            {
                return new byte[] { 0xFF, 0xFF };
            }
            if (revision == 0x09)
            {
                // Two bytes from FLAGS_OFFSET are read as a 16-bit value and masked with 0x18,
                // which keeps bits 3 and 4 of the first byte on little-endian. For example, flags
                // 0x1C give 0x18 and the returned bytes 0x18 0x00.
                byte[] secModeBytes = new byte[2];
                Buffer.BlockCopy(rawData, _packetMap.FLAGS_OFFSET, secModeBytes, 0, 2);
                short secMode = (short)(BitConverter.ToInt16(secModeBytes, 0) & 0x18);
                return BitConverter.GetBytes(secMode);
            }

            return new byte[] { 0xFF, 0xFF };
        }


        /// <summary>
        /// Get the device's button pressed status, indicated by the animated arrows
        /// </summary>
        /// <returns>true if pressed</returns>
        public bool ButtonPressedRecently()
        {
            if (IsInRecoveryMode) return false;
            // The pressed flag's position depends on revision: bit 5 (0x20) in revision 9, and bit
            // 2 (0x04) in revisions 10, 11 and 12. Revision 5 and any other revision give false.
            var revision = PacketRevision();
            if (revision == 0x05)
            {
                return false;
            }
            if (revision == 0x09)
            {
                return (rawData[_packetMap.FLAGS_OFFSET] & 0x20) == 0x20;
            }

            if (revision == 0x0a)
            {
                return (rawData[_packetMap.FLAGS_OFFSET] & 0x04) == 0x04;
            }

            if (revision == 0x0b || revision == 0x0c)
            {
                return (rawData[_packetMap.FLAGS_OFFSET] & 0x04) == 0x04;
            }
            return false;
        }

        /// <summary>
        /// Get the device's just powered status
        /// </summary>
        /// <returns>true just powered</returns>
        public bool IsJustPowered()
        {
            if (IsInRecoveryMode) return false;
            // Bit 0 of the status byte. The same byte holds logging (bit 1), delayed start (bit
            // 2), push-button start (bit 3) and not-read-out (bit 4), which the methods below
            // read.
            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x01) == 0x01;

        }

        /// <summary>
        ///  Get the device's logging status
        /// </summary>
        /// <returns>true if logging</returns> 
        public bool IsLogging()
        {
            if (IsInRecoveryMode) return false;
            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x02) == 0x02;

        }

        /// <summary>
        ///  Get the device's delayed start waiting status
        /// </summary>
        /// <returns>true if waiting for delayed start trigger</returns>
        public bool IsAwaitingDelayedStart()
        {
            if (IsInRecoveryMode) return false;
            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x04) == 0x04;

        }
        /// <summary>
        ///  Get the device's push button waiting status
        /// </summary>
        /// <returns>true if waiting for push button trigger</returns>
        public bool IsAwaitingPushButtonStart()
        {
            if (IsInRecoveryMode) return false;
            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x08) == 0x08;

        }

        /// <summary>
        /// Get the device's not readout status
        /// </summary>
        /// <returns>true if not readout</returns>
        public bool IsNotReadOut()
        {
            if (IsInRecoveryMode) return false;
            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x10) == 0x10;

        }

        /// <summary>
        /// Get the device's stopped status
        /// </summary>
        /// <returns>Returns true if e.g. stopped with or without restart value</returns>
        public bool IsStoppedWithNoRestart()
        {
            // Each of the three calls returns false in recovery mode, so this method returns true
            // for a recovering device.
            return !IsAwaitingDelayedStart() && !IsAwaitingPushButtonStart() && !IsLogging();
        }


        /// <summary>
        /// Get if the MX Gateway is configured
        /// </summary>
        /// <returns>true if MX Gateway is configured</returns>
        public bool IsGatewayConfigured()
        {
            if (IsInRecoveryMode) return false;
            // The configured flag is bit 0 for Launch devices and bit 4 for all others, so it
            // shares a bit with IsJustPowered or IsNotReadOut depending on the device type.
            if (DeviceType == DeviceType.Launch)
            {
                return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x01) > 0;
            }

            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x10) == 0x10;
        }
        /// <summary>
        /// Get if the MX Gateway is running
        /// </summary>
        /// <returns>true if MX Gateway is running</returns>
        public bool IsGatewayRunning()
        {
            if (IsInRecoveryMode) return false;
            // Running is bit 0 for Logger devices and bit 1 for all others. Bit 1 is the same bit
            // that IsLogging and HasExitedStorageMode read.
            if (DeviceType == DeviceType.Logger)
            {
                return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x01) > 0;
            }

            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x02) > 0;

        }

        /// <summary>
        /// Get the MX Gateway config ID.
        /// </summary>
        /// <returns>Gateway Config ID</returns>
        public int GetGatewayConfigId()
        {
            // Only Launch devices carry a config ID; every other type gives 0.
            if (DeviceType == DeviceType.Launch)
            {
                int offset = _packetMap.CONFIGID_OFFSET;
                byte[] b = { rawData[offset], rawData[offset + 1], rawData[offset + 2], rawData[offset + 3] };

                // The four bytes at CONFIGID_OFFSET are read in machine byte order. The cast to
                // int does not throw in the default unchecked context, so 0xFFFFFFFF comes back as
                // -1.
                uint value = BitConverter.ToUInt32(b, 0);
                return (int)value;
            }
            else
                return 0;
        }

        /// <summary>
        /// Get if MX Gateway has exited storage mode
        /// </summary>
        /// <returns>true if MX Gateway has exited storage mode</returns>
        public bool HasExitedStorageMode()
        {
            if (IsInRecoveryMode) return false;
            // Bit 1 of the status byte, the same bit IsLogging reads. What the bit means depends
            // on which kind of device sent the packet.
            return (rawData[_packetMap.STATUS_BITS_OFFSET] & 0x02) > 0;

        }

        /// <summary>
        /// Get the device's battery status measurement
        /// the returned value is between 0 to 100
        /// 255 indicates the battery level is not available
        /// 254 is user replaceable
        /// </summary>
        /// <returns>battery status measurement </returns>
        public byte BatteryMeasurement()
        {
            // Recovery returns 0 rather than 255, so a 0 here is not a measured level.
            if (IsInRecoveryMode) return 0;
            // The battery byte's position depends on the revision, and for revisions 10 and 11
            // also on the model. Revisions 5 and 8 read offset+4, revision 6 reads offset+6, and
            // revisions 7 and 9 read offset+2.
            var offset = _packetMap.MEASUREMENTS_OFFSET;
            var revision = PacketRevision();
            if (revision == 0x05)
            {
                offset += 4;
                return rawData[offset];
            }
            if (revision == 0x06)
            {
                offset += 6;
                return rawData[offset];
            }

            if (revision == 0x07)
            {
                offset += 2;
                return rawData[offset];
            }
            if (revision == 0x08)
            {
                offset += 4;
                return rawData[offset];
            }
            if (revision == 0x09)
            {
                offset += 2;
                return rawData[offset];
            }
            // Revision 10 handles three model groups. Any other model skips the revision 11/12
            // block below and returns 0xFF.
            if (revision == 0x0a)
            {
                var modelNumber = ModelNumber();
                if(modelNumber == 0x2201 || modelNumber == 0x2202 || modelNumber == 0x2203 || modelNumber == 0x2204)
                {
                    offset += 4;
                    return rawData[offset];
                }
                else if(modelNumber == 0x2301 || modelNumber == 0x2302 || modelNumber == 0x2303 || modelNumber == 0x2304 || modelNumber == 0x2305)
                {
                    offset += 4;
                    return rawData[offset];
                }
                else if(modelNumber == 0x2504)
                {
                    offset += 2;
                    return rawData[offset];
                }
            }
            else if (revision == 0x0b)
            {
                // Model 0x2500 on revision 11 reads offset+8 and returns before the generic
                // revision 11/12 rule below.
                var modelNumber = ModelNumber();
                if(modelNumber == 0x2500)
                {
                    offset += 8;
                    return rawData[offset];
                }
            }
            if(revision == 0x0b || revision == 0x0c)
            {
                // Revisions 11 and 12 take the byte just before the last two, so a 30-byte packet
                // reads index 27.
                offset = rawData.Length-2-1;
                return rawData[offset];
            }

            // 255 is the documented "not available" value, returned for revisions with no known
            // battery position.
            return 0xFF;
        }



        /// <summary>
        /// Get the device's sensor readings. The returned list of sensor readings can include <i>null</i>s if
        /// there are no values. The index of the list is the channel number.
        /// </summary>
        /// <returns>Sensor Measurements</returns>
        public List<SensorReading> SensorMeasurements()
        {
            // Recovery returns null, not an empty list.
            if (IsInRecoveryMode) return null;
            // Default buffer of 32 zero bytes, used when no branch below matches the revision or
            // model.
            byte[] sensorValues = new byte[MAX_SENSOR_READINGS *2];
            var offset = _packetMap.MEASUREMENTS_OFFSET;
            var revision = PacketRevision();
            var modelNumber = ModelNumber();

            // Revisions 5 and 6 take sensor bytes only for one model each, 0x2402 and 0x2403;
            // other models keep the zero buffer. Revisions 7, 8 and 9 always take everything from
            // MEASUREMENTS_OFFSET to the end.
            if (revision == 0x05)
            {
                if (modelNumber == 0x2402)
                {
                    sensorValues = rawData.Skip(offset).ToArray();
                }
            }
            else if (revision == 0x06)
            {
                if (modelNumber == 0x2403)
                {
                    sensorValues = rawData.Skip(offset).ToArray();
                }
            }                               
            else if (revision == 0x08)
            {
                sensorValues = rawData.Skip(offset).ToArray();
            }            
            else if (revision == 0x09)
            {
                sensorValues = rawData.Skip(offset).ToArray();
            }            
            else if (revision == 0x07)
            {
                sensorValues = rawData.Skip(offset).ToArray();
            }
            else
            {
                // Every other revision, including 10, 11 and 12, chooses by model. Each listed
                // model outside the analog group takes the whole tail from MEASUREMENTS_OFFSET,
                // and unlisted models keep the zero buffer.
                switch (modelNumber)
                {
                    case 0x2504:
                        sensorValues = rawData.Skip(offset).ToArray();
                        break;
                    case 0x2301:
                    case 0x2302:
                    case 0x2306:
                    case 0x2307:
                        sensorValues = rawData.Skip(offset).ToArray();
                        break;
                    case 0x2303:
                        sensorValues = rawData.Skip(offset).ToArray();
                        break;
                    case 0x2304:
                    case 0x2305:
                        sensorValues = rawData.Skip(offset).ToArray();
                        break;
                    case 0x2201:
                    case 0x2203:
                    case 0x2204:
                    case 0x2416:
                        sensorValues = rawData.Skip(offset).ToArray();
                        break;
                    case 0x2202:
                        sensorValues = rawData.Skip(offset).ToArray();
                        break;
                    case 0x2500:
                        sensorValues = rawData.Skip(offset).ToArray();
                        break;
                    case 4356:
                    case 4357:
                    case 0x2800:
                    case 0x2801:
                        //Logic for MXAnalog playback For MX1104 and MX2801
                        int numberOfBytes = rawData.Length - 2 - 1 - _packetMap.MEASUREMENTS_OFFSET;
                        // numberOfBytes leaves out the last three bytes; for the analog models the
                        // final two are the CRC checked by ValidateCRC. For example, a 40-byte
                        // packet with a measurement offset of 12 yields 25 bytes starting at index
                        // 12.
                        sensorValues = rawData.Skip(_packetMap.MEASUREMENTS_OFFSET).Take(numberOfBytes).ToArray();
                        break;
                    default:
                        break;

                }
            }
            // The model number and revision are passed along so the parser does not decode them
            // again.
            return ParseSensorBytes(sensorValues,modelNumber,revision);
        }

        /// <summary>
        /// Handles two layouts. Analog models and 0x2800/0x2801 store self-describing entries (a
        /// sensor ID byte, then a value and scaling text), matched in order to the device's sensor
        /// list. Other models store packed fixed-width readings whose widths come from each
        /// channel's advert bit size. The result is sorted by Order, except when the analog loop
        /// meets an unknown sensor ID and returns early with readings in parse order.
        /// </summary>
        private List<SensorReading> ParseSensorBytes(byte[] sensorRawData, short modelNumber, byte packetRevision_)
        {
            var sensorReadings = new List<SensorReading>();
            if (IsAnalog || modelNumber == 0x2801  || modelNumber == 0x2800)
            {
                // i walks the raw bytes while deviceSensorIndex walks the device's sensor list.
                // The loop stops when either runs out, and a null list gives zero iterations and
                // an empty result.
                var i = 0;
                var deviceList = DeviceDefProperties.Instance.DeviceSensorDetails(modelNumber.ToString());
                var deviceSensorIndex = 0;
                var deviceSensorCount = deviceList?.Count() ?? 0;
                while (i < sensorRawData.Length && deviceSensorIndex < deviceSensorCount)
                {
                    var channelNum = deviceList[deviceSensorIndex].GetSensorProperties().PropSensorOrdinal.AsInteger32;
                    var order = deviceList[deviceSensorIndex].GetSensorProperties().Order;
                    var type = deviceList[deviceSensorIndex].GetSensorProperties().Type;
                    var sensorEnabled = deviceList[deviceSensorIndex].GetSensorProperties().ChannelEnabled;
                    var isVisible = deviceList[deviceSensorIndex].GetSensorProperties().DefaultVisible;
                    var defaultChannelName = deviceList[deviceSensorIndex].GetSensorProperties().ChannelName;

                    var sensorId = sensorRawData[i];
                    // An ID missing from SensorTable ends parsing at once and returns the list
                    // built so far, unsorted. This includes 0xFE and 0xFF if the table does not
                    // contain them.
                    var readingAvailable = SensorTable.Any(s => s.SID == sensorId);
                    if (!readingAvailable)
                        return sensorReadings;
                    var sensor = SensorTable.First(s => s.SID == sensorId);
                    // 0xFE and 0xFF occupy a single byte with no value. They add a zero-valued
                    // reading with empty scaling text and advance i by one.
                    if(sensorId == 0xFE || sensorId == 0xFF) // Sensor Not Connected and Sensor Not Installed
                    {
                        i++;
                        sensorReadings.Add(new SensorReading(
                            sensor,
                            0,
                            "",
                            channelNum,
                            null,
                            false,
                            true,
                            order,
                            isVisible,
                            type,
                            UtilityMethods.GetReadingValueType(sensor, 0, ModelNumber()),
                            sensorEnabled,
                            defaultChannelName));
                    }
                    else
                    {
                        var measurementIndex = i + 1;
                        // A value needs the ID byte plus four more bytes. If the data runs out,
                        // the loop ends without adding this channel.
                        if (measurementIndex + 4 > sensorRawData.Length)
                            break;
                        var scalingIndex = measurementIndex + 4;
                        double value = 0;
                        // The four value bytes are reversed before ConvertToFloat, so the packet
                        // stores them in the opposite order to the one that helper reads.
                        value = UtilityMethods.ConvertToFloat(sensorRawData.Skip(measurementIndex).Take(4).Reverse().ToArray(), 0);
                        // Up to three bytes after the value are read as UTF-8 scaling text, but
                        // only for sensors that allow custom scaling. Take returns fewer bytes if
                        // the data ends sooner.
                        var scalingOffset = sensor.AllowsCustomScaling ? sensorRawData.Skip(scalingIndex).Take(3).ToArray().ConvertBytesToString(Encoding.UTF8) : "";
                        if(modelNumber == 0x2801 || modelNumber == 0x2800)
                        {
                            // For these two models, sensor ID 43 is converted to SI units; every
                            // other ID keeps the raw float.
                            if(sensorId == 43)
                            {
                                value = sensor.DeviceSensor.ConvertToSIUnits(value);
                            }
                            
                        }
                        sensorReadings.Add(new SensorReading(
                            sensor,
                            value,
                            scalingOffset,
                            channelNum,
                            null,
                            false,
                            true,
                            order,
                            isVisible,
                            type,
                            UtilityMethods.GetReadingValueType(sensor, value, ModelNumber()),
                            sensorEnabled,
                            defaultChannelName));
                        // Each full entry is eight bytes (ID, four value bytes, three scaling
                        // bytes), whether or not scaling text was read. For example, a packet
                        // holding [ID, value, scaling, 0xFF, ID, …] puts i at 0, then 8, then 9.
                        i += 8;
                    }
                    deviceSensorIndex++;
                }

            }
            else // MX
            {
                // sensorIndex is the byte position in the packed data. It advances by each
                // channel's bit size divided by 8, so a 16-bit channel takes two bytes and a
                // 32-bit channel four.
                var sensorIndex = 0;
                var localChannelList = DeviceDefProperties.Instance.DeviceSensorDetails(modelNumber.ToString());
                foreach (var sensorDetail in localChannelList)
                {
                    try
                    {
                        // Channels with an advert bit size of 0 take no space in the packet and
                        // are skipped without moving the index.
                        if (sensorDetail.GetUpdatedSensorProperties().PropAdvertBitSize?.AsInteger8 == 0)
                        {
                            continue;
                        }

                        // Battery channels produce no reading here but still move the index by one
                        // byte.
                        if (sensorDetail.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery)
                        {
                            sensorIndex++;
                            continue;
                        }

                        var id = 0;
                        // This is the width used for the bounds check and the read: 4 bytes for a
                        // 32-bit size, otherwise 2. A channel that does not fit is skipped without
                        // moving the index, so the next channel is tried at the same position.
                        var readingByteCount = sensorDetail.GetUpdatedSensorProperties().PropAdvertBitSize.AsInteger8 == 32 ? 4 : 2;
                        if (sensorIndex < 0 || sensorIndex + readingByteCount > sensorRawData.Length)
                        {
                            _logger.Debug($"Advertisement.ParseSensorBytes: not enough sensor bytes at index {sensorIndex}");
                            continue;
                        }
                        // 32-bit readings are read as signed and 16-bit readings as unsigned, both
                        // in machine byte order. Xfer then maps the raw integer to the reading
                        // value.
                        if (sensorDetail.GetUpdatedSensorProperties().PropAdvertBitSize.AsInteger8 == 32)
                            id = BitConverter.ToInt32(sensorRawData, sensorIndex);
                        else
                            id = BitConverter.ToUInt16(sensorRawData, sensorIndex);
                        // First throws if no sensor in SensorTable has the channel's name. The
                        // catch below logs the exception and moves on to the next channel.
                        var deviceSensor = SensorTable.First(s => s.SensorName.Equals(sensorDetail.GetPropertyValue().AsString));
                        double value = deviceSensor.DeviceSensor.Xfer(id);

                        // For model 9238, sensors 0x45 and 0x42 replace the value above with the
                        // result of the two-argument Xfer overload called with false.
                        if(ModelNumber() == 9238)
                        {
                            if (deviceSensor.SID == 0x45)
                            {
                                value = (deviceSensor.DeviceSensor as TempSensor45).Xfer(id, false);
                            }
                            else if (deviceSensor.SID == 0x42)
                            {
                                value = (deviceSensor.DeviceSensor as RHSensor42_32bit).Xfer(id, false);
                            }
                        }

                        // Revision 7 packets from a device that is not logging give NaN for every
                        // reading.
                        if (PacketRevision() == 7 && !IsLogging())
                        {
                            value = Double.NaN;
                        }

                        // In every mode the index moves by the reading width before the next
                        // channel: after the reading is added on Desktop, before it in the other
                        // modes (the app runs Connect). This matters only if adding throws.
                        if (NorsaFen.Current.SDKMode != SDKMode.Desktop)
                        {
                            sensorIndex += sensorDetail.GetUpdatedSensorProperties().PropAdvertBitSize.AsInteger8 / 8;
                        }

                        // Channels that are not advertised still move the index past their bytes,
                        // so the channels after them stay aligned.
                        if (sensorDetail.GetUpdatedSensorProperties().IsAdvertised)
                        {
                            sensorReadings.Add(new SensorReading(
                                deviceSensor,
                                value,
                                string.Empty,
                                sensorDetail.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32,
                                null,
                                false,
                                true,
                                sensorDetail.GetSensorProperties().Order,
                                sensorDetail.GetSensorProperties().DefaultVisible,
                                sensorDetail.GetSensorProperties().Type,
                                UtilityMethods.GetReadingValueType(deviceSensor, value, ModelNumber()),
                                sensorDetail.GetSensorProperties().ChannelEnabled,
                                sensorDetail.GetSensorProperties().ChannelName));
                        }

                        if (NorsaFen.Current.SDKMode == SDKMode.Desktop)
                        {
                            sensorIndex += sensorDetail.GetUpdatedSensorProperties().PropAdvertBitSize.AsInteger8 / 8;
                        }

                    }
                    catch (Exception e)
                    {
                        // A failing channel is logged and skipped, and the remaining channels are
                        // still parsed.
                        _logger.Debug($"Advertisement.ParseSensorBytes: exception while parsing sensor readings {e.StackTrace}");
                    }
                }
            }
            // Sorted by each sensor's Order.
            return sensorReadings.OrderBy(s => s.Order).ToList();
        }

    }

    /// <summary>
    /// Holds the latest data seen for one device address; the dispatcher keeps these under its
    /// lock. A one-shot timer clears IsRecent one second after creation or the last Refresh. The
    /// dispatcher uses IsRecent both to decide what to send and to decide when to accept a new
    /// advertisement. Advertisement and scan-response bytes are stored separately and joined at
    /// dispatch time.
    /// </summary>
    public class AdvertisementIndex
    {
        private static readonly int ADV_EXPIRY_TIME = 1000;

        public object Ref;
        public bool IsRecent;
        private System.Threading.Timer timer;
        public byte[] advData;
        public short Rssi;
        public bool IsRecovering = false;
        public DeviceConnectionType ConnectionType;
        public string DeviceAddress = "";
        public byte[] scanData;

        public AdvertisementIndex(object device, string deviceAddress, byte[] manData, DeviceConnectionType connectionType, bool isRecovering,short rssi, bool isScanResponse = false)
        {
            Ref = device;
            // A period of 0 makes the timer fire once; Refresh restarts it. The callback runs on a
            // thread-pool thread, so IsRecent can change without the dispatcher's lock being held.
            timer = new System.Threading.Timer(MarkStale, null, ADV_EXPIRY_TIME, 0);
            IsRecent = true;
            IsRecovering = isRecovering;
            // Each payload goes into only one of the two slots, so an index built from an
            // advertisement starts with scanData null.
            if (isScanResponse)
            {
                scanData = manData;
            }
            else
            {
                advData = manData;
            }
            Rssi = rssi;
            DeviceAddress = deviceAddress;
            ConnectionType = connectionType;
        }

        /// <summary>
        /// Replaces only the slot that matches isScanResponse, so a new advertisement keeps the
        /// last scan response and a new scan response keeps the last advertisement. Either kind
        /// restarts the timer and sets IsRecent. Ref, IsRecovering and Rssi always take the latest
        /// packet's values.
        /// </summary>
        public void Refresh(object device, byte[] manData, short rssi, bool isRecovering, bool isScanResponse = false)
        {
            Ref = device;
            timer.Change(ADV_EXPIRY_TIME, 0);
            IsRecent = true;
            if (isScanResponse)
            {
                scanData = manData;
            }
            else
            {
                advData = manData;
            }
            IsRecovering = isRecovering;
            Rssi = rssi;

        }

        private void MarkStale(object state)
        {
            IsRecent = false;
        }
    }

    /// <summary>
    /// Buffers advertisements per device address and delivers them in batches about once a second.
    /// RegisterNewAdvertisement filters and stores incoming packets on the thread pool.
    /// SendAdvertisements turns every recent entry into a NativeDevice and raises
    /// AdvertisementDispatcherHandler once per tick with the whole list.
    /// </summary>
    public class AdvertisementDispatcher
    {
        /// <summary>
        /// Delay in milliseconds before each dispatch. The timer is one-shot and is rearmed at the
        /// end of each run.
        /// </summary>
        private readonly int ADV_FREQUENCY = 1000;
        private System.Threading.Timer advTimer;

        private ILogger _logger;

        //Event that will notify the DeviceManager that an advertisement is
        //received, instead of notifying each manager, which also includes a "tick"
        public event EventHandler<List<INativeDevice>> AdvertisementDispatcherHandler;

        /// <summary>
        /// _index dictionary parameters:  device address, index
        /// </summary>
        public Dictionary<string, AdvertisementIndex> _index = new Dictionary<string, AdvertisementIndex>();

        /// <summary>
        /// Device types allowed in the current SDK mode. When this is null,
        /// RegisterNewAdvertisement applies no device-type filter.
        /// </summary>
        private List<DeviceType> supportedDeviceType = NorsaFen.Current.SDKMode.GetSupportedDeviceTypes();

        /// <summary>
        /// Guards _index. Both registration and the dispatch snapshot take this lock.
        /// </summary>
        private object indexLock = new object();

        public AdvertisementDispatcher(ILogger logger)
        {
            _logger = logger;
            // Fires once after ADV_FREQUENCY, and SendAdvertisements rearms it when its task
            // finishes. As a result, runs never overlap and each interval is measured from the end
            // of the previous run.
            advTimer = new System.Threading.Timer(SendAdvertisements, null, ADV_FREQUENCY, 0);
        }



        /// <summary>
        /// Builds the batch outside the lock from a snapshot of the recent entries. Entries are not
        /// marked as sent, so an entry that is still recent at the next tick is sent again.
        /// </summary>
        private void SendAdvertisements(object state)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    List<INativeDevice> AdvList = new List<INativeDevice>();

                    List<AdvertisementIndex> recentIndexes;
                    lock (indexLock)
                    {
                        // The snapshot is copied with ToList inside the lock so registration can
                        // continue while the batch is built. Null values are filtered out.
                        recentIndexes = _index.Values.Where(s => s?.IsRecent == true).ToList();
                    }

                    foreach (var n in recentIndexes)
                    {
                        // While the platform is rebooting, devices are sent with no Advertisement,
                        // so only their reference and address are passed on.
                        if (NorsaFen.Current.IsRebooting)
                        {
                            INativeDevice nDev = new LorraVex.Platform.BLE.NativeDevice(n.Ref, null, DeviceConnectionType.BLE, n.DeviceAddress);
                            AdvList.Add(nDev);
                            continue;
                        }

                        byte[] _advData;
                        // When both exist, the scan response is appended after the advertisement
                        // bytes. Otherwise only advData is used, and it may be null for a
                        // recovering device.
                        if (n.scanData != null && n.advData != null)
                        {
                            _advData = n.advData.Concat(n.scanData).ToArray();
                        } else {
                            _advData = n.advData;
                        }
                        var advertisement = new Advertisement(_advData, n.Rssi, n.IsRecovering);

                        // Recovering devices bypass the validity check. Other devices need
                        // IsValidAdvertisement, which is false only after an analog CRC mismatch,
                        // and a non-empty serial.
                        if ((advertisement != null && advertisement.IsValidAdvertisement && advertisement.SerialNumber() != null && advertisement.SerialNumber().Length > 0) || n.IsRecovering)
                        {
                            _logger.Debug($"OnAdvertisedDevice: Peripheral is an Telnotro device, serial # = {advertisement.SerialNumber()}, model # = {advertisement.ModelNumber()}, Bluetooth Address: {n.DeviceAddress}");
                            // Model support is checked again here because registration skips that
                            // check for scan responses, null data and packets shorter than 7
                            // bytes.
                            if (!advertisement.ModelNumber().SupportedModelNumber())
                            {
                                _logger.Debug($"OnAdvertisedDevice: Telnotro device serial # = {advertisement.SerialNumber()}, model number is not supported <{n.advData.ByteArrayToHexString()}> ");
                                continue;

                            }
                            _logger.Debug("OnAdvertisedDevice: Telnotro supported device - sending it to DeviceManager via event");
                            INativeDevice nDev = new LorraVex.Platform.BLE.NativeDevice(n.Ref, advertisement, DeviceConnectionType.BLE, n.DeviceAddress);
                            AdvList.Add(nDev);
                        }
                        else
                        {
                            _logger.Debug($"OnAdvertisedDevice: Telnotro device advertising data error");
                        }
                    }

                    // The event fires only when the batch is non-empty, and it is raised on a
                    // thread-pool thread.
                    if (AdvList.Any())
                        AdvertisementDispatcherHandler?.Invoke(this, AdvList);

                }
                catch (Exception e)
                {
                    // Any exception drops the whole batch for this tick. The finally block still
                    // rearms the timer, so dispatching keeps running.
                    _logger.Error(e.Message);
                }
                finally
                {
                    advTimer.Change(ADV_FREQUENCY, 0);
                }
            });
        }

        /// <summary>
        /// Device names that count as recovery candidates when they advertise without data.
        /// </summary>
        private bool IsTelnotroDevice(string deviceName)
        {
            switch (deviceName)
            {
                case "MX1101":
                case "MX1102":
                case "MX1101A":
                case "DfuTarg":
                case "MX2001":
                case "CX402":
                case "CX403":
                case "CX405":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A device is in recovery either when it has a listed name and no data, or when its
        /// payload is 7 to 9 bytes long regardless of name. For example, an 8-byte payload counts
        /// as recovery and a 12-byte one does not.
        /// </summary>
        private bool IsRecoveryModeDevice(string deviceName, byte[] rawData)
        {
            return (IsTelnotroDevice(deviceName) && rawData == null) || (rawData != null && rawData.Length >= 7 && rawData.Length <= 9);
        }

        /// <summary>
        /// Returns the work as a task, so all filtering and index updates run on the thread pool.
        /// deviceName is used only for recovery detection.
        /// </summary>
        public System.Threading.Tasks.Task RegisterNewAdvertisement(object device, string deviceAddress, string deviceName, byte[] rawData, DeviceConnectionType connectionType, short rssi, bool isScanResponse = false)
        {

            return System.Threading.Tasks.Task.Run(() =>
            {

                var isRecovery = IsRecoveryModeDevice(deviceName, rawData);

                // Drops null data unless the device is recovering, normal advertisements under 12
                // bytes, and every non-recovery packet while the platform is rebooting. Scan
                // responses are exempt from the length check.
                if (rawData == null && !isRecovery)
                    return;
                 if (rawData != null && rawData.Length < 12 && !isRecovery && !isScanResponse)
                    return;
                 if (NorsaFen.Current.IsRebooting && !isRecovery)
                     return;

                lock (indexLock)
                {
                    // The model is read at fixed offset 5 of the advertisement, not through a
                    // packet map. The packet is dropped if the model or its device type is not
                    // supported. Scan responses skip this check.
                    if (!NorsaFen.Current.IsRebooting && rawData != null && rawData.Length >= 7 && !isScanResponse)
                    {
                        byte[] modelBytes = new byte[2];
                        Buffer.BlockCopy(rawData, 5, modelBytes, 0, 2);
                        var modelNumber = BitConverter.ToInt16(modelBytes, 0);
                        if (!modelNumber.SupportedModelNumber() || (supportedDeviceType != null && !supportedDeviceType.Contains(modelNumber.GetDeviceType())))
                        {
                            return;
                        }
                    }

                    if (_index.ContainsKey(deviceAddress))
                    {
                        var i = _index[deviceAddress];
                        // While the entry is recent, further advertisements are ignored. Scan
                        // responses always refresh the entry and also restart its expiry.
                        if (i.IsRecent && !isScanResponse)
                            return;
                        // isRecovery comes from this packet, so a scan response also overwrites
                        // the entry's IsRecovering.
                        i.Refresh(device, rawData, rssi, isRecovery, isScanResponse);
                    }
                    else
                    {
                        // A scan response for an unknown address is discarded; an entry must be
                        // created from an advertisement first.
                        if (isScanResponse)
                            return;
                        var key = deviceAddress;
                        var value = new AdvertisementIndex(device, deviceAddress, rawData, connectionType, isRecovery, rssi);
                        // Entries with an empty or null address are never stored.
                        if (!string.IsNullOrEmpty(key) && value != null)
                            _index.Add(key, value);
                    }
                }
            });
        }
    }


}
