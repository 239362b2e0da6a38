/*
 * Builds an Excel workbook in memory with Syncfusion XlsIO from exported logger channels and hands
 * it back as a byte array. Init creates the engine and a workbook whose sheet count and names
 * depend on the export format. BulkFill then writes the sheets for that format, and Close saves
 * the workbook and disposes the engine, so calls must come in that order. Single-cell methods
 * write at a cursor kept both as a column letter plus row string and as numeric indices. The bulk
 * writers set the column letter directly and import whole columns in batches, adding to a shared
 * progress percentage that is published through ChannelParser after each batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using LorraVex;
using Syncfusion.XlsIO;
using static LorraVex.Sensors.DeviceSensors;
using Syncfusion.Drawing;
using System.IO;

namespace LorraVex.HOBO.Export
{
    /// <summary>
    /// One instance holds a single engine, workbook, active worksheet and write cursor. The bulk
    /// writers reassign Worksheet to other sheets, so the single-cell text methods write to
    /// whichever sheet was selected last.
    /// </summary>
    public class XlsxFileFormatter : IFileFormatter
    {
        /// <summary>
        /// Row used for the column titles in the MX sheets and for the logger line in the CX
        /// sheets; it is also the cursor's starting row.
        /// </summary>
        private const int HEADER_ROW_START = 1;

        /// <summary>
        /// Column bounds for IncrementColumn: the cursor starts at A, and ZZ is the last two-letter
        /// column it allows, which gives 26 + 26 * 26 = 702 reachable columns.
        /// </summary>
        private const string FIRST_COLUMN = "A";
        private const string LAST_COLUMN = "ZZ";

        /// <summary>
        /// Sheet titles are read from localized resources in the constructor and stay fixed for the
        /// instance; Init assigns them to sheets by position.
        /// </summary>
        private readonly string WORKSHEET_NAME;
        private readonly string EVENTSHEET_NAME;
        private readonly string DEVICECONFIGURATIONSHEET_NAME;
        private readonly string DAILYSHEET_NAME;

        private const bool BRAND_SPREADSHEET = false;
        /// <summary>
        /// Bottom row and right column of the picture placed by Brand, which therefore spans rows 1
        /// to 6 and columns 1 to 3.
        /// </summary>
        private const int BRAND_IMAGE_ROW_BOUNDARY = 6;
        private const int BRAND_IMAGE_COLUMN_BOUNDARY = 3;
        
        /// <summary>
        /// Engine that owns the workbook. Close and every error handler set it to null after
        /// disposing it, and the null checks before Dispose rely on that so it is disposed at most
        /// once.
        /// </summary>
        ExcelEngine ExcelEngine;
        IWorkbook Workbook;
        /// <summary>
        /// Active sheet for writes. Init leaves it on sheet 0, while WriteEvents and
        /// WriteDailyStats move it to sheet 1 and WriteDeviceInformation to sheet 2, without moving
        /// it back.
        /// </summary>
        IWorksheet Worksheet;
        XlsFileFormat exportFormat;

        /// <summary>
        /// Letter-and-digits cursor read by Cell for SetTextCell and AppendTextCell; the bulk
        /// writers also reuse CurrentColumn to track the column they are titling.
        /// </summary>
        string CurrentColumn = FIRST_COLUMN;
        string CurrentRow = "" + HEADER_ROW_START;

        /// <summary>
        /// One-based numeric mirror of the cursor used by SetNumberCell through the migrant range.
        /// ColumnRight and IncrementRow keep it in step with the string form, while the bulk
        /// writers change only CurrentColumn.
        /// </summary>
        int currentColumnIndex = 1;
        int currentRowIndex = 1;

        /// <summary>
        /// Cumulative progress in percent shared by WriteTime, WriteNumbers and WriteText;
        /// WriteDataForMX resets it to 0 and BulkFill sets it to 100 at the end.
        /// </summary>
        private float currentPercentage = 0f;

        /// <summary>
        /// Logger instance
        /// </summary>
        private static Logs.ILogger _logger;
        /// <summary>
        /// Supplies the localized strings used for sheet names, column titles and event texts.
        /// </summary>
        private readonly Common.IResourceService _resourceService;

        /// <summary>
        /// Defines what format the date is written within the excel file
        /// </summary>
        private const string DATE_TIME_FORMAT = "MM/dd/yyyy HH:mm:ss";

        /// <summary>
        /// Single-cell accessor bound to sheet 0 in Init. SetNumberCell moves it by row and column
        /// index before each write, so numbers always land on sheet 0 whatever Worksheet currently
        /// points to.
        /// </summary>
        private IMigrantRange _migrantRange;

        /// <summary>
        /// Current cell address
        /// </summary>
        private string Cell
        {
            get
            {
                // Joins the two cursor parts, e.g. column AB and row 12 give AB12.
                return CurrentColumn + CurrentRow;
            }
        }

        /// <summary>
        /// Resolves the logger and resource service from NorsaFen.Current. The logger field is
        /// static, so each new instance overwrites it for all instances.
        /// </summary>
        public XlsxFileFormatter(XlsFileFormat format = XlsFileFormat.MX)
        {
            // Set format
            this.exportFormat = format;

            // Get Logger
            _logger = NorsaFen.Current.Logger;
            _resourceService = NorsaFen.Current.GetInstance<Common.IResourceService>();

            WORKSHEET_NAME = _resourceService.GetResourceString(Common.OnsetResources.General_SpreadSheetSheetName.ToString());
            EVENTSHEET_NAME = _resourceService.GetResourceString(Common.OnsetResources.General_EventSheetSheetName.ToString());
            DEVICECONFIGURATIONSHEET_NAME = _resourceService.GetResourceString(Common.OnsetResources.General_DeviceConfigSheetName.ToString());
            DAILYSHEET_NAME = _resourceService.GetResourceString(Common.OnsetResources.General_DailyCheckSheetName.ToString());
        }

        /// <summary>
        /// Creates the engine and a workbook laid out by format. MX gets data, events and
        /// device-configuration sheets at indexes 0 to 2, CX and CX_400 get data and daily-check
        /// sheets, and any other format gets a single data sheet. On failure it logs, disposes the
        /// engine and still returns this for chaining.
        /// </summary>
        public IFileFormatter Init()
        {
            try
            {
                // Create a new ExeclEngine
                ExcelEngine = new ExcelEngine();

                // Set default version
                IApplication application = ExcelEngine.Excel;
                // The default version decides which Excel file version SaveAs produces in Close.
                application.DefaultVersion = ExcelVersion.Excel2013;

                // Create a new workbook
                if (exportFormat == XlsFileFormat.MX)
                {
                    Workbook = application.Workbooks.Create(3);

                    // Sheets are named from the highest index down so that Worksheet finishes on
                    // sheet 0, where the migrant range and the cursor-based writers start.
                    Worksheet = Workbook.Worksheets[2];
                    Worksheet.Name = DEVICECONFIGURATIONSHEET_NAME;

                    Worksheet = Workbook.Worksheets[1];
                    Worksheet.Name = EVENTSHEET_NAME;

                    Worksheet = Workbook.Worksheets[0];
                    Worksheet.Name = WORKSHEET_NAME;
                    // Only sheet 0 gets a migrant range, so number cells written through
                    // SetNumberCell land on this sheet.
                    _migrantRange = Worksheet.MigrantRange;

                }
                else if (exportFormat == XlsFileFormat.CX_400 || exportFormat == XlsFileFormat.CX)
                {
                    Workbook = application.Workbooks.Create(2);
                    Worksheet = Workbook.Worksheets[1];
                    Worksheet.Name = DAILYSHEET_NAME;

                    Worksheet = Workbook.Worksheets[0];
                    Worksheet.Name = WORKSHEET_NAME;
                    _migrantRange = Worksheet.MigrantRange;
                }
                else
                {
                    Workbook = application.Workbooks.Create(1);
                    Worksheet = Workbook.Worksheets[0];
                    Worksheet.Name = WORKSHEET_NAME;
                    _migrantRange = Worksheet.MigrantRange;
                }

                // Set to first cell
                RowDownColumnReset(0);
            }
            catch (Exception exp)
            {
                _logger.Error("XlsxFileFormatter.Init: Error creating spreadsheet  " + exp.ToString());
                // As in the other cell writers, a failure is logged and the engine released, but
                // the method still returns this so chained calls continue.
                if (ExcelEngine != null)
                {
                    ExcelEngine.Dispose();
                    ExcelEngine = null;
                }
            }

            return this;
        }

        /// <summary>
        /// Saves the workbook to a memory stream, rewinds it and copies its bytes into an array,
        /// returning that array as an object, or null when the saved stream is empty. The finally
        /// block disposes the engine whether saving succeeded or threw. An exception from SaveAs
        /// therefore still reaches the caller, and writing again needs a new Init.
        /// </summary>
        public Object Close()
        {
            try
            {
                // Create memory stream and closes resources
                MemoryStream stream = new MemoryStream();
                Workbook.SaveAs(stream);

                // Rewinding is needed because writing leaves the position at the end of the
                // stream, where Read would copy nothing.
                stream.Position = 0;
                long length = stream.Length;
                if (length == 0)
                {
                    _logger.Error("XlsxFileFormatter.Close: Stream Length is 0");
                    return null;
                }

                byte[] bytes = new byte[length];
                stream.Read(bytes, 0, (Int32)length);
                return bytes;
            }

            finally
            {
                if (ExcelEngine != null)
                {
                    ExcelEngine.Dispose();
                    ExcelEngine = null;
                }
            }

        }

        /// <summary>
        /// Overwrites the text of the cursor cell on the current Worksheet. An error is logged
        /// together with the text, and the engine is disposed.
        /// </summary>
        public IFileFormatter SetTextCell(string str)
        {
            try
            {
                Worksheet.Range[Cell].Text = str;
            }
            catch (Exception exp)
            {
                _logger.Error("XlsxFileFormatter.SetTextCell: Error Setting Text Cell For: " + str + "  " + exp.ToString());
                if (ExcelEngine != null)
                {
                    ExcelEngine.Dispose();
                    ExcelEngine = null;
                }
            }
            return this;
        }

        /// <summary>
        /// Writes a double into sheet 0 at the numeric cursor with the given Excel number format,
        /// reusing one range object for every cell. An error is logged together with the value, and
        /// the engine is disposed.
        /// </summary>
        public IFileFormatter SetNumberCell(double dbl, string format)
        {
            try
            {
                // Repositioning must come before setting the value, or the write would go to the
                // previously addressed cell.
                _migrantRange.ResetRowColumn(currentRowIndex, currentColumnIndex);
                _migrantRange.Number = dbl;
                _migrantRange.NumberFormat = format;
            }
            catch (Exception exp)
            {
                _logger.Error("XlsxFileFormatter.SetNumberCell: Error Setting Number Cell For: " + dbl.ToString() + "  " + exp.ToString());
                if (ExcelEngine != null)
                {
                    ExcelEngine.Dispose();
                    ExcelEngine = null;
                }
            }
            return this;
        }

        /// <summary>
        /// Reads the cursor cell's text and writes it back with str appended, e.g. Temp followed by
        /// " Max" gives "Temp Max". Concatenating onto an empty or null text leaves just str.
        /// </summary>
        public IFileFormatter AppendTextCell(string str)
        {
            try
            {
                var curCell = Worksheet.Range[Cell].Text;
                Worksheet.Range[Cell].Text = curCell + str;
            }
            catch (Exception exp)
            {
                _logger.Error("XlsxFileFormatter.AppendTextCell: Error Appending Text Cell For: " + str + "  " + exp.ToString());
                if (ExcelEngine != null)
                {
                    ExcelEngine.Dispose();
                    ExcelEngine = null;
                }
            }

            return this;
        }


        /// <summary>
        /// Moves the cursor to column A of the next row and resets both column forms; IncrementRow
        /// updates the numeric row index.
        /// </summary>
        public IFileFormatter RowDownColumnReset()
        {
            CurrentRow = IncrementRow(CurrentRow);
            CurrentColumn = FIRST_COLUMN;
            currentColumnIndex = 1;
            return this;
        }

        /// <summary>
        /// Repeats the single-row move count times; a zero or negative count leaves the cursor
        /// unchanged.
        /// </summary>
        public IFileFormatter RowDownColumnReset(int count)
        {
            for (int i = 0; i < count; i++)
            {
                RowDownColumnReset();
            }
            return this;
        }

        /// <summary>
        /// Advances one column in both cursor forms, e.g. B with index 2 becomes C with index 3.
        /// </summary>
        public IFileFormatter ColumnRight()
        {
            currentColumnIndex++;
            CurrentColumn = IncrementColumn(CurrentColumn);
            return this;
        }

        /// <summary>
        /// Returns the column letter that follows columnIn, for names of one or two letters. Null,
        /// empty or longer input throws IndexOutOfRangeException, as does ZZ. Any non-letter
        /// character throws InvalidDataException.
        /// </summary>
        private string IncrementColumn(string columnIn)
        {
            if (columnIn == null || columnIn.Length < 1)
                throw new IndexOutOfRangeException();

            int len = columnIn.Length;
            if (len > 2)
                throw new IndexOutOfRangeException();

            for (int i = 0; i < len; i++)
            {
                if (!Char.IsLetter(columnIn[i]))
                    throw new System.IO.InvalidDataException();
            }

            // A single letter steps by character code to the next letter. Z is handled separately
            // so that it rolls over into two letters.
            if (len == 1)
            {
                if (columnIn.ToUpper().Equals("Z"))
                    return "AA";
                else
                {
                    char digit = columnIn[0];
                    digit++;
                    return "" + digit;
                }
            }
            else
            {
                if (columnIn.ToUpper().Equals(LAST_COLUMN))
                    throw new IndexOutOfRangeException();
            }

            string retVal;
            // With two letters, a trailing Z carries into the first letter, e.g. AZ gives
            // IncrementColumn(A) + A = BA. Otherwise only the second letter steps, e.g. AB gives A
            // + C = AC. Neither recursive call can receive Z as a first letter followed by Z,
            // because ZZ was rejected above.
            if (columnIn.ToUpper()[1].ToString().Equals("Z"))
            {
                retVal = IncrementColumn("" + columnIn.ToUpper()[0]) + "A";
            }
            else
            {
                retVal = "" + columnIn.ToUpper()[0] + IncrementColumn("" + columnIn.ToUpper()[1]);
            }

            return retVal;
        }

        /// <summary>
        /// Parses the row string, adds one and stores the new value in currentRowIndex, e.g. "9"
        /// gives "10" and index 10. A non-numeric string makes int.Parse throw.
        /// </summary>
        private string IncrementRow(string rowIn)
        {
            int row = int.Parse(rowIn);
            row++;
            currentRowIndex = row;
            return "" + row;
        }

        /// <summary>
        /// Writes Boilerplate data
        /// </summary>
        public IFileFormatter Brand()
        {
            try
            {
                // Loads the embedded logo from the assembly that defines NorsaFen. A missing
                // resource comes back as null and is turned into FileNotFoundException, so the
                // catch below logs it and disposes the engine.
                var assembly = typeof(NorsaFen).GetTypeInfo().Assembly;
                Stream onset_png = assembly.GetManifestResourceStream("Onset.Api.Common.Assets.onset_100.png");
                if (onset_png == null) throw new FileNotFoundException();
                // Places the picture on the current Worksheet from row 1, column 1 to the boundary
                // row and column. It then attaches a URL hyperlink with a localized tooltip to the
                // picture itself.
                IPictureShape picture = Worksheet.Pictures.AddPicture(1, 1, BRAND_IMAGE_ROW_BOUNDARY, BRAND_IMAGE_COLUMN_BOUNDARY, onset_png);

                IHyperLink hyperLink = Worksheet.HyperLinks.Add(picture);
                hyperLink.Type = ExcelHyperLinkType.Url;
                hyperLink.Address = "http://www.vendor.example";
                hyperLink.ScreenTip = _resourceService.GetResourceString(Common.OnsetResources.General_HoboNet.ToString());
            }
            catch (Exception exp)
            {
                _logger.Error("XlsxFileFormatter.Brand: Error Branding Spreadsheet  " + exp.ToString());
                if (ExcelEngine != null)
                {
                    ExcelEngine.Dispose();
                    ExcelEngine = null;
                }

            }
            return this;
        }

        // Utility
        private string ColoumnRange(int from, int to)
        {
            // Builds a single-column range on the current column letter, e.g. column C with 2 and
            // 10 gives C2:C10.
            return string.Format("{0}{1}:{2}{3}", CurrentColumn, from, CurrentColumn, to);
        }

        private string Column(string refCol, int num)
        {
            // Steps num columns to the right of refCol with one IncrementColumn per call, e.g. A
            // and 3 pass through B and C to give D. num must be at least 1: from 0 or below the
            // count passes zero, and recursion goes on until IncrementColumn throws at ZZ.
            var col = IncrementColumn(refCol);
            num -= 1;
            if (num == 0)
                return col;

            return Column(col, num);
        }

        /// <summary>
        /// Writes a running serial number for each entry of the list into the first column, in batches.
        /// </summary>          
        private void WriteSerialNumbers(List<System.DateTime> refList, int batchSize, CancellationToken cancellationToken, int startRow = 2)
        {

            var j = 0;
            int totalElementCount = refList.Count;
            var batchCount = (totalElementCount / batchSize);
            if (totalElementCount % batchSize != 0)
            {
                batchCount++;
            }

            int count = 1;
            // Numbers 1 to N come from a counter captured by the lambda, so only the count of
            // refList matters, not its dates. ToList makes the counter run exactly once.
            List<int> tempList = refList.Select(x => count++).ToList();
            var skipcount = 0;
            do
            {
                // Cancellation is checked before each batch, so a column stops at a batch
                // boundary.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                // Each batch goes down column 1, starting at startRow plus the number of values
                // already written. E.g. 7000 dates in batches of 3000 start at startRow, startRow
                // + 3000 and startRow + 6000. The do-while runs once even for an empty list.
                Worksheet.ImportArray(tempList.Skip(skipcount).Take(batchSize).ToArray(), startRow + skipcount, 1, true);
                j++;

                skipcount = j * batchSize;

            } while (skipcount < totalElementCount);

        }

        /// <summary>
        /// Writes the date/time values into the given column in batches and publishes the progress.
        /// </summary>          
        private void WriteTime(List<System.DateTime> time, float availablePercentBlock, int batchSize, CancellationToken cancellationToken, int column = 2, int startRow = 2)
        {

            // The batch count is the ceiling of count over batchSize, e.g. 7000 values in batches
            // of 3000 give 3, so each batch adds a third of availablePercentBlock to
            // currentPercentage. batchSize must be positive, or the division throws.
            var startIndex = 0;
            int totalElementCount = time.Count;
            var batchCount = (totalElementCount / batchSize);
            if (totalElementCount % batchSize != 0)
            {
                batchCount++;
            }

            var percentageCountPerBlock = availablePercentBlock / batchCount;
            var skipcount = 0;

            do
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                // Dates go down the given column; the callers set that column's default style to a
                // date format before calling.
                Worksheet.ImportArray(time.Skip(skipcount).Take(batchSize).ToArray(), startRow + skipcount, column, true);
                currentPercentage += percentageCountPerBlock;
                ChannelParser.PublishExportStatusMessage(ExportStatus.WRITING_COLUMN, currentPercentage, "DateTime");
                startIndex++;

                skipcount = startIndex * batchSize;
            } while (skipcount < totalElementCount);

        }

        /// <summary>
        /// Writes the number values into the given column in batches and publishes the progress.
        /// </summary>
        private void WriteNumbers(List<double> data, float availablePercentBlock, int batchSize, int columnNumber, string name, CancellationToken cancellationToken, int startRow = 2)
        {
            // Uses the same batching and progress steps as WriteTime, and publishes a null name as
            // an empty string.
            var startIndex = 0;
            int totalElementCount = data.Count;
            var batchCount = (totalElementCount / batchSize);
            if (totalElementCount % batchSize != 0)
            {
                batchCount++;
            }

            var percentageCountPerBlock = availablePercentBlock / batchCount;

            var skipcount = 0;
            do
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                Worksheet.ImportArray(data.Skip(skipcount).Take(batchSize).ToArray(), startRow + skipcount, columnNumber, true);
                currentPercentage += percentageCountPerBlock;
                ChannelParser.PublishExportStatusMessage(ExportStatus.WRITING_COLUMN, currentPercentage, name ?? "");
                startIndex++;

                skipcount = startIndex * batchSize;
            } while (skipcount < totalElementCount);
        }

        /// <summary>
        /// Writes the text values into the given column in batches and publishes the progress.
        /// </summary>
        private void WriteText(List<string> data, float availablePercentBlock, int batchSize, int columnNumber, string name, CancellationToken cancellationToken, int startRow = 2)
        {
            // Uses the same batching as WriteTime but imports strings, for values that are already
            // formatted or may be blank, such as CX readings and daily statistics.
            var startIndex = 0;
            int totalElementCount = data.Count;
            var batchCount = (totalElementCount / batchSize);
            if (totalElementCount % batchSize != 0)
            {
                batchCount++;
            }

            var percentageCountPerBlock = availablePercentBlock / batchCount;
            var skipcount = 0;

            do
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                Worksheet.ImportArray(data.Skip(skipcount).Take(batchSize).ToArray(), startRow + skipcount, columnNumber, true);
                currentPercentage += percentageCountPerBlock;
                ChannelParser.PublishExportStatusMessage(ExportStatus.WRITING_COLUMN, currentPercentage, name ?? "");
                startIndex++;

                skipcount = startIndex * batchSize;
            } while (skipcount < totalElementCount);

        }
        /// <summary>
        /// Writes every sheet for the format chosen in the constructor. For MX it returns true
        /// early once cancellation is seen after the data or events sheet, while the CX formats run
        /// both steps regardless. Exceptions from the CX writers propagate, and every normal return
        /// gives true.
        /// </summary>
        public bool BulkFill(List<ChannelData> allChannels, Dictionary<string, string> metadata, bool us_units, CancellationToken cancellationToken)
        {
            switch (exportFormat)
            {
                case XlsFileFormat.MX:
                    WriteDataForMX(allChannels, metadata, us_units, cancellationToken);
                    if (cancellationToken.IsCancellationRequested) return true;

                    WriteEvents(allChannels, metadata, cancellationToken);
                    if (cancellationToken.IsCancellationRequested) return true;

                    // The device-configuration sheet is written only when DeviceInformation was
                    // set with at least one entry before this call.
                    if (DeviceInformation != null && DeviceInformation.Any()) WriteDeviceInformation();

                    break;

                case XlsFileFormat.CX_400:
                    WriteDataForCX(allChannels, metadata, us_units, cancellationToken);
                    WriteDailyStats(allChannels, metadata, us_units, cancellationToken);

                    break;
                case XlsFileFormat.CX:
                    WriteDataForCX(allChannels, metadata, us_units, cancellationToken);
                    WriteDailyStats(allChannels, metadata, us_units, cancellationToken);

                    break;

            }

            // Forces the final progress to 100 percent. This covers the share WriteDataForMX
            // leaves out by dividing 97 rather than 100, and the remainders dropped by the integer
            // divisions in the CX writers.
            currentPercentage = 100f;
            ChannelParser.PublishExportStatusMessage(ExportStatus.WRITING_COLUMN, currentPercentage, "");

            return true;
        }

        /// <summary>
        /// Rows for the device-configuration sheet as (section, subsection, label, value, value
        /// style, label alignment). WriteDeviceInformation groups them by the first two items, in
        /// order of first appearance.
        /// </summary>
        public List<(string, string, string, string, CellStyle, Alignment)> DeviceInformation { get; set; }

        /// <summary>
        /// Fills the daily-check sheet with one row per calendar day. Each selected channel gets
        /// three columns with the minimum, maximum and average of that day's non-NaN readings.
        /// </summary>
        private void WriteDailyStats(List<ChannelData> allChannels, Dictionary<string, string> metadata, bool us_units, CancellationToken cancellationToken)
        {
            int titleRow = 2;
            int allDataStartRow = titleRow + 1;


            // Only non-event channels whose channel type is sensor qualify.
            var targetChannels = allChannels.Where(c => c.GetSensorType() != Sensors.SENSOR_TYPEID.TYPE_Event && c.GetChannelTypeId() == CHANNEL_DATA_TYPE.CHANNEL_SENSOR).ToList();

            // Connection types are tried in the order Probe, Ambient, Temp. The first type present
            // keeps only its own channels plus any RH channels, and when none is present all
            // sensor channels stay. E.g. Probe, Ambient and RH channels leave Probe and RH.
            if (targetChannels.Any(d => d.GetSensorConnectionType() != string.Empty && d.GetSensorConnectionType() == "Probe")) // Check for properties of sensor
                targetChannels = targetChannels.Where(d => d.GetSensorConnectionType() == "Probe" || d.GetSensorConnectionType() == "RH").ToList(); //Only take probe and RH channels
            else if (targetChannels.Any(d => d.GetSensorConnectionType() != string.Empty && d.GetSensorConnectionType() == "Ambient"))  // Which Ambient channel to displays
                targetChannels = targetChannels.Where(d => d.GetSensorConnectionType() == "Ambient" || d.GetSensorConnectionType() == "RH").ToList(); //Only take ambient and RH channels
            else if (targetChannels.Any(d => d.GetSensorConnectionType() != string.Empty && d.GetSensorConnectionType() == "Temp"))
                targetChannels = targetChannels.Where(d => d.GetSensorConnectionType() == "Temp" || d.GetSensorConnectionType() == "RH").ToList(); //Only take temperature and RH channels

            var dailyStats = new List<List<(DateTime, double?, double?, double?)>>();
            // Readings are grouped by the date part of each timestamp, in order of first
            // appearance. A day whose readings are all NaN yields null minimum, maximum and
            // average, because the nullable overloads return null for an empty sequence.
            targetChannels.ForEach(c => dailyStats.Add(c.GetData().GroupBy(dataPoint => dataPoint.time.Date).Select(statsTable =>
             {
                 var date = statsTable.Key;
                 var min = statsTable.Where(x => !double.IsNaN(x.value))?.Min(x => (double?)x.value);
                 var max = statsTable.Where(x => !double.IsNaN(x.value))?.Max(x => (double?)x.value);
                 var average = statsTable.Where(x => !double.IsNaN(x.value))?.Average(x => (double?)x.value);

                 return (date, min, max, average);
             }).ToList()));

            // Write data now
            int startRow = 3000;

            var currentColumNum = 2;
            // Integer share per statistic column, e.g. 2 channels give 100 / 6 = 16. With no
            // target channels the division by zero throws before any cell is written.
            var availablePercentage = 100 / ((targetChannels.Count() * 3));

            // Switches to sheet 1, which Init names for daily checks in the CX formats, and leaves
            // Worksheet there.
            Worksheet = Workbook.Worksheets[1];

            CurrentColumn = FIRST_COLUMN;
            // Row 1 holds the logger name and serial number. The metadata keys deviceName,
            // serialNumber and dateTimeColName must exist, or the dictionary indexer throws.
            Worksheet.Range[string.Format("{0}{1}", CurrentColumn, HEADER_ROW_START)].Text = "Logger: " +
                metadata["deviceName"] + ", SN: " + metadata["serialNumber"];
            Worksheet.Range[string.Format("{0}{1}", CurrentColumn, HEADER_ROW_START)].CellStyle.Font.Bold = true;


            var dateCellStyle = Workbook.Styles.Add("dailyCheckEventDatesFormat");
            dateCellStyle.NumberFormat = "dd-MMM-yyyy";

            Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = metadata["dateTimeColName"];
            Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;
            Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].AutofitColumns();
            Worksheet.SetDefaultColumnStyle(currentColumNum, dateCellStyle);

            // The day column comes from the first channel's groups only, so rows match other
            // channels only when they have readings on the same days. Dates go into column 1,
            // starting at row 3.
            WriteTime(dailyStats.First().Select(x => x.Item1).ToList(), availablePercentage, startRow, cancellationToken, 1, allDataStartRow);

            for (int i = 0; i < targetChannels.Count(); i++)
            {
                ChannelData channel = targetChannels.ElementAt(i);

                // Style names are kept distinct per channel by the loop index.
                var channelNumberStyle = Workbook.Styles.Add($"Style_{i}");

                if (us_units) channelNumberStyle.NumberFormat = channel.GetUsPrecisionStringFormat();
                else channelNumberStyle.NumberFormat = channel.GetSiPrecisionStringFormat();

                // write Min
                CurrentColumn = this.IncrementColumn(CurrentColumn);
                Worksheet.SetDefaultColumnStyle(currentColumNum, channelNumberStyle);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = _resourceService.GetResourceString(Common.OnsetResources.General_Min.ToString()) + " " + GetChannelName(channel, us_units);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].AutofitColumns();
                // Each statistic column gets the channel's precision format as its default style,
                // while its values are written as text, a missing value becoming an empty string.
                var datScatterXY = dailyStats[i].Select(x => x.Item2 == null ? string.Empty : x.Item2.ToString());
                WriteText(datScatterXY.ToList(), availablePercentage, startRow, currentColumNum, GetChannelName(channel, us_units), cancellationToken, allDataStartRow);
                currentColumNum++;

                // Write Max
                CurrentColumn = this.IncrementColumn(CurrentColumn);
                Worksheet.SetDefaultColumnStyle(currentColumNum, channelNumberStyle);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = _resourceService.GetResourceString(Common.OnsetResources.General_Max.ToString()) + " " + GetChannelName(channel, us_units);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].AutofitColumns();
                datScatterXY = dailyStats[i].Select(x => x.Item3 == null ? string.Empty : x.Item3.ToString());
                WriteText(datScatterXY.ToList(), availablePercentage, startRow, currentColumNum, GetChannelName(channel, us_units), cancellationToken, allDataStartRow);
                currentColumNum++;

                // Write Average
                CurrentColumn = this.IncrementColumn(CurrentColumn);
                Worksheet.SetDefaultColumnStyle(currentColumNum, channelNumberStyle);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = _resourceService.GetResourceString(Common.OnsetResources.General_Average.ToString()) + " " + GetChannelName(channel, us_units);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].AutofitColumns();
                datScatterXY = dailyStats[i].Select(x => x.Item4 == null ? string.Empty : x.Item4.ToString());
                WriteText(datScatterXY.ToList(), availablePercentage, startRow, currentColumNum, GetChannelName(channel, us_units), cancellationToken, allDataStartRow);
                currentColumNum++;
            }

            // Merges row 1 from A to the last statistic column, e.g. two channels end at G, so
            // A1:G1 is merged.
            Worksheet.Range["A1:" + CurrentColumn + "1"].Merge();

        }

        /// <summary>
        /// Fills the CX data sheet. Column A numbers the rows, B holds timestamps, then comes one
        /// text column per non-event channel and a last column of joined event texts. Readings and
        /// events are aligned on one sorted list of distinct times, so each row shows everything at
        /// that moment. Any exception is logged and rethrown.
        /// </summary>
        private void WriteDataForCX(List<ChannelData> allChannels, Dictionary<string, string> metadata, bool us_units, CancellationToken cancellationToken)
        {
            try
            {
                // Number of initial rows in the sheet for extra info.
                int titleRow = 2;
                int dataStartRow = titleRow + 1;

                // Number of values written per batch.
                int startRow = 3000;

                var currentColumNum = 2;


                var channels = allChannels.Where(c => c.GetSensorType() != Sensors.SENSOR_TYPEID.TYPE_Event);
                // Event code 15 is left out here, and GetEventString also gives that code no text.
                var eventChannels = allChannels.Where(c => c.GetSensorType() == Sensors.SENSOR_TYPEID.TYPE_Event && c.GetEventCode() != 15);
                // Progress columns count the channels plus three, e.g. 2 channels give 5 and 100 /
                // 5 = 20 percent each. The integer division drops any remainder, so 3 channels
                // give 16.
                int totalChannels = 2 + channels.Count() + 1; // 1 extra for datetime.
                float availablePercentage = 100 / totalChannels;

                // Each reading becomes (time, alarmed flag, text). The text uses the channel's US
                // or SI precision pattern and is empty for NaN.
                var dataLists = channels.Select(x => x.GetData().Select(
                    d => (d.time, d.isAlarmed,
                            (!double.IsNaN(d.value)
                                ? us_units ? FormatReading(d.value, x.GetUsPrecisionStringFormat()) : FormatReading(d.value, x.GetSiPrecisionStringFormat())
                                : string.Empty)
                        )).ToList()
                ).ToList();


                // Event entries from all event channels are grouped by exact timestamp and their
                // texts joined with commas, e.g. X and Y at one time give "X,Y". Groups whose
                // joined text is empty are dropped.
                var allEvents = eventChannels.SelectMany(s => s.GetEventExportData())
                                            .GroupBy(eventArray => eventArray.Time)
                                            .Select(delegate (IGrouping<DateTime, HOBOEventExportEntry> eventArrayGroup)
                                            {
                                                return (eventArrayGroup.Key, string.Join(",", (eventArrayGroup.Select(e => GetEventString(e, us_units)))));
                                            })
                                            .Where(e => e.Item2.Length != 0)
                                            .ToList();
                // All distinct data and event dates in order
                var allDates = dataLists.First().Select(x => x.time).Union(allEvents.Select(h => h.Item1)).Distinct().OrderBy(x => x);

                // Left join of the timeline with the events. A time without events yields a
                // default tuple whose text is null, so the list has one entry per timeline row.
                allEvents = allDates
                            .GroupJoin(allEvents, date => date, hoboEvent => hoboEvent.Item1, (date, finalEvents) => new { date = date, finalEvents = finalEvents })
                            .SelectMany(a => a.finalEvents.DefaultIfEmpty(), (a, emptyRecord) => (a.date, emptyRecord.Item2))
                            .OrderBy(e => e.date)
                            .ToList();

                // The same left join per channel gives each channel one entry per timeline row,
                // with false and null where it has no reading. A timestamp repeated within one
                // channel adds an extra row for that time.
                dataLists = dataLists.Select(x => allDates.GroupJoin(x, date => date, dataPoint => dataPoint.time, (date, finalEvents) => new { date = date, finalEvents = finalEvents })
                            .SelectMany(a => a.finalEvents.DefaultIfEmpty(), (a, emptyRecord) => (a.date, emptyRecord.Item2, emptyRecord.Item3)).OrderBy(d => d.date).ToList()).ToList();

                // Write the data for all the channels now


                var dateCellStyle = Workbook.Styles.Add("DateTimeStyle");
                dateCellStyle.NumberFormat = "dd-MMM-yyyy HH:mm:ss";

                Worksheet.SetDefaultColumnStyle(currentColumNum, dateCellStyle);

                CurrentColumn = FIRST_COLUMN;
                // Row 1 holds the logger line, row 2 the column titles, and data starts at row 3.
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, HEADER_ROW_START)].Text = "Logger: " +
                    metadata["deviceName"] + ", SN: " + metadata["serialNumber"];
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, HEADER_ROW_START)].CellStyle.Font.Bold = true;

                // Write the serial number
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = "#";
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;

                CurrentColumn = FIRST_COLUMN;
                // Serial numbers are counted from the joined first channel list, which has one
                // entry per timeline row, so they line up with the date column.
                WriteSerialNumbers(dataLists.First().Select(d => d.time).ToList(), startRow, cancellationToken, dataStartRow);

                CurrentColumn = this.IncrementColumn(CurrentColumn);

                ChannelParser.PublishExportStatusMessage(ExportStatus.FORMATING, currentPercentage, "Date column");
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = metadata["dateTimeColName"];
                Worksheet.SetDefaultColumnStyle(currentColumNum, dateCellStyle);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;

                // Save the DateTime column for all channels. It is the same for all channels.
                WriteTime(allDates.ToList(), availablePercentage, startRow, cancellationToken, currentColumNum, dataStartRow);
                // Autofit is measured on the first data row, so the column width fits a formatted
                // date rather than the title.
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow + 1)].AutofitColumns();

                currentColumNum++;
                CurrentColumn = this.IncrementColumn(CurrentColumn);

                // One shared style marks alarmed readings in bold red.
                var alarmedStyle = Workbook.Styles.Add("Alarmed");
                alarmedStyle.Font.RGBColor = Color.Red;
                alarmedStyle.Font.Bold = true;

                for (int i = 0; i < channels.Count(); i++)
                {
                    // now save the actual sensor value along with date and alarmed values
                    ChannelData channel = channels.ElementAt(i);
                    Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = GetChannelName(channel, us_units);
                    Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].AutofitColumns();
                    Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;

                    var dataList = dataLists[i];
                    // Writes the channel's text readings from row 3, then restyles each alarmed
                    // run as one range, e.g. alarmed indexes 1 to 2 become rows 4 to 5.
                    WriteText(dataList.Select(d => d.Item3).ToList(), availablePercentage, startRow, currentColumNum, GetChannelName(channel, us_units), cancellationToken, dataStartRow);
                    var alarmRanges = GetAlarmedRanges(dataList);
                    alarmRanges.ForEach(r => { Worksheet.Range[string.Format("{0}{1}:{2}{3}", CurrentColumn, r.Item1 + dataStartRow, CurrentColumn, r.Item2 + dataStartRow)].CellStyle = alarmedStyle; });

                    CurrentColumn = this.IncrementColumn(CurrentColumn);
                    currentColumNum++;
                }

                // The last column holds the joined event texts under the localized events title;
                // rows without events stay empty because their text is null.
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].Text = _resourceService.GetResourceString(Common.OnsetResources.General_EventSheetSheetName.ToString());
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, titleRow)].CellStyle.Font.Bold = true;
                WriteText(allEvents.Select(d => d.Item2).ToList(), availablePercentage, startRow, currentColumNum, _resourceService.GetResourceString(Common.OnsetResources.General_EventSheetSheetName.ToString()), cancellationToken, dataStartRow);
                // Finds the row holding the longest event text and autofits on that cell only, so
                // the column is sized to fit that text. First() throws if there are no rows, which
                // the surrounding catch logs and passes on.
                string longestString = allEvents.OrderByDescending(x => x.Item2?.Length ?? 0).First().Item2;
                var evetStartRow = allEvents.FindIndex(e => e.Item2 == longestString);
                Worksheet.Range[string.Format("{0}{1}", CurrentColumn, evetStartRow + dataStartRow)].AutofitColumns();

                // Merges the logger line from A1 across to the events column.
                Worksheet.Range["A1:" + CurrentColumn + "1"].Merge();

            }
            catch (Exception exp)
            {
                _logger.Error("XlsxFileFormatter.WriteDataForCX: Error writing data sheet  " + exp.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns inclusive (first, last) index pairs, one for each run of alarmed entries, in
        /// order. E.g. flags F T T F T give (1, 2), because that run ends before the false at 3.
        /// They also give (4, 4), because the run at 4 has no later false and so ends at the last
        /// index. An empty list, or one without alarms, gives no pairs.
        /// </summary>
        private List<(int, int)> GetAlarmedRanges(List<(DateTime, bool, string)> data)
        {
            (int ini, int fin) lastRangeIndex = (-1, -1);
            var retList = new List<(int, int)>();

            var index = 0;
            while (index < data.Count())
            {
                if (data[index].Item2 == true)
                {
                    lastRangeIndex.ini = index;
                    // Searching from the alarmed index finds the first later non-alarmed entry, or
                    // -1 when the run reaches the end; the loop then resumes at that entry.
                    index = lastRangeIndex.fin = data.FindIndex(index, (x => x.Item2 == false));
                }
                else
                {
                    // From a non-alarmed entry, searches for the next alarmed one; finding none
                    // means every run has been collected.
                    var nextAlarmRiseIndex = data.FindIndex(index + 1, (x => x.Item2 == true));
                    if (nextAlarmRiseIndex == -1) // no more alarms
                    {
                        break;
                    }

                    lastRangeIndex.ini = nextAlarmRiseIndex;
                    index = lastRangeIndex.fin = data.FindIndex(nextAlarmRiseIndex + 1, (x => x.Item2 == false));
                }


                if (lastRangeIndex.fin == -1)
                {
                    // Last bit  is all alarmed. ex: hth_data_alarm_active_5_leading.hobo
                    lastRangeIndex.fin = data.Count - 1;
                    index = data.Count; // Exit while. Last range is all alarmed.
                }
                else
                    lastRangeIndex.fin--;

                //write the found range
                retList.Add((lastRangeIndex.ini, lastRangeIndex.fin));
            }

            return retList;
        }


        /// <summary>
        /// Maps an event entry to its spreadsheet text. Only code 14 has texts, chosen by subcode.
        /// Code 15 and any code or subcode not listed give an empty string, and WriteDataForCX
        /// drops a timestamp group when its joined text is empty.
        /// </summary>
        private string GetEventString(HOBOEventExportEntry eventExportEntry, bool us_units)
        {
            switch (eventExportEntry.EventCode)
            {
                case 15:
                    return string.Empty;
                case 14:
                    var value = 0d;
                    var units = "";
                    switch (eventExportEntry.SubCode)
                    {
                        case (int)RunTimeEvents.LaunchFromShuttle:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_EventLaunchFromShuttle.ToString());
                        case (int)RunTimeEvents.LaunchFromComputer:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_EventLaunchFromComputer.ToString());
                        case (int)RunTimeEvents.DisplayMetric:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_DisplayMetric.ToString());
                        case (int)RunTimeEvents.DisplayUs:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_DisplayUs.ToString());
                        case (int)RunTimeEvents.SetPoint1:
                        case (int)RunTimeEvents.SetPoint2:
                        case (int)RunTimeEvents.SetPoint3:
                        case (int)RunTimeEvents.SetPoint4:
                            return eventExportEntry.StringValue ?? "";

                        case (int)RunTimeEvents.High1:
                        case (int)RunTimeEvents.Low1:
                        case (int)RunTimeEvents.High2:
                        case (int)RunTimeEvents.Low2:
                            // Threshold events take the value and unit for the chosen system and
                            // append them, formatted with the entry's display pattern, to the
                            // entry's own text, with no space before the unit.
                            value = us_units ? eventExportEntry.ValueInUs : eventExportEntry.ValueInSi;
                            units = us_units
                                ? eventExportEntry.UsUnit
                                : eventExportEntry.SiUnit;
                            return eventExportEntry.StringValue + ", " + FormatReading(value, eventExportEntry.DisplayPatteren) + units;
                        case (int)RunTimeEvents.CxUserEvent:
                            // User events append the user's e-mail address after the localized
                            // action text; an action type not listed gives an empty string.
                            var userEvent = eventExportEntry as CXUserHOBOEventExportEntry;
                            switch (userEvent.EventType)
                            {
                                case CXUserEventType.Start:
                                    return _resourceService.GetResourceString(Common.OnsetResources.General_CXStartUserEvent.ToString()) + " : " + userEvent.EmailAddress;
                                case CXUserEventType.StartOverride:
                                    return _resourceService.GetResourceString(Common.OnsetResources.General_CXStartOverrideUserEvent.ToString()) + " : " + userEvent.EmailAddress;
                                case CXUserEventType.DailyCheck:
                                    return _resourceService.GetResourceString(Common.OnsetResources.General_CXDailyCheckUserEvent.ToString()) + " : " + userEvent.EmailAddress;
                                case CXUserEventType.Readout:
                                    return _resourceService.GetResourceString(Common.OnsetResources.General_CXReadoutUserEvent.ToString()) + " : " + userEvent.EmailAddress;
                                default:
                                    return string.Empty;
                            }
                        case (int)RunTimeEvents.BatteryPercentage:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_EventLowBatteryPercent.ToString());
                        case (int)RunTimeEvents.FirstOut:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_FirstOut.ToString());
                        case (int)RunTimeEvents.ExternalLogging:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_EventExternalLogging.ToString());
                        case (int)RunTimeEvents.NewMissionStarted:
                            return _resourceService.GetResourceString(Common.OnsetResources.HOBOEvent_MissionStarted.ToString());
                    }
                    break;
            }
            return string.Empty;
        }
        private string GetChannelName(ChannelData channel, bool _usUnits)
        {
            // Falls back to the channel property when the channel has no name, then appends the
            // reading type and the unit for the chosen system in parentheses (one space after a
            // name without a reading type).
            var name = (String.IsNullOrEmpty(channel.GetChannelName()) ? channel.GetChannelProperty() : channel.GetChannelName()) + " ";
            var type = channel.GetReadingType() + " ";
            var output = String.IsNullOrEmpty(channel.GetReadingType()) ? name.TrimEnd() : name + type;
            // A null reading type also counts as empty in the line above, so neither a reading
            // type nor a colon is added. E.g. name Temp with unit U gives "Temp (U)".
            if (channel.GetReadingType() != null && channel.GetReadingType().Length > 0)
            {
                output += ": " + channel.GetReadingType();
            }

            // The unit comes from the channel's sensor for the requested system, so the same
            // channel gets different titles in US and SI exports.
            output += " (";
            if (_usUnits)
                output += channel.GetSensor().USUnits;
            else
                output += channel.GetSensor().SIUnits;
            output += ")";
            return output;
        }

        /// <summary>
        /// Fills the MX data sheet with a serial-number column, a date column and one numeric
        /// column per non-event channel, titles in row 1 and values from row 2. Serial numbers and
        /// dates come from the first channel only, so rows match other channels when those share
        /// its timestamps.
        /// </summary>
        private void WriteDataForMX(List<ChannelData> allChannels, Dictionary<string, string> metadata, bool us_units, CancellationToken cancellationToken)
        {
            // Batch size for the writers; values start at their default row 2.
            var startRow = 30000;
            bool _usUnits = us_units;
            var channels = allChannels;

            // relavant channels.
            var targetChannels = channels.Where(c => c.GetSensorType() != Sensors.SENSOR_TYPEID.TYPE_Event).ToList();
            var headerCount = targetChannels.Count();
            headerCount++;// Date column 

            // Each column's share of 97 percent, e.g. 3 channels plus the date column give 24.25
            // each. BulkFill raises the total to 100 at the end.
            var availablePercentage = 97f / headerCount;

            var currentColumNum = 2;

            currentPercentage = 0;
            // set global style
            var cellStyle = Workbook.Styles.Add("DateTimeStyle");
            cellStyle.NumberFormat = DATE_TIME_FORMAT;

            // Without sensor channels the data sheet is left empty.
            if (targetChannels.Any())
            {
                CurrentColumn = FIRST_COLUMN;
                Worksheet.Range[CurrentColumn + HEADER_ROW_START].Text = "#";
                WriteSerialNumbers(targetChannels.First().GetData().Select(d => d.time).ToList(), startRow, cancellationToken);

                CurrentColumn = this.IncrementColumn(CurrentColumn);

                ChannelParser.PublishExportStatusMessage(ExportStatus.FORMATING, currentPercentage, "Date column");
                Worksheet.Range[CurrentColumn + HEADER_ROW_START].Text = metadata["dateTimeColName"];
                Worksheet.SetDefaultColumnStyle(currentColumNum, cellStyle);
                WriteTime(targetChannels.First().GetData().Select(d => d.time).ToList(), availablePercentage, startRow, cancellationToken);

                currentColumNum++;
                CurrentColumn = this.IncrementColumn(CurrentColumn);

                foreach (var channel in targetChannels)
                {
                    try
                    {
                        var channelname = GetChannelName(channel, _usUnits);
                        ChannelParser.PublishExportStatusMessage(ExportStatus.FORMATING, currentPercentage, channelname ?? "");
                        if (cancellationToken.IsCancellationRequested)
                        {
                            // Returning here skips the final autofit; BulkFill then sees the
                            // request and stops.
                            return;
                        }

                        // Title is the channel name
                        Worksheet.Range[CurrentColumn + HEADER_ROW_START].Text = channelname;

                        // The style is named after the column letter, which keeps each channel's
                        // style name distinct.
                        var channelNumberStyle = Workbook.Styles.Add(CurrentColumn ?? "");

                        if (_usUnits) channelNumberStyle.NumberFormat = channel.GetUsPrecisionStringFormat();
                        else channelNumberStyle.NumberFormat = channel.GetSiPrecisionStringFormat();

                        Worksheet.SetDefaultColumnStyle(currentColumNum, channelNumberStyle);

                        // write data
                        WriteNumbers(channel.GetData().Select(d => d.value).ToList(), availablePercentage, startRow, currentColumNum, channelname, cancellationToken);

                        currentColumNum++;
                        CurrentColumn = this.IncrementColumn(CurrentColumn);
                        //Increment to next column
                    }
                    catch (Exception)
                    {
                    }
                }

                // Autofit runs once over everything written, after all columns are filled.
                Worksheet.UsedRange.AutofitColumns();
            }
        }

        /// <summary>
        /// Fills the MX events sheet with one row per distinct event time and one column per event
        /// channel. Each cell shows the event's own text, or its value and unit. Rows are found by
        /// searching the distinct time list, so events of several channels at the same moment share
        /// a row.
        /// </summary>
        private void WriteEvents(List<ChannelData> allChannels, Dictionary<string, string> metadata, CancellationToken cancellationToken)
        {
            var eventChannels = allChannels.Where(c => c.GetSensorType() == Sensors.SENSOR_TYPEID.TYPE_Event);

            if (!eventChannels.Any()) return;

            var startRow = 3000;

            var currentColumNum = 2;

            // event data of all event channels is merged together and sorted by timestamp.

            var cellStyle = Workbook.Styles.Add("DateTimeStyle1");
            cellStyle.NumberFormat = DATE_TIME_FORMAT;

            // Each item is (channel, data point, event entry), merged across channels and sorted
            // by the data point's time. The LINQ sort is stable, so equal times keep their channel
            // order.
            var orderedData = eventChannels.SelectMany(e => e.DataAndEventsPair().Select(d => (e, d.Item1, d.Item2)))
                                           .OrderBy(d => d.Item2.time).ToList();

            // Switches to sheet 1, named for events in the MX layout of Init, and leaves Worksheet
            // there.
            Worksheet = Workbook.Worksheets[1];
            CurrentColumn = FIRST_COLUMN;
            Worksheet.Range[CurrentColumn + HEADER_ROW_START].Text = "#";
            WriteSerialNumbers(orderedData.Select(f => f.Item2.time).Distinct().ToList(), startRow, cancellationToken);

            CurrentColumn = this.IncrementColumn(CurrentColumn);
            ChannelParser.PublishExportStatusMessage(ExportStatus.FORMATING, currentPercentage, "DateTime");
            Worksheet.Range[CurrentColumn + HEADER_ROW_START].Text = metadata["dateTimeColName"];
            Worksheet.SetDefaultColumnStyle(currentColumNum, cellStyle);

            var dates = orderedData.Select(f => f.Item2.time).Distinct().ToList();
            // A fixed 1 percent is spread across the date batches here.
            WriteTime(dates, 1, startRow, cancellationToken);

            currentColumNum++;
            CurrentColumn = this.IncrementColumn(CurrentColumn);

            // Events column
            foreach (var channel in eventChannels.OrderBy(e => e.GetEventSubCode()))
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                Worksheet.Range[CurrentColumn + HEADER_ROW_START].Text = channel.GetReadingType();

                var relevantEvents = orderedData.Where(fe => fe.Item1 == channel).ToList();

                foreach (var data in relevantEvents)
                {
                    // The index in the distinct time list plus 2 gives the sheet row, because row
                    // 1 holds the titles, e.g. the third distinct time goes to row 4.
                    var rowNumber = dates.FindIndex(time => time == data.Item2.time) + 2;

                    IRange currentCell = Worksheet.Range[string.Format("{0}{1}", CurrentColumn, rowNumber)];

                    // Units follow the application-wide setting, since this method receives no
                    // unit flag. An entry without its own text becomes the formatted value, a
                    // space, then the unit.
                    currentCell.Text = (string.IsNullOrEmpty(data.Item3.StringValue))
                        ? string.Format("{0} {1}",
                                  NorsaFen.Current.AppUnits == SDKUnits.SI
                                      ? FormatReading(data.Item3.ValueInSi, data.Item3.DisplayPatteren)
                                      : FormatReading(data.Item3.ValueInUs, data.Item3.DisplayPatteren),
                                  NorsaFen.Current.AppUnits == SDKUnits.SI ? data.Item3.SiUnit : data.Item3.UsUnit)
                        : data.Item3.StringValue;
                }
                CurrentColumn = this.IncrementColumn(CurrentColumn);
            }

            Worksheet.UsedRange.AutofitColumns();

        }

        /// <summary>
        /// Writes DeviceInformation to sheet 2 as an indented outline. A section goes in one column
        /// and each subsection one column further in on the next row. Each entry then takes a row,
        /// with its label one more column in and its value to the right. E.g. a section with one
        /// subsection of two entries fills A2, B3, C4/D4 and C5/D5, and the next subsection starts
        /// at B6.
        /// </summary>
        private void WriteDeviceInformation()
        {
            var cellStyle = Workbook.Styles.Add("DateTimeStyle2");
            cellStyle.NumberFormat = DATE_TIME_FORMAT;

            Worksheet = Workbook.Worksheets[2];

            CurrentColumn = FIRST_COLUMN;
            // A1 holds the localized sheet title.
            Worksheet[1, 1].Text = _resourceService.GetResourceString(Common.OnsetResources.General_DeviceConfigSheetName.ToString());

            var firstEmptyRowAvailable = 2; var firstEmptyColumnAvailable = 1;
            foreach (string section in DeviceInformation.Select(s => s.Item1).Distinct())
            {
                // Entries whose section is null or empty are skipped together with their
                // subsections.
                if (String.IsNullOrEmpty(section)) continue;

                Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable].Text = section;
                firstEmptyRowAvailable++; firstEmptyColumnAvailable++;

                var sectionData = DeviceInformation.Where(s => s.Item1 == section);
                foreach (string subsection in sectionData.Select(s => s.Item2).Distinct())
                {
                    Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable].Text = subsection;
                    firstEmptyRowAvailable++; firstEmptyColumnAvailable++;

                    var finalData = sectionData.Where(s => s.Item2 == subsection);
                    foreach (var subsectionData in finalData)
                    {
                        var horizantalAlignment = GetHorizantalAlignment(subsectionData.Item6);

                        Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable].Text = subsectionData.Item3;
                        Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable].HorizontalAlignment = horizantalAlignment;

                        // Date values are parsed from text with DateTime.Parse under the current
                        // culture, so an unparsable value throws. They get the date-time style and
                        // left alignment.
                        if (subsectionData.Item5 == CellStyle.DateTimeFormat)
                        {
                            Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable + 1].CellStyle = cellStyle;
                            Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable + 1].DateTime = DateTime.Parse(subsectionData.Item4);
                            Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable + 1].HorizontalAlignment = ExcelHAlign.HAlignLeft;
                        }
                        else
                        {
                            // Other values are written as plain text, and only the label cell
                            // receives the requested alignment.
                            Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable + 1].Text = subsectionData.Item4;
                            Worksheet[firstEmptyRowAvailable, firstEmptyColumnAvailable].HorizontalAlignment = horizantalAlignment;
                        }


                        firstEmptyRowAvailable++;
                    }

                    // Stepping the column back after each subsection and each section restores the
                    // indent level. The row only grows, so no cells overlap.
                    firstEmptyColumnAvailable--;
                }

                firstEmptyColumnAvailable--;
            }

            Worksheet.UsedRange.AutofitColumns();

        }

        /// <summary>
        /// Right and Center map directly; Left and any other value give left alignment.
        /// </summary>
        private ExcelHAlign GetHorizantalAlignment(Alignment alignment)
        {
            switch (alignment)
            {
                case Alignment.Right: return ExcelHAlign.HAlignRight;
                case Alignment.Center: return ExcelHAlign.HAlignCenter;
                case Alignment.Left:
                default:
                    return ExcelHAlign.HAlignLeft;
            }
        }
    }
}
