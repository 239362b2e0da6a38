/*
 * Collects stateless helpers that a device layer uses to move between raw logger bytes and typed
 * values: big-endian integer, float and date packing, most-significant-bit-first bit extraction,
 * CRC-16 and CRC-32 checks, hex text and byte-order swaps for 16-byte identifiers. Other helpers
 * turn numeric model codes into names, device types, encryption needs and reading-validity rules.
 * Others compute logging start delays and storage-limited logging durations from device
 * properties. The class holds no instance state: its only static data is the reference timestamp
 * field, and time-zone and messaging calls go through the static NorsaFen.Current and
 * Messenger.Current instances. Most byte readers expect the caller to have checked lengths, while
 * a few return sentinel values such as -1 or 0 instead of throwing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using LorraVex.Devices;
using LorraVex.Logs;
using LorraVex.Devices.Configuration.Gateway;
using LorraVex.Common;
using System.Text;
using LorraVex.Devices.Properties;
using Force.Crc32;
using System.Collections.ObjectModel;
using LorraVex.Sensors;
using LorraVex.Devices.States;
using System.IO;

namespace LorraVex.Utilities
{
    public static class UtilityMethods
    {
        /// <summary>
        /// Reference instant held in UTC; DateForIntervalSinceIOSReferenceForInTemp builds the same
        /// instant locally rather than reading this field.
        /// </summary>
        public static DateTime PROTOBUF_TIMESTAMP_DATE = new DateTime(2000, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
        /// Utility function to convert a byte type into hex string
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(this byte[] ba)
        {
            // A capacity of two characters per byte fits the output exactly. Each byte is written
            // as two lowercase hex digits with no separator, so { 0x0A, 0xFF } becomes "0aff".
            var hex = new StringBuilder(ba.Length * 2);
            foreach (var b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Utility function to convert a given hex string into byte array
        /// </summary>
        /// <param name="Hex"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(string Hex)
        {
            // Dashes are removed first, so text in the "0A-FF" form produced by
            // BitConverter.ToString parses the same as "0AFF".
            Hex = Hex.Replace("-", "");
            int size = Hex.Length;
            byte[] output = new byte[size / 2];
            // Each pair of characters fills one byte. An odd length after dash removal makes the
            // last Substring call throw, and a pair that is not hex makes Convert.ToByte throw
            // FormatException.
            for (int i = 0; i < size; i += 2)
            {
                string splitString = Hex.Substring(i, 2);
                output[i / 2] = Convert.ToByte(splitString, 16);
            }
            return output;
        }

        /// <summary>
        /// Utility function calculateNewDelay - to calculate the delay based on the logging interval and
        /// config time
        /// </summary>
        /// <param name="loggingInterval"></param>
        /// <param name="configTime"></param>
        /// <param name="padding"></param>
        /// <returns></returns>
        public static int calculateNewDelay(int loggingInterval, DateTime configTime,
            int padding, ILogger _logger)
        {
            // Times are counted in seconds from the fixed UTC reference in
            // secondsSinceIOSReference. Start times therefore line up on multiples of
            // loggingInterval measured from that instant, not from the config time itself.
            int currentLoggingTimeSec = secondsSinceIOSReference(configTime);

            // The division is integer division and truncates before Math.Ceiling sees it, so q is
            // the floor of current over interval; the loop below moves the result forward. A
            // loggingInterval of zero throws DivideByZeroException.
            int q = (int)Math.Ceiling((decimal)(currentLoggingTimeSec / loggingInterval));

            long nextLoggingTimeSec = q * loggingInterval;

            // Steps forward whole intervals until the start lies at least padding seconds after
            // the config time. Example: current 1000, interval 300, padding 60 gives q = 3 and
            // next = 900; 900 < 1060, so next becomes 1200, which ends the loop, and the delay is
            // 200.
            while (nextLoggingTimeSec < (currentLoggingTimeSec + padding))
            {
                nextLoggingTimeSec += loggingInterval;
            }

            if (nextLoggingTimeSec % loggingInterval != 0)
            {
                _logger.Debug("calculateNewDelay: Uh oh, there's an error, flag it!");
            }

            // The delay is the gap from the config time to that boundary; startTimeDate is
            // computed only for the debug log line.
            int newDelaySec = (int)(nextLoggingTimeSec - currentLoggingTimeSec);
            DateTime startTimeDate = configTime.AddSeconds(newDelaySec);
            _logger.Debug(String.Format("calculateNewDelay: config time = {0}, logging interval = {1}, " +
                "delay value = {2}, start time = {3}", configTime, loggingInterval, newDelaySec, startTimeDate));
            return newDelaySec;
        }

        /// <summary>
        /// The token comes from the local clock's ticks. In an unchecked context the long-to-int
        /// cast keeps only the low 32 bits, so the token can be negative, and calls within the same
        /// tick return the same value.
        /// </summary>
        public static int GenerateObserverToken()
        {
            return (int)(DateTime.Now.Ticks);
        }

        internal static string ConvertBytesToString(this byte[] data, Encoding encoding)
        {
			// Decodes the whole array with the caller's encoding, so the same bytes can give
			// different text under different encodings.
			return encoding.GetString(data, 0, data.Length);
        }

        public static byte[] EncodeToBytes(string str)
        {
            // Copies the string's UTF-16 code units in host memory order, two bytes per char with
            // no terminator; on a little-endian host "A" becomes 0x41, 0x00.
            var bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Writes into a caller-supplied outBuf of at least 16 bytes. The first three fields (4, 2
        /// and 2 bytes) are byte-reversed and the last 8 bytes are copied as they are. This
        /// converts between big-endian field order and the little-endian field order that
        /// System.Guid uses for its byte array.
        /// </summary>
        public static byte[] Uuid2Guid(byte[] inBuf, byte[] outBuf)
        {
            outBuf[0] = inBuf[3];
            outBuf[1] = inBuf[2];
            outBuf[2] = inBuf[1];
            outBuf[3] = inBuf[0];
            outBuf[4] = inBuf[5];
            outBuf[5] = inBuf[4];
            outBuf[6] = inBuf[7];
            outBuf[7] = inBuf[6];
            outBuf[8] = inBuf[8];
            outBuf[9] = inBuf[9];
            outBuf[10] = inBuf[10];
            outBuf[11] = inBuf[11];
            outBuf[12] = inBuf[12];
            outBuf[13] = inBuf[13];
            outBuf[14] = inBuf[14];
            outBuf[15] = inBuf[15];
            return null;
        }

        /// <summary>
        /// Applies the same permutation as Uuid2Guid, written from the source side. The swap is its
        /// own inverse, so either method undoes the other; outBuf must already hold at least 16
        /// bytes.
        /// </summary>
        public static byte[] Guid2Uuid(byte[] inBuf, byte[] outBuf)
        {
            outBuf[3] = inBuf[0];
            outBuf[2] = inBuf[1];
            outBuf[1] = inBuf[2];
            outBuf[0] = inBuf[3];
            outBuf[5] = inBuf[4];
            outBuf[4] = inBuf[5];
            outBuf[7] = inBuf[6];
            outBuf[6] = inBuf[7];
            outBuf[8] = inBuf[8];
            outBuf[9] = inBuf[9];
            outBuf[10] = inBuf[10];
            outBuf[11] = inBuf[11];
            outBuf[12] = inBuf[12];
            outBuf[13] = inBuf[13];
            outBuf[14] = inBuf[14];
            outBuf[15] = inBuf[15];
            return null;
        }

        public static bool BuffersEqual(int size, byte[] buf1, byte[] buf2)
        {
            // Compares only the first size bytes. A size of zero returns true, and a buffer
            // shorter than size throws IndexOutOfRangeException unless a mismatch is found first.
            for (int i = 0; i < size; i++)
            {
                byte bb1 = buf1[i];
                byte bb2 = buf2[i];
                if (bb1 != bb2)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SupportedModelNumber - Check if it is the supported model number
        /// </summary>
        /// <param name="modelNumber"></param>
        /// <returns></returns>
        public static bool SupportedModelNumber(this short modelNumber)
        {
            // A code of zero counts as supported. This set is not the same as the names in
            // ModelNameFromNumber: 0x5000 is supported yet named "Unknown", and 0x2407 has a name
            // but is not in this list.
            if ((modelNumber == 0) || (modelNumber == 0x1104) || (modelNumber == 0x1105) ||
                (modelNumber == 0x2201) || (modelNumber == 0x2202) ||
                (modelNumber == 0x2203) || (modelNumber == 0x2204) ||
                (modelNumber == 0x2301) || (modelNumber == 0x2302) ||
                (modelNumber == 0x2303) || (modelNumber == 0x2304) ||
                (modelNumber == 0x2305) || (modelNumber == 0x2306) ||
                (modelNumber == 0x2307) || (modelNumber == 0x2402) ||
                (modelNumber == 0x2403) || (modelNumber == 0x2406) ||
                (modelNumber == 0x2411) || (modelNumber == 0x2413) ||
                (modelNumber == 0x2416) || (modelNumber == 0x2417) ||
                (modelNumber == 0x2500) || (modelNumber == 0x2502) ||
                (modelNumber == 0x2503) || (modelNumber == 0x2504) ||
                (modelNumber == 0x2602) || (modelNumber == 0x2603) ||
                (modelNumber == 0x2702) || (modelNumber == 0x2703) ||
                (modelNumber == 0x2800) || (modelNumber == 0x2801) ||
                (modelNumber == 0x5000) || (modelNumber == 0x5001) ||
                (modelNumber == 0x5002))
                return true;
            return false;
        }

        /// <summary>
        /// ModelNameFromNumber  - Returns Model Name
        /// </summary>
        /// <param name="modelNumber"></param>
        /// <returns></returns>
        public static string ModelNameFromNumber(short modelNumber)
        {
            // Several codes share one name (0x2406 to 0x2409), and the returned name does not
            // always echo the hex digits, e.g. 0x2402. Any code not listed, including zero,
            // returns "Unknown".
            switch (modelNumber)
            {
                case 0x2201:
                    return "MX2201";
                case 0x2202:
                    return "MX2202";
                case (0x2203):
                    return "MX2203";
                case (0x2204):
                    return "MX2204";
                case (0x2301):
                    return "MX2301";
                case (0x2302):
                    return "MX2302";
                case (0x2303):
                    return "MX2303";
                case (0x2304):
                    return "MX2304";
                case (0x2305):
                    return "MX2305";
                case (0x2402):
                    return "MX1101";
                case (0x2403):
                    return "MX1102";
                case (0x2406):
                case (0x2407):
                case (0x2408):
                case (0x2409):
                    return "MX2001";
                case (0x2500):
                    return "MX2501";
                case (0x2504):
                    return "MX100";
                case (0x1104):
                    return "MX1104";
                case (0x1105):
                    return "MX1105";
                case (0x5001):
                    return "MXGateway";
                case (0x2306):
                    return "MX2301A";
                case (0x2307):
                    return "MX2302A";
                case (0x2801):
                    return "MX801";
                case (0x2800):
                    return "MX802";
                case (0x2411):
                    return "CX402";
                case (0x2413):
                    return "CX403";
                case (0x2417):
                    return "CX405";
                case (0x2416):
                    return "CX450";
                case (0x2502):
                    return "CX502";
                case (0x2503):
                    return "CX503";
                case (0x2602):
                    return "CX602";
                case (0x2603):
                    return "CX603";
                case (0x2702):
                    return "CX702";
                case (0x2703):
                    return "CX703";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// LoggerRequiresEncryption - If Encryption is required for the logger
        /// </summary>
        /// <param name="modelNumber"></param>
        /// <returns></returns>
        public static bool LoggerRequiresEncryption(short modelNumber)
        {
            // Cases are written in decimal while the other switches use hex: 9233 is 0x2411, 9474
            // is 0x2502, and 20480 to 20482 are 0x5000 to 0x5002. Any other code returns false.
            switch (modelNumber)
            {
                case (9233):
                case (9235):
                case (9238):
                case (9239):
                case (9474):
                case (9475):
                case (9476):
                case (9730):
                case (9731):
                case (9986):
                case (9987):
                case (20480):
                case (20481):
                case (20482):
                    return true;

            }
            return false;
        }

        /// <summary>
        /// IsHighOrderBitSet - Check if the most significant bit is set for the byte
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsHighOrderBitSet(byte value)
        {
            // Tests bit 7 only, so values 0x80 to 0xFF return true.
            if ((value & 0x80) != 0)
                return true;

            return false;
        }

        /// <summary>
        /// RBFValue - Computes the RBF Value based on 2 bytes
        /// </summary>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <returns></returns>
        public static short RBFValue(byte byte1, byte byte2)
        {
            // When bit 7 of byte1 is set, the value spans two bytes. Bits 4 to 6 of byte1 (mask
            // 0x70) become bits 12 to 14, byte2 is the low byte, and bits 0 to 3 of byte1 are
            // dropped; otherwise byte1 alone is the value and byte2 is ignored. Example: 0x95,
            // 0x10 gives 0x1000 + 0x10 = 0x1010.
            if ((byte1 & 0x80) != 0)
            {
                short rbfValue = (short)(((byte1 & 0x70) << 8) + byte2);
                return rbfValue;
            }
            else
                return byte1;
        }

        /// <summary>
        /// Extract the integer value based on the offset
        /// </summary>
        /// <param name="source"></param>
        /// <param name="startingOffset"></param>
        /// <param name="byteCount"></param>
        /// <returns></returns>
        public static int ExtractInteger(byte[] source, int startIndex, int length)
        {
            int i = startIndex;
            int result = -1;
            // Reads length bytes big-endian starting at startIndex. A start past the end, or a
            // span that overruns the array, returns -1, and so does any length other than 1 to 4.
            // Example: { 0x01, 0x02, 0x03 } at start 0 with length 3 gives 0x010203 = 66051.
            if (startIndex > source.Length - 1 || startIndex + length > source.Length)
                return result;

            switch (length)
            {
                // Four bytes fill all 32 bits, so a first byte of 0x80 or more yields a negative
                // int.
                case 4:
                    result = ((source[i++] & 0xff) << 24) | ((source[i++] & 0xff) << 16) | ((source[i++] & 0xff) << 8) | 
                        ((source[i] & 0xff) << 0);
                    break;

                case 3:
                    result = ((source[i++] & 0xff) << 16) | ((source[i++] & 0xff) << 8) | ((source[i] & 0xff) << 0);
                    break;

                case 2:
                    result = ((source[i++] & 0xff) << 8) |
                            ((source[i] & 0xff) << 0);
                    break;

                case 1:
                    // A single byte is returned as it is, 0 to 255.
                    result = source[i];
                    break;
            }
            return result;
        }

        public static int ExtractIntegerLittleEndian(byte[] source, int startingOffset, int byteCount)
        {
            int result = 0;
            // i starts at the last byte of the span, so the highest-addressed byte lands in the
            // top position: { 0x03, 0x02, 0x01 } with count 3 gives 0x010203.
            int i = startingOffset + byteCount - 1;
            // An out-of-range span returns 0 here, while an unsupported byteCount returns -1 from
            // the default case.
            if (startingOffset > source.Length - 1 || startingOffset + byteCount > source.Length)
                return result;

            switch (byteCount)
            {
                case 4:
                    result = ((source[i--] & 0xff) << 24) | ((source[i--] & 0xff) << 16) | ((source[i--] & 0xff) << 8) | 
                        ((source[i] & 0xff) << 0);
                    break;

                case 3:
                    result = ((source[i--] & 0xff) << 16) | ((source[i--] & 0xff) << 8) |
                             ((source[i] & 0xff) << 0);
                    break;

                case 2:
                    result = ((source[i--] & 0xff) << 8) |
                             ((source[i] & 0xff) << 0);
                    break;

                case 1:
                    result = source[i];
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Extract the Long datatype from the data
        /// </summary>
        /// <param name="source"></param>
        /// <param name="startingOffset"></param>
        /// <returns></returns>
        public static long ExtractLong(byte[] source, int startingOffset)
        {
            int i = startingOffset;
            long result = -1;

            // Same bounds rule as ExtractInteger: a start past the end, or fewer than 8 bytes
            // after it, returns -1.
            if (startingOffset > source.Length - 1 || startingOffset + 8 > source.Length)
                return result;

            // Each byte is widened to long before shifting, so shifts of 32 and above keep the
            // upper bytes. The eight bytes are read most significant first.
            result = (((long)(source[i++] & 0xff) << 56) |
                ((long)(source[i++] & 0xff) << 48) |
                ((long)(source[i++] & 0xff) << 40) |
                ((long)(source[i++] & 0xff) << 32) |
                ((long)(source[i++] & 0xff) << 24) |
                ((long)(source[i++] & 0xff) << 16) |
                ((long)(source[i++] & 0xff) << 8) |
                ((long)(source[i] & 0xff) << 0));

            return result;
        }

        /// <summary>
        /// Convert sbyte  to bytes
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertByteToBytes(sbyte inputValue)
        {
            byte[] byteArray = new byte[1];
            // The cast keeps the two's-complement bit pattern, so -1 becomes 0xFF.
            byteArray[0] = (byte)inputValue;
            return byteArray;
        }

        /// <summary>
        /// Convert shortto bytes
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertShortToBytes(short inputValue)
        {
            byte[] byteArray = BitConverter.GetBytes(inputValue);

            // BitConverter uses host byte order. Reversing on little-endian hosts makes the result
            // big-endian on any host, e.g. 0x1234 gives { 0x12, 0x34 }; the Convert*ToBytes
            // methods below follow the same rule.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(byteArray);

            return byteArray;
        }

        /// <summary>
        /// Convert ushort to bytes
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertUShortToBytes(ushort inputValue)
        {
            // ushort.MaxValue gives { 0xFF, 0xFF }, the same bytes as the short -1.
            byte[] byteArray = BitConverter.GetBytes(inputValue);

            if (BitConverter.IsLittleEndian)
                Array.Reverse(byteArray);

            return byteArray;
        }

        /// <summary>
        /// Convert uint to bytes
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertUnsignedIntegerToBytes(uint inputValue)
        {
            // uint.MaxValue gives four 0xFF bytes, the same as ConvertIntegerToBytes(-1).
            byte[] byteArray = BitConverter.GetBytes(inputValue);

            if (BitConverter.IsLittleEndian)
                Array.Reverse(byteArray);

            return byteArray;
        }

        /// <summary>
        /// Convert int to bytes
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertIntegerToBytes(int inputValue)
        {
            // Gives the same bytes as GetBytesForValue; negative values come out in two's
            // complement, so -2 gives 0xFF, 0xFF, 0xFF, 0xFE.
            byte[] byteArray = BitConverter.GetBytes(inputValue);

            if (BitConverter.IsLittleEndian)
                Array.Reverse(byteArray);

            return byteArray;
        }

        /// <summary>
        /// Convert long to bytes
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertLongToBytes(long inputValue)
        {
            // Eight bytes, most significant first: 1 gives seven zero bytes and then 0x01.
            byte[] byteArray = BitConverter.GetBytes(inputValue);

            if (BitConverter.IsLittleEndian)
                Array.Reverse(byteArray);

            return byteArray;
        }

        /// <summary>
        /// Convert double to byre
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertDoubleToBytes(double inputValue)
        {
            // The IEEE 754 bytes come out most significant first, so 1.0 gives 0x3F, 0xF0 and six
            // zero bytes.
            byte[] byteArray = BitConverter.GetBytes(inputValue);

            if (BitConverter.IsLittleEndian) Array.Reverse(byteArray);

            return byteArray;
        }

        /// <summary>
        /// Convert float to bytes
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static byte[] ConvertFloatToBytes(float inputValue)
        {
            // 1.0f gives 0x3F, 0x80, 0x00, 0x00.
            byte[] byteArray = BitConverter.GetBytes(inputValue);

            if (BitConverter.IsLittleEndian)
                Array.Reverse(byteArray);

            return byteArray;
        }

        /// <summary>
        /// Convert bytes to uint 32
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static uint ConvertBytesToUInt32(byte[] inputValue, int index)
        {
            // The four bytes at index are copied into a new array, so the reversal does not touch
            // the caller's buffer; they are then read big-endian. Fewer than four bytes after
            // index throws IndexOutOfRangeException.
            byte[] temp = new byte[] { inputValue[index + 0], inputValue[index + 1], inputValue[index + 2], inputValue[index + 3] };
            if (BitConverter.IsLittleEndian)
                Array.Reverse(temp);

            uint value = BitConverter.ToUInt32(temp, 0);
            return value;
        }

        /// <summary>
        /// Convert bytes to double
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static double ConvertBytesToDouble(byte[] inputValue, int index)
        {
            byte[] temp = inputValue.Skip(index).Take(8).Reverse().ToArray();

            if (BitConverter.IsLittleEndian)
                Array.Reverse(temp);

            double value = BitConverter.ToDouble(temp, 0);
            return value;
        }

        /// <summary>
        /// Convert bytes to float
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static float ConvertToFloat(byte[] inputValue, int index)
        {
            // Reads the four big-endian bytes at index as an IEEE 754 single, the inverse of
            // ConvertFloatToBytes.
            byte[] temp = new byte[] { inputValue[index + 0], inputValue[index + 1], inputValue[index + 2], inputValue[index + 3] };
            if (BitConverter.IsLittleEndian)
                Array.Reverse(temp);

            float value = BitConverter.ToSingle(temp, 0);
            return value;
        }

        /// <summary>
        /// Convert bytes to ushort
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static ushort ConvertBytesToUInt16(this byte[] inputValue, int index = 0)
        {
            // Big-endian: { 0x01, 0x02 } gives 0x0102 = 258. As an extension with a default index
            // of 0, it can be called as bytes.ConvertBytesToUInt16().
            byte[] temp = new byte[] { inputValue[index + 0], inputValue[index + 1] };
            if (BitConverter.IsLittleEndian)
                Array.Reverse(temp);

            ushort value = BitConverter.ToUInt16(temp, 0);
            return value;
        }

        /// <summary>
        /// Convert bytes to short
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static short ConvertBytesToInt16(byte[] inputValue, int index)
        {
            // Signed read of two big-endian bytes: { 0xFF, 0xFE } gives -2.
            byte[] temp = new byte[] { inputValue[index + 0], inputValue[index + 1] };
            if (BitConverter.IsLittleEndian)
                Array.Reverse(temp);

            short value = BitConverter.ToInt16(temp, 0);
            return value;
        }

        /// <summary>
        /// Convert byteArray to Byte
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static byte ConvertBytesToUInt8(byte[] inputValue, int index)
        {
            return inputValue[index];
        }

        /// <summary>
        /// Get Bits of the information
        /// </summary>
        /// <param name="value"></param>
        /// <param name="startBit"></param>
        /// <param name="bitCount"></param>
        /// <returns></returns>
        public static int GetBits(long value, int startBit, int bitCount)
        {
            // startBit counts from the most significant bit of the 64-bit value, so the shift
            // moves the requested field down to bit 0. The arithmetic shift carries the sign,
            // which the mask then discards. Example: startBit 0 with bitCount 8 shifts by 56 and
            // returns the top byte.
            long shiftedValue = value >> 64 - startBit - bitCount;
            long bitMask = 0;

            // Only widths 8, 12 and 14 have a mask; any other bitCount returns 0.
            switch (bitCount)
            {
                case 8:
                    bitMask = shiftedValue & 0xFF;
                    break;

                case 12:
                    bitMask = shiftedValue & 0xFFF;
                    break;

                case 14:
                    bitMask = shiftedValue & 0x3FFF;
                    break;
            }

            return (int)bitMask;
        }

        /// <summary>
        /// Get Alarm Chirp Properties
        /// </summary>
        /// <param name="enable"></param>
        /// <returns></returns>
        public static byte[] GetAlarmChirpProperties(bool enable)
        {
            // A new array is built on each call, so callers may change it. Only byte 0 varies, set
            // to 1 or 0 from enable; the other five bytes are fixed.
            byte[] chrip = { 0x00, 0x00, 0x1E, 0x00, 0x27, 0x60 };
            chrip[0] = (byte)(enable ? 1 : 0);
            return chrip;
        }

        /// <summary>
        /// Get Alarm Status
        /// </summary>
        /// <returns></returns>
        public static byte[] GetAlarmStatus()
        {
            // Returns a fresh six-byte array on each call.
            return new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };
        }

        /// <summary>
        /// Get Properties by matching the Identifier
        /// </summary>
        /// <param name="deviceProperties"></param>
        /// <param name="propertyIdentifier"></param>
        /// <returns></returns>
        public static PropertyEntry GetProperty(Dictionary<string, PropertyEntry> deviceProperties, string propertyIdentifier)
        {
            PropertyEntry entry;

            // A missing key leaves entry at its default, so the method returns null instead of
            // throwing. A null key still throws ArgumentNullException from the dictionary.
            deviceProperties.TryGetValue(propertyIdentifier, out entry);

            return entry;
        }

        /// <summary>
        /// Get Sensor Properties Ordered
        /// </summary>
        /// <param name="sensorProperties"></param>
        /// <returns></returns>
        public static List<PropertyEntry> GetSensorPropertiesOrdered(this PropertyDictionary sensorProperties)
        {
            // Builds a list positioned by each sensor's 1-based ordinal, taking entries in the
            // order the dictionary enumerates them.
            List<PropertyEntry> sensorPropertiesOrdered = new List<PropertyEntry>(sensorProperties.Values.Count);

            foreach (var prop in sensorProperties.Values)
            {
                try
                {
                    // Converts the 1-based ordinal into a list index.
                    int channel = prop.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8 - 1;

                    // Entries whose index is past the current end are appended; others are
                    // inserted at their index, shifting later ones. Example: ordinals arriving as
                    // 2, 1, 3 append index 1, insert index 0, then insert index 2 at the end,
                    // giving 1, 2, 3. An ordinal of zero gives index -1, Insert throws, and the
                    // catch logs to the console and drops that entry.
                    if (channel > sensorPropertiesOrdered.Count)
                        sensorPropertiesOrdered.Add(prop);
                    else
                        sensorPropertiesOrdered.Insert(channel, prop);
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(string.Format("GetSensorPropertiesOrdered: Caught exception {0} " +
                        "assigning PropertyEntry to slot {1}",
                        e.Message, prop.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger8));
                }
            }

            return sensorPropertiesOrdered;
        }

        public static HEADER_STATE IsValidHeader(byte[] ResponseData, ushort dataSize)
        {
            // The first four bytes are read big-endian and matched against fixed codes, and two
            // different codes both count as a valid header. A buffer shorter than four bytes
            // throws.
            uint headerState = ConvertBytesToUInt32(ResponseData, 0);

            switch (headerState)
            {
                case (0x484F424F):
                case (0x4E495354):
                    return HEADER_STATE.VALID_HEADER;
                case (0x4C4F4144):
                    return HEADER_STATE.LOADER_HEADER;
                case (0x46575550):
                    return HEADER_STATE.FIRMWARE_HEADER;
                // An all-ones first word counts as erased only if every byte from 4 up to dataSize
                // - 1 is also 0xFF; any other byte makes it invalid. dataSize must not exceed the
                // array length, or the scan throws.
                case (0xFFFFFFFF):
                    //check for erased header
                    for (int n = 4; n < dataSize; n++)
                    {
                        if (ResponseData[n] != 0xFF)
                            return HEADER_STATE.INVALID_HEADER;
                    }
                    return HEADER_STATE.ERASED_HEADER;

                default:
                    return HEADER_STATE.INVALID_HEADER;

            }
        }

        /// <summary>
        /// Publish the Notification of T allfunctions implementing the ILorraVexMessage
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messageObject"></param>
        public static void PublishNotification<T>(T messageObject) where T : ILorraVexMessage
        {
            //Publish the notification
            Messenger.Current.Publish<T>(messageObject);
        }

        /// <summary>
        /// Create a copy of the Property dictionary
        /// </summary>
        /// <param name="inDict"></param>
        /// <returns></returns>
        public static PropertyDictionary CloneDictionary(PropertyDictionary inDict)
        {
            // A null dictionary gives null rather than an empty one.
            if (inDict == null)
                return null;

            PropertyDictionary outDict = new PropertyDictionary();

            foreach (KeyValuePair<string, PropertyEntry> entry in inDict)
            {
                // Entries are added in the input's enumeration order; each value is passed through
                // Clone, while the key strings are reused.
                outDict.Add(entry.Key, entry.Value.Clone());
            }

            return outDict;
        }

        /// <summary>
        /// Gets number of seconds since iOS reference date.
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static int secondsSinceIOSReference(this DateTime dateTime)
        {
            //Jan 1, 2001 00:00:0.00
            DateTime refTime = new DateTime(2001, 1, 1, 0, 0, 0, 0);
            // The reference is marked UTC, but DateTime subtraction ignores Kind, so a Local or
            // Unspecified argument is treated as if it were UTC.
            refTime = DateTime.SpecifyKind(refTime, DateTimeKind.Utc);
            // Whole seconds from the reference, truncated toward zero by the int cast. Instants
            // before the reference give negative values, and an int covers about 68 years either
            // side.
            int secondsSinceRef = (int)(dateTime.Subtract(refTime).TotalHours * 60 * 60);
            return secondsSinceRef;
        }

        public static DateTime dateForIntervalSinceIOSReference(uint interval)
        {
            DateTime refTime = new DateTime(2001, 1, 1, 0, 0, 0, 0);
            refTime = DateTime.SpecifyKind(refTime, DateTimeKind.Utc);
            // AddSeconds on the UTC reference returns a UTC DateTime. For non-negative counts this
            // inverts secondsSinceIOSReference; for example, 86400 gives one day after the
            // reference.
            DateTime dateTimeWithInterval = refTime.AddSeconds(interval);
            return dateTimeWithInterval;
        }

        public static DateTime DateForIntervalSinceIOSReferenceForInTemp(uint interval)
        {
            //Jan 1, 2000 00:00:0.00
            DateTime refTime = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            // Same as dateForIntervalSinceIOSReference, but counted from a reference one year
            // earlier, the instant also stored in PROTOBUF_TIMESTAMP_DATE.
            refTime = DateTime.SpecifyKind(refTime, DateTimeKind.Utc);
            DateTime dateTimeWithInterval = refTime.AddSeconds(interval);
            return dateTimeWithInterval;
        }

        public static DateTimeOffset CreateDateTimeOffset(DateTime dateAndTime)
        {
            // The offset comes from the local zone's base offset. Daylight saving is tested at
            // DateTime.Now, not at dateAndTime.
            int offsetHrs = TimeZoneInfo.Local.BaseUtcOffset.Hours;
            int offsetMins = TimeZoneInfo.Local.BaseUtcOffset.Minutes;
            bool daylightSaving = TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now);
            // When daylight saving is in effect, one hour is added to the hour part, so a base
            // offset of -5:00 becomes -4:00.
            if (daylightSaving)
            {
                if (offsetHrs < 0)
                    offsetHrs = offsetHrs + 1;
                else
                    offsetHrs = offsetHrs + 1;
            }
           
            // DateTimeOffset's constructor throws if dateAndTime has Kind Utc and the offset is
            // nonzero, or Kind Local and the offset differs from the machine's local offset.
            DateTimeOffset dateTimeOffsetValue = new DateTimeOffset(dateAndTime,
                                                                    new TimeSpan(offsetHrs, offsetMins, 0));
            return dateTimeOffsetValue;
        }

        public static byte[] ConvertDateTimeToByteArray(DateTime dateTime)
        {
            // Eight bytes: the century and the two-digit year in bytes 0 and 1, then month, day,
            // hour, minute and second as one binary byte each, and byte 7 always zero.
            // Milliseconds are dropped and Kind is not recorded.
            byte[] dateRes = new byte[8];
            dateRes[0] = (byte)(dateTime.Year / 100);
            dateRes[1] = (byte)(dateTime.Year % 100);
            dateRes[2] = (byte)dateTime.Month;
            dateRes[3] = (byte)dateTime.Day;
            dateRes[4] = (byte)dateTime.Hour;
            dateRes[5] = (byte)dateTime.Minute;
            dateRes[6] = (byte)dateTime.Second;
            dateRes[7] = 0;

            return dateRes;
        }

        /// <summary>
        /// Utility method to write the tags to the log
        /// </summary>
        /// <param name="headerBytes"></param>
        /// <returns></returns>
        public static string writeTagsToLog(byte[] headerBytes)
        {
            // Produces one hex line per tag, each preceded by a newline, for logging only.
            string tagbytes = "\n";
            // Tags begin after the four-byte header code that IsValidHeader reads.
            int headerOffset = 4;
            byte[] bytes;

            try
            {
                while (headerOffset < headerBytes.Length)
                {
                    // A 0xFF byte where a tag would start ends the list.
                    if (headerBytes[headerOffset] == 0xff)
                    {
                        break;
                    }

                    // The byte two past the tag start sizes the buffer as count + 3. A tag longer
                    // than that overruns the buffer and the exception ends the walk, while a
                    // shorter one leaves trailing zero bytes in its line.
                    byte count = headerBytes[headerOffset + 2];
                    bytes = new byte[count + 3];
                    int index = 0;
                    // The first byte is copied before the scan so the loop does not stop on it.
                    // The copy then runs up to, but not including, the next 0x88, so the following
                    // tag starts at that 0x88, which becomes its first logged byte.
                    bytes[index++] = headerBytes[headerOffset++];
                    while ((headerOffset < headerBytes.Length) && (headerBytes[headerOffset] != 0x88))
                    {
                        bytes[index++] = headerBytes[headerOffset++];
                    }
                    tagbytes = tagbytes + UtilityMethods.ByteArrayToHexString(bytes) + "\n";
                }               
               
            }
            catch (Exception)
            {
                
               
            }
            // Any exception during the walk is swallowed, so the text holds the tags read up to
            // that point.
            return tagbytes;

        }

        public static string GetMaintainOptionString(byte maintainOption)
        {
            // Codes 0, 1, 2 and 31 have texts; anything else yields a message containing the
            // number, never an exception.
            switch (maintainOption)
            {
                case 0:
                    return "Cleared when within limits";
                case 1:
                    return "Cleared by push button";
                case 2:
                    return "Cleared when re-configured";
                case 31:
                    return "Cleared by readout & stop";
                default:
                    return String.Format("Option {0} unknown", maintainOption);
            }
        }

        /// <summary>
        /// Calculates and returns logger duration as calculated by logger
        /// </summary>
        /// <param name="telnotroDevice">Telnotro device whose logging duration is to be calculated</param>
        /// <param name="interval">Logging interval value</param>
        /// <returns>Logger duration as calculated by logger (including rebooting intervals)</returns>
        public static (TimeSpan sampleDuration, TimeSpan intervalDuration) CalculateLoggingDuration(Device telnotroDevice, ushort interval, bool isWrap)
        {
            UInt32 deviceSize = (UInt32)telnotroDevice.GetProperty("DeviceSize").GetPropertyValue().AsInteger32;
            // Usable storage in bytes starts as DeviceSize less the 4096-byte config block.
            deviceSize -= 4096;     // subtract the config block
            bool normalLoggingDisabled = false;
            UInt16 statCount = 0;
            // Statistics count only when the statistics mode property is true; a missing property
            // reads as false through ?. and == true. statCount is how many of minimum, maximum,
            // average and standard deviation are on (0 to 4). Normal samples drop out of the block
            // size when the normal fixed-interval flag exists and is false.
            if (telnotroDevice.GetProperty("LoggingMode.Statistics.Enabled")?.GetPropertyValue().AsBoolean == true)
            {
                PropertyEntry entry = telnotroDevice.GetProperty("LoggingMode.FixedInterval.Normal");
                if (entry != null && !entry.GetPropertyValue().AsBoolean)
                {
                    normalLoggingDisabled = true;
                }
                if (telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Minimum")?.GetPropertyValue().AsBoolean == true)
                    statCount++;
				if (telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Maximum")?.GetPropertyValue().AsBoolean == true)
					statCount++;
				if (telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Average")?.GetPropertyValue().AsBoolean == true)
					statCount++;
				if (telnotroDevice.GetProperty("LoggingMode.FixedInterval.Statistics.Average.StandardDev")?.GetPropertyValue().AsBoolean == true)
					statCount++;
			}

			UInt16 numBitsPerBlock = 0;
			List<PropertyEntry> sensorProps = telnotroDevice.GetSensorPropertiesOrdered();
			if (sensorProps != null)
			{
				foreach (PropertyEntry sensorEntry in sensorProps)
				{
                    // Derived channels and the battery channel are skipped, so they add no bits to
                    // a block.
                    if (sensorEntry.GetUpdatedSensorProperties().IsDerived || sensorEntry.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID == SENSOR_TYPEID.TYPE_Battery)
                        continue;

					// Each enabled sensor adds its normal bit size unless normal logging is off,
					// plus its statistics bit size once per enabled statistic. Example: two
					// enabled 16-bit sensors with no statistics give 32 bits per block.
					if (sensorEntry.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean)
					{
						if (!normalLoggingDisabled)
                            numBitsPerBlock = (UInt16)(numBitsPerBlock + sensorEntry.GetUpdatedSensorProperties().PropBitsize.AsInteger8);
                        if (statCount > 0)  // If any stats are set, we need bits for all of the set stat items plus one for the status bit
                            numBitsPerBlock = (UInt16)(numBitsPerBlock + sensorEntry.GetUpdatedSensorProperties().PropStatsBitsize.AsInteger8 * statCount);
                    }

				}
			}

            if (isWrap)
            {
                // Wrap mode reserves 80 bytes in each whole 4096-byte sector, and integer division
                // ignores a partial sector. Example: 61440 bytes are 15 sectors, so 1200 bytes are
                // reserved and 60240 remain.
                deviceSize -= (deviceSize / 4096) * 80; // 80 bytes per 4k sector of overhead for wrap
            }

            // With no enabled storing sensor nothing is logged, so both durations are zero;
            // returning here also avoids dividing by zero below.
            if (numBitsPerBlock == 0)
                return (TimeSpan.Zero, TimeSpan.Zero);

            // Samples that fit are storage bits divided by bits per block, truncated. Example:
            // 60240 * 8 / 32 = 15060.
            uint numSamples = (UInt32)((deviceSize * 8) / ((UInt64)numBitsPerBlock));
            // A LoggingMode of 1 means continuous; a missing property or any other value takes the
            // one-shot branch.
            bool isContinuous = telnotroDevice.GetProperty("LoggingMode")?.GetPropertyValue()?.AsInteger8 == 1;

            if (isContinuous)
            {
                TimeSpan loggingInterval;
                // For model 0x2406 the interval comes from the first entry of the LoggingIntervals
                // list, read through dynamic; other models use the single LoggingInterval
                // property.
                if (telnotroDevice.ModelNumber == 0x2406)
                {
                    var intervals = telnotroDevice.GetProperty("LoggingIntervals").GetPropertyValue().Value as List<DynamicProperty>;
                    loggingInterval = TimeSpan.FromSeconds(((dynamic)intervals[0]).interval);
                }
                else
                {
                    loggingInterval = telnotroDevice.GetProperty("LoggingInterval").GetPropertyValue().AsTimeSpan;
                }
                var sampleingInterval = telnotroDevice.GetProperty("SampleInterval").GetPropertyValue().AsTimeSpan;
                // The first duration scales the sampling interval and the second the logging
                // interval by the same sample count. Example: 15060 samples at a 60 s logging
                // interval give 903600 s, about 10.5 days.
                return (TimeSpan.FromSeconds(sampleingInterval.TotalSeconds * numSamples), TimeSpan.FromSeconds(loggingInterval.TotalSeconds * numSamples));
            }
            else  // else it's one-shot so we need to figure out what points exist before the maximum # of samples LoggingEnd can be
            {
                // For model 0x2406 in one-shot mode, the duration comes from the interval list
                // alone; numSamples and the storage figures above are not used.
                if (telnotroDevice.ModelNumber == 0x2406)
                {
                    double calculatedTotalLoggingSeconds = 0;
                    double totalPoints = 0;
                    // A point cap shared by all list entries; an entry with Points of zero takes
                    // whatever is left of it.
                    const int FIXED_30_60 = 35592;

                    var sensorIntervalsDynamicProps = telnotroDevice.GetProperty("LoggingIntervals").GetPropertyValue().Value as List<DynamicProperty>;

                    foreach (dynamic intervalObject in sensorIntervalsDynamicProps)
                    {
                        double intervalAsSeconds = (double)intervalObject.Interval;
                        // Example: entries (60 s, 1000 points) then (300 s, 0 points). The second
                        // takes 35592 - 1000 = 34592 points, so the total is 60 * 1000 + 300 *
                        // 34592 = 10437600 seconds.
                        double intervalPoints = (double)intervalObject.Points == 0 ? FIXED_30_60 - totalPoints : intervalObject.Points;
                        calculatedTotalLoggingSeconds = calculatedTotalLoggingSeconds + intervalAsSeconds * intervalPoints;
                        totalPoints += intervalPoints;
                    }
                    // In one-shot mode both tuple members carry the same value.
                    return (TimeSpan.FromSeconds(calculatedTotalLoggingSeconds), TimeSpan.FromSeconds(calculatedTotalLoggingSeconds));
                }
                else
                {
                    TimeSpan loggingInterval = telnotroDevice.GetProperty("LoggingInterval").GetPropertyValue().AsTimeSpan;
                    // Other one-shot models use the samples that fit times the logging interval.
                    var calculatedTotalLoggingSeconds = numSamples * (double)loggingInterval.TotalSeconds;
                    return (TimeSpan.FromSeconds(calculatedTotalLoggingSeconds), TimeSpan.FromSeconds(calculatedTotalLoggingSeconds));
                }
            }
        }

        /// <summary>
        /// Fetches current working directory of environment
        /// </summary>
        /// <returns>Current parent working directory</returns>
        public static string GetCurrentWorkingDirectory()
        {
            // Starts from the process's current directory, not the executable's folder, and
            // returns the directory three levels above it. Near the root a missing parent is null,
            // and the next .Parent throws NullReferenceException.
            string executableLocation = Directory.GetCurrentDirectory();
            string cwd = Directory.GetParent(executableLocation).Parent.Parent.FullName;
            return cwd;
        }
        /// <summary>
        /// Generates HOBOlink passkey as per new formula for MX loggers. Does not apply to UX120s, UXBTs, UX100-14s and UX100-23s.
        /// </summary>
        /// <param name="serialNumber">Logger serial number</param>
        /// <param name="passkey">Account passkey</param>
        /// <returns>Generated passkey</returns>
        public static string GenerateHOBOlinkPassKey(string serialNumber, int passkey)
        {
            // The serial text must parse as an int, or int.Parse throws FormatException or
            // OverflowException. Bits 16 to 31 of its big-endian bytes, counted from the top, are
            // the low 16 bits of the number.
            byte[] serialInBytes = ConvertIntegerToBytes(int.Parse(serialNumber));
            UInt32 serialInBits = GetInt16Bits(serialInBytes, 16, 16); 
            byte[] passkeyInBytes = ConvertIntegerToBytes(passkey);
            UInt32 passkeyInBits = GetInt16Bits(passkeyInBytes, 16, 16);

            // With s and p as the two 16-bit values, the result is s*s + 2s + p when s >= p, and s
            // + p*p otherwise. Example: s 5, p 3 gives 25 + 10 + 3 = 38, and s 3, p 5 gives 3 + 25
            // = 28. Products are taken in UInt64, and 16-bit inputs keep the result far inside
            // Int64.
            Int64 convertToInt = (Int64)(serialInBits >= passkeyInBits ?
                                ((UInt64)serialInBits * serialInBits) + serialInBits + serialInBits + passkeyInBits :
                                serialInBits + ((UInt64)passkeyInBits * passkeyInBits));

            return String.Format("{0}", convertToInt);
        }

        /// <summary>
        /// Generates InTemp passkey as per new formula to be used in the InTemp cloud
        /// </summary>
        /// <param name="serialNumber">Logger serial number</param>
        /// <param name="accountPassKey">Account passkey</param>
        /// <returns>Generated passkey</returns>
        public static string GenerateInTempPassKey(string serialNumber, int accountPassKey)
        {
            // Performs the same steps and formula as the method above, so both give the same text
            // for the same inputs.
            byte[] serialInBytes = ConvertIntegerToBytes(int.Parse(serialNumber));
            UInt32 serialInBits = GetInt16Bits(serialInBytes, 16, 16);
            byte[] passkeyInBytes = ConvertIntegerToBytes(accountPassKey);
            UInt32 passkeyInBits = GetInt16Bits(passkeyInBytes, 16, 16);

            Int64 passKey = (Int64)(serialInBits >= passkeyInBits ?
                                ((UInt64)serialInBits * serialInBits) + serialInBits + serialInBits + passkeyInBits :
                                serialInBits + ((UInt64)passkeyInBits * passkeyInBits));

            return String.Format("{0}", passKey);
        }

        public static UInt32 GetInt16Bits(Byte[] data, int start, int length)
        {
            // Widths above 16 or below 1 return 0, as does any bit past the end of the array.
            if (length > 16) return 0;
            if (length <= 0) return 0;
            int result = 0;
            int bit;
            for (int i = 0; i < length; i++)
            {
                // Bits are numbered from the most significant bit of data[0]. The loop walks the
                // field backwards from its last bit, so that bit lands in result bit 0 and the
                // field reads as a big-endian number. Example: data { 0x12, 0x34 }, start 4,
                // length 8 gives 0x23.
                int index = (start + (length - 1) - i) / 8;
                if (index >= data.Length)
                    return 0;

                bit = Get1Bit(data[index], (Byte)(7 - ((start + (length - 1) - i) % 8)));
                result |= (bit << i);
            }
            return Convert.ToUInt32(result);
        }

        public static Byte Get1Bit(Byte byteData, Byte bitNumber)
        {
            // Shifts the selected bit down to position 0, so the result is 0 or 1; bitNumber 7 is
            // the most significant bit, e.g. 0xA0 with bitNumber 7 gives 1.
            return ((Byte)((byteData & (1 << bitNumber)) >> bitNumber));
        }

        /// <summary>
        /// Encrypts data based on privateKey
        /// </summary>
        /// <param name="data">Raw data</param>
        /// <param name="privateKey">PrivateKey of the logger</param>
        /// <returns>Encrypted data</returns>
        public static byte[] EncryptData(byte[] data, uint privateKey)
        {
            byte[] resultBytes = new byte[data.Length];

            for (int i = 0; i < data.Length; i++)
            {
                // Each byte is XORed with privateKey and masked to 8 bits, so only the key's low
                // byte affects the output. Running the method again with the same key restores the
                // input.
                resultBytes[i] = (byte)((data[i] ^ privateKey) & 0xFF);

            }
            return resultBytes;
        }
        /// <summary>
        /// Combines given input set of arrays into one combined array
        /// </summary>
        /// <param name="arrays">Input arrays set</param>
        /// <returns>Combined byte array</returns>
        public static byte[] CombineToByteArray(List<byte[]> arrays)
        {
            // The output length is the sum of the input lengths, and arrays are copied back to
            // back in list order. An empty list gives an empty array, and a null element throws.
            byte[] resultBytes = new byte[arrays.Sum(a => a.Length)];
            int offset = 0;
            foreach (byte[] array in arrays)
            {
                Buffer.BlockCopy(array, 0, resultBytes, offset, array.Length);
                offset += array.Length;
            }
            return resultBytes;
        }

        /// <summary>
        /// Returns gateway response code for given 2byte array
        /// </summary>
        /// <param name="data">Input byte array</param>
        /// <returns>Gateway response code</returns>
		internal static GATEWAY_RESPONSE_CODE GetGatewayResponseCode(byte[] data)
		{
			// The first two bytes, read big-endian, are cast straight to the enum; a value with no
			// matching member still becomes an enum value rather than an error.
			return (GATEWAY_RESPONSE_CODE)ConvertBytesToUInt16(data.ToArray(), 0);
		}

        /// <summary>
        /// Composes given data into required crc16 based response
        /// </summary>
        /// <param name="data">Raw data</param>
        /// <param name="crc">CRC</param>
        /// <returns>CRC16 computed data</returns>
        public static UInt16 ComputeCRC16(byte[] data, byte[] crc = null)
        {
            // The start value is 0xFFFF, or the first byte of crc when a seed array is given.
            UInt16 crcResult = (UInt16)(crc == null ? 0xffff : crc[0]);
            for (int n = 0; n < data.Length; n++)
            {
                // Byte-wise CRC-16 with polynomial 0x1021 and no lookup table: swap the register's
                // bytes, mix in the data byte, then fold in the polynomial with the three
                // shift-and-XOR steps. Empty data returns the start value unchanged.
                crcResult = (UInt16)(crcResult >> 8 | crcResult << 8);
                crcResult ^= data[n];
                crcResult ^= (UInt16)((crcResult & 0xff) >> 4);
                crcResult ^= (UInt16)((crcResult << 8) << 4);
                crcResult ^= (UInt16)(((crcResult & 0xff) << 4) << 1);
            }
            return crcResult;
        }

        /// <summary>
        /// Verifies the CRC of the received data
        /// </summary>
        /// <param name="data">Received data</param>
        /// <param name="offset">Offset</param>
        /// <param name="crc32">CRC</param>
        /// <returns>True if the crc matches else false</returns>
        public static bool VerifyCRC(byte[] data, int offset, int crc32)
        {
            // offset is the count of leading bytes covered by the CRC. A count past the end
            // returns false, and a negative one leaves no bytes to hash.
            if (offset > data.Length)
                return false;
            var dataBytes = data.Take(offset).ToArray();
            var crc = Crc32Algorithm.Compute(dataBytes);
            // The CRC-32 from Force.Crc32 is compared with the signed argument reinterpreted bit
            // for bit as uint, so a stored 0xFFFFFFFF that arrives here as -1 still matches.
            return crc == unchecked((uint)crc32);
        }

        /// <summary>
        /// Retrieves sensor measurement type and product type for a sensor id
        /// </summary>
        /// <param name="sid">Sensor id</param>
        public static Tuple<string, string> GetSensorMeasurementTypeAndProductTypeBySID(int sid)
        {
            // The first table row with the matching SID wins; with none, both strings are empty
            // rather than null.
            var sensorInfo = SensorDefProperties.SensorTable.FirstOrDefault(s => s.SID == sid);
            return sensorInfo != null
                ? new Tuple<string, string>(sensorInfo.MeasurementType, sensorInfo.ProductCode)
                : new Tuple<string, string>(string.Empty, string.Empty);
        }

        /// <summary>
        /// Converts given formatted date time string to HOBOlink date format
        /// </summary>
        /// <param name="value">hyphenated date time in yyyy-M-d HH:mm:ss</param>
        /// <returns>formatted date time</returns>
        public static string FormatToHOBOLinkDate(string value)
        {
            // Null or empty input passes through unchanged.
            if(string.IsNullOrEmpty(value))
                return value;
            // DateTime.Parse reads the text with the current culture and throws FormatException on
            // text it cannot read. In the output, single-digit months and days get no leading
            // zero, and hours use a 24-hour clock.
            return DateTime.Parse(value).ToString("yyyy-M-d HH:mm:ss");
        }

        /// <summary>
        /// Returns true if model number corresponds to gateway else false.
        /// </summary>
        /// <param name="modelNumber"></param>
        /// <returns></returns>
        public static bool IsGateway(string modelNumber)
        {
            // Compares decimal text, so callers pass short.ToString(). 20481 is 0x5001, and any
            // other text, including the hex form, returns false.
            switch (modelNumber)
            {
                case "20481":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Finds factors of give number
        /// </summary>
        /// <param name="num">Number to find factors to</param>
        /// <returns>Collection of factors</returns>
        public static Collection<long> Factors(long num)
        {
            var factors = new Collection<long>();

            // Lists divisors from 1 up to num - 1, leaving out num itself, by trial division in
            // num steps. 12 gives 1, 2, 3, 4, 6, and a num of 1 or less gives an empty collection.
            for (long i = 1; i < num; i++)
            {
                if (num % i == 0)
                {
                    factors.Add(i);
                }
            }

            return factors;
        }

        public static string FormatSamplingInterval(long interval, bool displayHoursAndMinutes = false, bool formatZeroIntervalAlso = false)
        {
            var stringVal = "";
            var inputSeconds = interval;
            // Breaks the seconds into hours, minutes and seconds, skipping zero parts and joining
            // with ", ". Example: 3725 gives "1h, 2m, 5s" and 3600 gives "1h".
            if (interval / 3600 > 0)
            {
                stringVal = interval / 3600 + "h";
                interval = interval % 3600;
            }

            if (interval / 60 > 0)
            {
                if (stringVal.Length > 0)
                {
                    stringVal += ", ";
                }
                else if (displayHoursAndMinutes)
                {
                    // Reached only when there are minutes but no hours: the display flag prefixes
                    // "0h," with no space, so 125 gives "0h,2m, 5s". With no minutes the flag has
                    // no effect.
                    stringVal = "0h,";
                }

                stringVal += interval / 60 + "m";
                interval = interval % 60;
            }

            if (interval > 0)
            {
                if (stringVal.Length > 0)
                {
                    stringVal += ", ";
                }
                stringVal += interval + "s";
            }

            // Zero seconds would otherwise yield an empty string; this flag replaces it with
            // "0h,0m".
            if (formatZeroIntervalAlso && inputSeconds == 0)
            {
                stringVal = "0h,0m";
            }

            return stringVal;
        }

        /// <summary>
        /// Returns true if sid is valid else false
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public static bool IsValidSensor(byte sid)
        {
            // Rejects 0 and 0xFD to 0xFF. GetReadingValueType treats 0xFF as an error and 0xFE as
            // an open reading.
            switch (sid)
            {
                case 0xFE:
                case 0xFD:
                case 0xFF:
                case 0:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Dividing the RSSI value into four percentages based on thresholds for color coding implementation
        /// </summary>
        /// <param name="_rssi">The rssi value of the device</param>
        /// <returns>The rssi percentage which will help us in deciding the threshold for its colour coding</returns>
        public static short RSSIToPercentage(this short _rssi)
        {
            short rssiPercentage;

            // Each band includes its lower bound and excludes its upper one: -110 maps to 20, -100
            // to 40, -70 to 60, -60 to 80, and -55 and above to 100. Example: -65 gives 60.
            if (_rssi<(-110)) //null LIMIT IS LESS THAN -110
                rssiPercentage = 0;           
            else if (-110 <= _rssi && _rssi < (-100)) //Erlier Threshold 1 LIMIT IS EQUAL TO OR GREATER THAN -110 and LESS THAN -100
                rssiPercentage = 20;          
            else if (-100 <= _rssi && _rssi < (-70)) //Erlier Threshold 2 LIMIT IS EQUAL TO OR GREATER THAN -100 and LESS THAN -70
                rssiPercentage = 40;          
            else if (-70 <= _rssi && _rssi < (-60)) //Erlier Threshold 3 LIMIT IS EQUAL TO OR GREATER THAN -70 and LESS THAN -60
                rssiPercentage = 60;           
            else if (-60 <= _rssi && _rssi < (-55)) //Erlier Threshold 4 LIMIT IS EQUAL TO OR GREATER THAN -60 and LESS THAN -55
                rssiPercentage = 80;           
            else //LIMIT IS EQUAL TO OR GREATER THAN -55
                rssiPercentage = 100;
            
            return rssiPercentage;
        }


        /// <summary>
        /// To check if the logger is an UberLogger or not.
        /// </summary>
        /// <param name="PID"></param>
        /// <returns></returns>
        public static bool IsUberLogger(int PID)
        {
            //For MX1104
            if (PID == 0x1104)
                return true;
            //For MX1105
            if (PID == 0x1105)
                return true;
            //For MX2201 to MX2204
            if (PID >= 0x2201 && PID <= 0x2204)
                return true;
            //For MX2301 to MX2305, MX2301A and MX2302A
            if (PID >= 0x2301 && PID <= 0x2307)
                return true;
            //For MX2501
            if (PID == 0x2500)
                return true;
            //For MX100
            if (PID == 0x2504)
                return true;
            //For MX802
            if (PID == 0x2800)
                return true;
            //For MX801
            if (PID == 0x2801)
                return true;
            // Codes 0x2306 and 0x2307 are covered by the 0x2301 to 0x2307 range above; anything
            // not matched falls through to false.
            return false;
        }

        /// <summary>
        /// Gets the latitude and longitude in degrees, minutes, seconds and direction format.
        /// </summary>
        /// <param name="latitude">Latitude value</param>
        /// <param name="longitude">Longitude value</param>
        /// <returns>Dms and direction formatted string</returns>
        public static string ConvertLocationInformationToDegreesMinutesSecondsAndDirection(double latitude, double longitude)
        {
            // Rounds to whole arc seconds before splitting, so 59.6 seconds carry into the next
            // minute instead of showing 60.
            int secondsLatitude = (int)Math.Round(latitude * 3600);
            // Integer division and remainder keep the input's sign. The remainder is made positive
            // for minutes and seconds, and the sign of the degrees is dropped at format time in
            // favour of the letter. Example: -42.5 gives -153000 seconds, -42 degrees and 1800
            // left over, which prints 42° 30' 0" S.
            int degreesLatitude = secondsLatitude / 3600;
            secondsLatitude = Math.Abs(secondsLatitude % 3600);
            int minutesLatitude = secondsLatitude / 60;
            secondsLatitude %= 60;
            // The hemisphere letter is taken from the rounded value, so a value that rounds to
            // zero prints as N.
            string northSouth = Math.Round(latitude * 3600) >= 0 ? "N" : "S";

            // Longitude follows the same steps with E and W; -71.25 gives 71° 15' 0" W.
            int secondsLongitude = (int)Math.Round(longitude * 3600);
            int degreesLongitude = secondsLongitude / 3600;
            secondsLongitude = Math.Abs(secondsLongitude % 3600);
            int minutesLongitude = secondsLongitude / 60;
            secondsLongitude %= 60;
            string eastWest = Math.Round(longitude * 3600) >= 0 ? "E" : "W";

            return string.Format("{0}° {1}' {2}\" {3}, {4}° {5}' {6}\" {7}",
                                    Math.Abs(degreesLatitude), minutesLatitude, secondsLatitude, northSouth, Math.Abs(degreesLongitude), minutesLongitude, secondsLongitude, eastWest);

        }

        public static double ConvertToUsPrecision(double celsius)
        {
            // Celsius to Fahrenheit: 100 gives 212, and -40 gives -40.
            return (celsius*9/5) + 32;
        }

        public static double ConvertToSiPrecision(double fahrenheit)
        {
            double value = (fahrenheit - 32);
            // The inverse formula: 212 gives 100.
            return  value *5/ 9;
        }

        /// <summary>
        /// Gets value of string to format a double based on precision
        /// </summary>
        /// <param name="precision">precision value given from UI</param>
        /// <returns>format string representing number of decimals based on precision</returns>
        public static string GetPrecisionStringFormat(int precision)
        {
            // Precision 2 gives "#0.00", and 0 or any negative value gives "#0", so at least one
            // integer digit always shows.
            var format = "#0";
            if (precision > 0)
            {
                format += ".";
            }

            for (int i = 0; i < precision; i++)
            {
                format = format + "0";
            }
            return format;
        }

        /// <summary>
        /// Gets the standard deviation of a set of values.
        /// </summary>
        /// <param name="values">Values to get standard deviation of.</param>
        /// <returns>Standard deviation of the given values.</returns>
        public static double CalculateStandardDeviation(IEnumerable<double> values)
        {
            double standardDeviation = 0;

            // An empty sequence returns 0. Otherwise this is the sample deviation, dividing by the
            // count minus one. values is enumerated several times, so a lazy query runs again on
            // each pass.
            if (values.Any())
            {
                double avg = values.Average();
                double sum = values.Sum(d => Math.Pow(d - avg, 2));
                standardDeviation = Math.Sqrt((sum) / (values.Count() - 1));
            }

            return standardDeviation;
        }

        /// <summary>
        /// Converts UTC timestamp to a given timezone timestamp.
        /// </summary>
        /// <param name="dateTime">The original datetime value in UTC.</param>
        /// <param name="timeZoneId">Time zone id (such as America/New_York) to convert UTC timestamp into.</param>
        /// <returns>Expected timestamp in the given timezone.</returns>
        public static DateTime ConvertFromUTCDateToPreferredTimeZone(DateTime dateTime, string timeZoneId)
        {
            // In case we are getting a Local or UTC kind, enforce Unspecified.
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
            // The zone comes from the ITimeZoneService registered with NorsaFen, looked up by the
            // given id; ConvertTime then treats the Unspecified value as UTC.
            TimeZoneInfo preferredTimeZoneInfo = NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(timeZoneId);
            return TimeZoneInfo.ConvertTime(dateTime, TimeZoneInfo.Utc, preferredTimeZoneInfo);
        }

        /// <summary>
        /// Model numbers that the data file reader treats apart.
        /// </summary>
        public enum HoboPIDs : ushort
        {
            CO2_LOGGER = 0x2403,
            CXO_PEN_GTH = 0x2901,
            CXO_PEN_GTH_SS = 0x2902
        }

        public static DeviceType GetDeviceType(this short modelNumber)
        {
            // A gateway takes the gateway path (network setup at once), simulated or not.
            if (IsGateway(modelNumber.ToString()))
                return DeviceType.CLIPX;
            // With the mock implementation flag set, every non-gateway code maps to one type
            // chosen by the SDK mode, without looking at the model number.
            if (NorsaFen.UseMockBleImplementation)
            {
                return NorsaFen.Current.SDKMode == SDKMode.NoLegacySDKSupport ? DeviceType.Cable : DeviceType.Logger;
            }
            else {
                // Each nonzero code accepted by SupportedModelNumber lands in Logger or Cable;
                // zero and codes it does not list give Unknown.
                switch (modelNumber)
                {
                    case 0x1104:
                    case 0x1105:
                    case 0x2201:
                    case 0x2202:
                    case 0x2203:
                    case 0x2204:
                    case 0x2301:
                    case 0x2302:
                    case 0x2303:
                    case 0x2304:
                    case 0x2305:
                    case 0x2306:
                    case 0x2307:
                    case 0x2402:
                    case 0x2403:
                    case 0x2406:
                    case 0x2500:
                    case 0x2504:
                    case 0x2800:
                    case 0x2801:
                    case 0x5001:
                        return DeviceType.Logger;
                    case 0x2411:
                    case 0x2413:
                    case 0x2416:
                    case 0x2417:
                    case 0x2502:
                    case 0x2503:
                    case 0x2602:
                    case 0x2603:
                    case 0x2702:
                    case 0x2703:
                    case 0x5000:
                    case 0x5002:
                        return DeviceType.Cable;
                    default:
                        return DeviceType.Unknown;
                }
            }
        }

        internal static List<DeviceType> GetSupportedDeviceTypes(this SDKMode sdkMode)
        {
            // Maps an SDK mode to the device types it admits; a mode not listed returns null
            // rather than an empty list, so callers must check for null.
            switch (sdkMode)
            {
                case SDKMode.SDK1xCompatibility:
                    return new List<DeviceType>() { DeviceType.Logger };
                case SDKMode.NoLegacySDKSupport:
                    return new List<DeviceType>() { DeviceType.Cable };
                case SDKMode.NoFilters:
                    return new List<DeviceType>() { DeviceType.Logger, DeviceType.Cable };
                default:
                    return null;
            }
        }

		public static bool IsMX2001(short modelNumber)
		{
			// Matches the four codes 0x2406 to 0x2409, the same group that ModelNameFromNumber
			// gives one shared name.
			switch (modelNumber)
			{
                case 0x2406:
                case 0x2407:
                case 0x2408:
                case 0x2409:
                    return true;
				default:
					return false;
			}
		}
        public static ReadingValueType GetReadingValueType(SensorDefProperties.SensorInfo sensorInfo, double reading, short modelNumber)
        {
            // Models 0x2800, 0x2801 and the 0x2406 to 0x2409 group are only checked for NaN; any
            // other number, however large, is Valid.
            if (modelNumber == 0x2801 || modelNumber == 0x2800 || IsMX2001(modelNumber))
            {
                if (double.IsNaN(reading))
                    return ReadingValueType.NaN;

                return ReadingValueType.Valid;
            }
            else
            {
                if (modelNumber == 0x1104 || modelNumber == 0x1105)
                {
                    // For 0x1104 and 0x1105 the sensor id is checked first: 0xFF is an error and
                    // 0xFE an open reading, both ahead of the NaN test.
                    if (sensorInfo.SID == 0xFF) return ReadingValueType.Error;
                    if (sensorInfo.SID == 0xFE) return ReadingValueType.Open;
                    if (double.IsNaN(reading)) return ReadingValueType.NaN;
					// Sensors with custom scaling or more than one range skip the range test. A
					// single range must contain the reading inclusively, and no range data at all
					// counts as Valid.
					if (sensorInfo.AllowsCustomScaling || sensorInfo.SensorRanges?.Count() > 1)
						return ReadingValueType.Valid;
					if (sensorInfo.SensorRanges != null && sensorInfo.SensorRanges.Length > 0 && reading <= sensorInfo.SensorRanges[0].RealHigh && reading >= sensorInfo.SensorRanges[0].RealLow) return ReadingValueType.Valid;
					if (sensorInfo.SensorRanges != null && sensorInfo.SensorRanges.Length == 0) return ReadingValueType.Valid;
					if (sensorInfo.SensorRanges == null) return ReadingValueType.Valid;
					return ReadingValueType.Invalid;
				}
                else
                {
                    double sensorMax = 0;
                    double sensorMin = 0;
                    // 0x2602/0x2603 and 0x2702/0x2703 use fixed limits instead of the sensor's
                    // first range. The limits apply only when SensorRanges is non-empty; with null
                    // or empty ranges the reading is Valid. Example: 0x2602 with a range listed
                    // and a reading of -100 is below -95, so Invalid.
                    if (modelNumber == 0x2602 || modelNumber == 0x2603)
                    {
                        sensorMax = 50;
                        sensorMin = -95;
                    }
                    else if (modelNumber == 0x2702 || modelNumber == 0x2703)
                    {
                        sensorMax = 50;
                        sensorMin = -200;
                    }
                    else if (sensorInfo.SensorRanges != null && sensorInfo.SensorRanges.Length > 0)
                    {
                        sensorMax = sensorInfo.SensorRanges[0].RealHigh;
                        sensorMin = sensorInfo.SensorRanges[0].RealLow;
                    }
                    if (double.IsNaN(reading)) return ReadingValueType.NaN;
                    if (sensorInfo.SensorRanges != null && sensorInfo.SensorRanges.Length > 0 && reading <= sensorMax && reading >= sensorMin) return ReadingValueType.Valid;
                    if (sensorInfo.SensorRanges != null && sensorInfo.SensorRanges.Length == 0) return ReadingValueType.Valid;
                    if (sensorInfo.SensorRanges == null) return ReadingValueType.Valid;
                    return ReadingValueType.Invalid;
                }
            }
        }

		public static int GetXBits(byte[] resultData, long bitLocation, int inBits)
		{
            // Widths over 64 return -1 and widths of zero or less return 0. There is no bounds
            // check, so a field past the end of resultData throws IndexOutOfRangeException.
            if (inBits > 64)
                return -1;
            if (inBits <= 0)
                return 0;

			int result = 0;
			int bit;
			for (int i = 0; i < inBits; i++)
			{
				// Uses the same most-significant-first numbering as GetInt16Bits, with a long bit
				// position: { 0xAB, 0xCD } at bit 4 for 8 bits gives 0xBC.
				long index = (bitLocation + (inBits - 1) - i) / 8;
				bit = Get1Bit(resultData[index], (Byte)(7 - ((bitLocation + (inBits - 1) - i) % 8)));
				result |= (bit << i);
			}
			return result;
		}

		/// <summary>
		/// Converts given dateTime from given source time zone to required one
		/// </summary>
		/// <param name="dateTime">datetime to convert</param>
		/// <param name="sourceTimeZoneId">source time zone</param>
		/// <param name="targetTimeZoneId">target time zone</param>
		/// <returns></returns>
		public static DateTime ConvertFromSourceToTarget(DateTime dateTime, string sourceTimeZoneId, string targetTimeZoneId)
		{
			// Kind is cleared so that ConvertTime accepts the value with an explicit source zone,
			// whatever Kind it arrived with.
			dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
			TimeZoneInfo preferredTimeZoneInfo = NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(targetTimeZoneId);
			TimeZoneInfo deviceTimeZoneInfo = NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(sourceTimeZoneId);
			// Both zones come from the same service. A time that does not exist in the source
			// zone, such as one skipped by a daylight-saving change, makes ConvertTime throw
			// ArgumentException.
			return TimeZoneInfo.ConvertTime(dateTime, deviceTimeZoneInfo, preferredTimeZoneInfo);
		}

		public static byte[] GetBytesForValue(int num)
		{
			// Shifts the bytes out most significant first without BitConverter, so the order is
			// big-endian on any host: 0x01020304 gives 01 02 03 04, the same as
			// ConvertIntegerToBytes.
			return new byte[]{
				(byte)((num >> 24) & 0xFF),
				(byte)((num >> 16) & 0xFF),
				(byte)((num >> 8) & 0xFF),
				(byte)((num >> 0) & 0xFF)
			};
		}

		/// <summary>
		/// Checks if low battery alarm feature is supported by CX series logger. Versions compared are Pic and Radio.
		/// </summary>
		/// <param name="telnotroDevice">Telnotro device to check low battery alarm support</param>
		/// <returns>True if supported</returns>
		public static bool IsLowBatteryAlarmSupported(Device telnotroDevice)
        {
            // 0x2411, 0x2413 and 0x2417 need PICFirmwareVersion of at least 77 and
            // RadioFirmwareVersion of at least 92. 0x2416 needs PICFirmwareVersion of at least 18
            // only, and every other model returns false.
            switch (telnotroDevice.ModelNumber)
            {
                case 0x2411:
                case 0x2413:
				case 0x2417:
                    return telnotroDevice.PICFirmwareVersion >= 77 && telnotroDevice.RadioFirmwareVersion >= 92;
                case 0x2416:
                    return telnotroDevice.PICFirmwareVersion >= 18;
                default:
                    return false;
            }
        }
		/// <summary>
		/// Checks if alarms array has any alarm raised
		/// </summary>
		/// <param name="alarms">Alarms bytes</param>
		/// <returns>True if any alarm was raised</returns>
		public static bool IsAlarmed(byte[] alarms)
		{
			bool result = false;
			// A null array means no alarms.
			if (alarms == null)
				return result;

			for (int i = 0; i < alarms.Length; i++)
			{
				// Only a byte equal to 1 counts as raised; other nonzero values such as 2 do not.
				if (alarms[i] == 1)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns alarm sensor properties for  given cx/tidbit series logger
		/// </summary>
		/// <param name="device">The device to get properties from</param>
		/// <param name="type">type of alarm ambient/external</param>
		/// <returns></returns>
		public static PropertyEntry GetAlarmSensorPropertiesForCX(Device device, string type)
        {
            List<PropertyEntry> deviceSensorDetails = DeviceDefProperties.Instance.DeviceSensorDetails(device.ModelNumber.ToString());
            // Keeps enabled channels that are not battery channels; the next filter keeps those
            // whose selected sensor's measurement type matches type, ignoring case.
            deviceSensorDetails = deviceSensorDetails.Where(x => x.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID != SENSOR_TYPEID.TYPE_Battery && x.GetUpdatedSensorProperties().ChannelEnabled == true).ToList();
			deviceSensorDetails = deviceSensorDetails.Where(s => {
				PropertyValue value = s.GetUpdatedSensorProperties().PropSelected;
				// The selected value is narrowed to a byte and used as the sensor id.
				byte sid = (byte)value.AsInteger8;
				SensorDefProperties.SensorInfo sensorInfo = NorsaFen.Current.GetSensorInfoBySID(sid);
				if (sensorInfo.MeasurementType.ToLower() == type.ToLower())
					return true;
				return false;

			}).ToList();
			// 0x2411 and 0x2417 take the "Probe" channel and 0x2413 the "Ambient" one; the other
			// listed models take the first match. First throws InvalidOperationException when the
			// filters leave nothing, while unlisted models return null.
			switch (device.ModelNumber)
            {
                case 0x2411:
                case 0x2417:
                    return deviceSensorDetails.First(s => s.GetUpdatedSensorProperties().Type == "Probe");
                case 0x2413:
                    return deviceSensorDetails.First(s => s.GetUpdatedSensorProperties().Type == "Ambient");
                case 0x2416:
                    return deviceSensorDetails.First();
                case 0x2502:
                case 0x2503:
                case 0x2602:
                case 0x2603:
                case 0x2702:
                case 0x2703:
                    return deviceSensorDetails.First();
                default:
                    return null;
            }
        }

        public static bool IsNewLogger(Device device)
		{
			HEADER_STATE headerState = device.HeaderState;
			// A device counts as new only when its header was classed as erased, the state
			// IsValidHeader returns when the whole header reads 0xFF.
			return headerState == HEADER_STATE.ERASED_HEADER;
		}
	}
}
