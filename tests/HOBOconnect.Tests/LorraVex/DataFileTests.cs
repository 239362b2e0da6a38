/*
 * Builds a data file in memory with Mx2201File and parses it with HOBOBufferParser. It then checks
 * the channel values and their times, and exports the non-event channels through ChannelParser.
 * Reading starts a session first, since the parser runs inside it. The CSV tests check row layout
 * under the invariant and a comma-decimal culture, and the XLSX test reopens the workbook with
 * ClosedXML to read cells back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ClosedXML.Excel;
using LorraVex.HOBO;
using LorraVex.HOBO.Export;
using LorraVex.Sensors;
using LorraVex.Utilities;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// A data file read off an MX2201 temperature logger, parsed by the SDK's reader and exported
    /// the way the app exports a file: through ChannelParser into the CSV and XLSX formatters.
    /// </summary>
    public class DataFileTests
    {
        /// <summary>
        /// Tag number in two bytes, high byte first, then one length byte and the data, as the
        /// header reader expects.
        /// </summary>
        private static byte[] Tag(uint number, byte[] data)
        {
            var bytes = new List<byte> { (byte)(number >> 8), (byte)number, (byte)data.Length };
            bytes.AddRange(data);
            return bytes.ToArray();
        }

        /// <summary>
        /// Multi-byte values are written most significant byte first. On a little-endian machine,
        /// 60 as an int becomes 00 00 00 3C after the reverse.
        /// </summary>
        private static byte[] BigEndian(byte[] bytes) => BitConverter.IsLittleEndian ? bytes.Reverse().ToArray() : bytes;

        /// <summary>
        /// The logged stream begins at byte 256, the value written into the start-of-data tag. The
        /// header is zero-padded up to it.
        /// </summary>
        private const int StartOfData = 256;

        /// <summary>
        /// Header tags, then from StartOfData the logged stream: two 12-bit temperature samples
        /// (raw 0x800 and 0x801) and the end-of-file event (a 12-bit event flag and code 15), or
        /// the logged stream given.
        /// </summary>
        public static byte[] Mx2201File(params byte[] stream)
        {
            // The start time and the 60-second interval give the two sample times, 08:00 and one
            // interval later 08:01.
            var file = new byte[] { 0x48, 0xFF, 0x42, 0xFF }
                .Concat(Tag(HOBOHeaderTag.kTAG_USB_PRODUCT, Encoding.UTF8.GetBytes("MX2201")))
                .Concat(Tag(HOBOHeaderTag.kTAG_USB_PID, BigEndian(BitConverter.GetBytes((short)0x2201))))
                .Concat(Tag(HOBOHeaderTag.kTAG_USB_SERIAL, Encoding.UTF8.GetBytes("20123456")))
                .Concat(Tag(HOBOHeaderTag.kTAG_USB_VERSION, BigEndian(BitConverter.GetBytes((short)0x0105))))
                .Concat(Tag(HOBOHeaderTag.kTAG_INTERFACE_FW_VERSION, BigEndian(BitConverter.GetBytes((short)0x0203))))
                .Concat(Tag(HOBOHeaderTag.kTAG_START_TIME, new byte[] { 20, 24, 5, 1, 8, 0, 0, 0 }))
                .Concat(Tag(HOBOHeaderTag.kTAG_DELAY, BigEndian(BitConverter.GetBytes(0))))
                .Concat(Tag(HOBOHeaderTag.kTAG_INTERVAL, BigEndian(BitConverter.GetBytes(60))))
                .Concat(Tag(HOBOHeaderTag.kTAG_START_OF_DATA, BigEndian(BitConverter.GetBytes(StartOfData))))
                .Concat(Tag(HOBOHeaderTag.kTAG_WRAP, new byte[] { 0 }))
                .Concat(new byte[] { 0xFF, 0xFF })
                .ToList();
            while (file.Count < StartOfData) file.Add(0);
            // An empty stream argument selects the default stream, which ends with two zero bytes
            // after the end-of-file event.
            file.AddRange(stream.Length > 0 ? stream : new byte[] { 0x80, 0x08, 0x01, 0xFF, 0xFF, 0x00, 0x00 });
            return file.ToArray();
        }

        private static Task<HOBOParsedFile> Read()
        {
            LorraVexSession.Start();
            return new HOBOBufferParser().Parse(Mx2201File());
        }

        /// <summary>
        /// Supplies the date-time column title that the CSV header row and the first XLSX header
        /// cell are checked against.
        /// </summary>
        private static readonly Dictionary<string, string> Metadata = new Dictionary<string, string> { { "dateTimeColName", "Date Time" } };

        [Fact]
        public async Task File_IsReadIntoTheLoggersDeviceAndItsTemperatureChannel()
        {
            var file = await Read();

            Assert.Equal(0x2201, file.Device.ModelNumber);
            Assert.Equal("20123456", file.Device.SerialNumber);
            var temperature = file.ChannelDataList.Single(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature);
            Assert.Equal("Temperature", temperature.GetChannelName());
            var points = temperature.GetData();
            Assert.Equal(new[] { new DateTime(2024, 5, 1, 8, 0, 0), new DateTime(2024, 5, 1, 8, 1, 0) }, points.Select(p => p.time));
            Assert.InRange(points[0].value, 24.9, 25.0);
            // Raw 0x801 must convert to a lower temperature than 0x800, so the conversion falls as
            // the raw count rises.
            Assert.True(points[1].value < points[0].value);
        }

        [Fact]
        public async Task File_ExportsToCsv_WithOneRowPerSample()
        {
            var file = await Read();
            // The event channel is left out, so the CSV holds one header row and one row per
            // temperature sample: three in all.
            var channels = file.ChannelDataList.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();

            var rows = (List<string>)new ChannelParser(channels, false, "yyyy-MM-dd HH:mm").FormatData(new CsvFileFormatter(), Metadata, CancellationToken.None);

            Assert.Equal(3, rows.Count);
            Assert.StartsWith("#,Date Time,", rows[0]);
            Assert.Contains("(°C)", rows[0]);
            // The value is formatted with #0.00 in the current culture, the same way the row is
            // expected to be written.
            Assert.Equal($"1,2024-05-01 08:00,{channels[0].GetData()[0].value:#0.00}", rows[1]);
            Assert.StartsWith("2,2024-05-01 08:01,", rows[2]);
        }

        [Fact]
        public async Task File_EndingRightAfterItsEndOfFileEvent_IsRead()
        {
            LorraVexSession.Start();
            // Same two samples and event as the default stream, minus its two trailing zero bytes.
            var file = await new HOBOBufferParser().Parse(Mx2201File(0x80, 0x08, 0x01, 0xFF, 0xFF));

            Assert.Equal(2, file.ChannelDataList.Single(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature).GetData().Count);
        }

        [Fact]
        public async Task File_WithAnEventBetweenItsSamples_KeepsTheSampleAfterIt()
        {
            LorraVexSession.Start();
            // Sample 0x800, event code 3 with no time offset (a zero nibble count), sample 0x801, end of file.
            var file = await new HOBOBufferParser().Parse(Mx2201File(0x80, 0x0F, 0xFF, 0x30, 0x80, 0x1F, 0xFF, 0xF0));

            // The plain file's values are the reference, so an event between samples must not
            // shift or drop the second one.
            var expected = (await Read()).ChannelDataList.Single(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature).GetData();
            var points = file.ChannelDataList.Single(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature).GetData();
            Assert.Equal(expected.Select(p => p.value), points.Select(p => p.value));
        }

        [Fact]
        public async Task File_ExportsToCsv_WithDecimalPointsUnderACommaCulture()
        {
            var file = await Read();
            var channels = file.ChannelDataList.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
            var culture = CultureInfo.CurrentCulture;
            // de-DE writes a comma as its decimal separator, so a value formatted with it would
            // add a field and break the column count.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var rows = (List<string>)new ChannelParser(channels, false, "yyyy-MM-dd HH:mm").FormatData(new CsvFileFormatter(), Metadata, CancellationToken.None);

                Assert.Equal(rows[0].Split(',').Length, rows[1].Split(',').Length);
            }
            finally
            {
                // Restores the culture so tests that follow format under the original one.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public async Task File_ExportsToXlsx_WithTheSamplesUnderTheirDateTimes()
        {
            var file = await Read();
            var temperature = file.ChannelDataList.Single(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature);

            // Unlike the CSV tests, every channel is passed here, the event channel included.
            var bytes = (byte[])new ChannelParser(file.ChannelDataList, false, "yyyy-MM-dd HH:mm").FormatData(new XlsxFileFormatter(), Metadata, CancellationToken.None);

            using (var workbook = new XLWorkbook(new MemoryStream(bytes)))
            {
                var sheet = workbook.Worksheet(1);
                Assert.Equal("Date Time", sheet.Cell(1, 2).GetString());
                // Row 1 holds the headers, so row 3 is the second sample, dated 08:01.
                Assert.Equal(new DateTime(2024, 5, 1, 8, 1, 0), sheet.Cell(3, 2).GetDateTime());
                // Compared to three decimal places, allowing for rounding in the workbook.
                Assert.Equal(temperature.GetData()[1].value, sheet.Cell(3, 3).GetDouble(), 3);
            }
        }
    }
}
