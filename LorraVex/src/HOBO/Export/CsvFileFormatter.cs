using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace LorraVex.HOBO.Export
{
    /// <summary>
    /// File Formatter class that goes through the header and builds the csv file from there.
    /// </summary>
    public class CsvFileFormatter : IFileFormatter
    {
        /// <summary>
        /// OneRowData holds the row being built; FormattedData holds finished rows, and both are
        /// null until Init is called.
        /// </summary>
        StringBuilder OneRowData;
        List<string> FormattedData;
        public List<(string FirstColumn, string SecondColumn, string ThirdColumn, string FourthColumn, CellStyle cellstyle, Alignment alignment)> DeviceInformation { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CsvFileFormatter()
        {
        }

        /// <summary>
        /// Initializes the Output Formatter and it's working data members.
        /// </summary>
        /// <returns>
        /// (IFileFormatter) Interface reference to "this" to allow chained function calls.
        /// </returns>
        public IFileFormatter Init()
        {
            // Init must be called before any cell method, and calling it again throws away rows
            // built so far.
            OneRowData = new StringBuilder();
            FormattedData = new List<string>();
            return this;
        }

        /// <summary>
        /// Closes the Output Formatter.
        /// </summary>
        /// <returns>
        /// (object) The final format of the data.
        /// </returns>
        public object Close()
        {
            // Only rows finished by RowDownColumnReset are returned, so a row still being built is
            // left out.
            return FormattedData;
        }

        /// <summary>
        /// Entry a text cell into the formatted output. May NOT be implemented for all formatters.
        /// </summary>
        /// <param name="str"></param>
        /// <returns>
        /// (IFileFormatter) Interface reference to "this" to allow chained function calls.
        /// </returns>
        public IFileFormatter SetTextCell(string str)
        {
            // Text containing commas, quotes or line breaks is quoted so the column layout is kept.
            if (str != null && str.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                str = "\"" + str.Replace("\"", "\"\"") + "\"";
            OneRowData.Append(str);
            return this;
        }

        /// <summary>
        /// Entry a number cell into the formatted output. May NOT be implemented for all formatters.
        /// </summary>
        /// <param name="dbl"></param>
        /// <param name="format"></param>
        /// <returns>
        /// (IFileFormatter) Interface reference to "this" to allow chained function calls.
        /// </returns>
        public IFileFormatter SetNumberCell(double dbl, string format)
        {
            // The number is formatted with the invariant culture.
            var str = dbl.ToString(format, CultureInfo.InvariantCulture);
            OneRowData.Append(str);
            return this;
        }

        /// <summary>
        /// Notifies multi-column (but otherwise 2D array) formatters that they should add the column.
        /// </summary>
        /// <returns>
        /// (IFileFormatter) Interface reference to "this" to allow chained function calls.
        /// </returns>
        public IFileFormatter ColumnRight()
        {
            // Columns are separated only by this comma, and no comma is added after the last cell
            // of a row.
            OneRowData.Append(",");
            return this;
        }

        /// <summary>
        /// Notifies the CVS formatter to enter appending mode. May NOT be implemented for all formatters.
        /// </summary>
        /// <param name="str"></param>
        /// <returns>
        /// (IFileFormatter) Interface reference to "this" to allow chained function calls.
        /// </returns>
        public IFileFormatter AppendTextCell(string str)
        {
            // This appends the text as it is to the current row.
            OneRowData.Append(str);
            return this;
        }

        /// <summary>
        /// Notifies multi-column (but otherwise 2D array) formatters that they should move to a new row
        ///  and reset to the first column
        /// </summary>
        /// <returns>
        /// (IFileFormatter) Interface reference to "this" to allow chained function calls.
        /// </returns>
        public IFileFormatter RowDownColumnReset()
        {
            // Calling this on an empty row adds a blank line.
            FormattedData.Add(OneRowData.ToString());
            OneRowData = new StringBuilder();
            return this;
        }

        /// <summary>
        /// Notifies multi-column (but otherwise 2D array) formatters that they should move down the specified count  
        ///  and reset to the first column
        /// </summary>
        /// <param name="count">Count of rows to move down</param>
        /// <returns>
        /// (IFileFormatter) Interface reference to "this" to allow chained function calls.
        /// </returns>
        public IFileFormatter RowDownColumnReset(int count)
        {
            // A count of zero or less adds no rows.
            for (int i = 0; i < count; i++)
            {
                RowDownColumnReset();
            }
            return this;
        }

        /// <summary>
        /// CSV formats use a bulk fill mode where all data is known and can be formatted
        ///  and be returned in one go.
        /// </summary>
        /// <param name="allChannels">Channel data that will be output</param>
        /// <param name="metadata">Page 1 data that summarizes the deployment</param>
        /// <param name="us_units">True if units are English unit based. False if Metric.</param>
        /// <param name="cancellationToken">Cancellation Token for task-based async.</param>
        /// <returns>
        /// True        - BulkFill was successful in completing an async task
        /// False       - Either BulkFill wasn't implemented or wasn't called with an async operation
        /// </returns>
        public virtual bool BulkFill(List<ChannelData> allChannels, Dictionary<string, string> metadata, bool us_units, System.Threading.CancellationToken cancellationToken)
        {
            // This formatter has no bulk mode, so callers get false and must fill cells one by
            // one.
            return false;
        }
    }
}
