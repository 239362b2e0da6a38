using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ClosedXML.Excel;
using LorraVex.HOBO;
using LorraVex.HOBO.Export;
using LorraVex.Sensors;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// A logger's channels exported the way the app exports a data file: through ChannelParser
    /// into the CSV and XLSX formatters.
    /// </summary>
    public class ExportTests
    {
        private static readonly DateTime Start = new DateTime(2024, 5, 1, 8, 0, 0);

        private static ChannelData Channel(DeviceSensors sensor, SENSOR_TYPEID type, int sid, int ordinal, string name, params double[] values)
        {
            var channel = new ChannelData(type, sid);
            channel.SetOrdinal(ordinal);
            channel.SetDataChannelOrdinal(ordinal);
            channel.SetChannelName(name);
            channel.SetChannelProperty(sensor.SensorName);
            channel.SetChannelUnits(sensor.SIUnits);
            channel.SetReadingType("");
            channel.SetSensor(sensor);
            channel.SetAssociatedDeviceSensor(sensor);
            channel.SetChannelFormat(sensor.DisplayPattern);
            channel.SetChannelTypeId(CHANNEL_DATA_TYPE.ACTUAL);
            for (int i = 0; i < values.Length; i++)
                channel.AddData(new HOBOChartDataPoint(Start.AddMinutes(i), values[i]));
            return channel;
        }

        private static List<ChannelData> Channels() => new List<ChannelData>
        {
            Channel(new TempSensor21(), SENSOR_TYPEID.TYPE_Temperature, 33, 1, "Temperature", 21.5, 21.75, 22.0),
            Channel(new RHSensor24(), SENSOR_TYPEID.TYPE_Humidity, 36, 2, "RH", 45.125, 46.5)
        };

        private static readonly Dictionary<string, string> Metadata = new Dictionary<string, string> { { "dateTimeColName", "Date Time" } };

        [Fact]
        public void Csv_HasAHeaderAndOneRowPerTime_WithEachChannelInItsColumn()
        {
            LorraVexSession.Start();
            var parser = new ChannelParser(Channels(), false, "yyyy-MM-dd HH:mm");

            var rows = (List<string>)parser.FormatData(new CsvFileFormatter(), Metadata, CancellationToken.None);

            Assert.Equal(4, rows.Count);
            Assert.StartsWith("#,Date Time,Temperature", rows[0]);
            Assert.Contains("(°C)", rows[0]);
            Assert.Equal($"1,2024-05-01 08:00,{21.5:#0.00},{45.125:#0.000}", rows[1]);
            Assert.Equal($"3,2024-05-01 08:02,{22.0:#0.00},", rows[3]);
        }

        [Fact]
        public void Xlsx_IsAWorkbookWithTheValuesUnderTheirChannel()
        {
            LorraVexSession.Start();
            var parser = new ChannelParser(Channels(), false, "yyyy-MM-dd HH:mm");

            var bytes = (byte[])parser.FormatData(new XlsxFileFormatter(), Metadata, CancellationToken.None);

            using (var workbook = new XLWorkbook(new MemoryStream(bytes)))
            {
                var sheet = workbook.Worksheet(1);
                var cells = sheet.CellsUsed().ToList();
                Assert.Contains(cells, c => c.GetString().Contains("Temperature"));
                Assert.Contains(cells, c => c.DataType == XLDataType.Number && c.GetDouble() == 21.75);
                Assert.Contains(cells, c => c.DataType == XLDataType.Number && c.GetDouble() == 46.5);
            }
        }
    }
}
