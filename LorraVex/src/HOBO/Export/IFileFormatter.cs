using System.Collections.Generic;
using System.Threading;

namespace LorraVex.HOBO.Export
{
    /// <summary>
    /// Writes exported data cell by cell, or all at once with BulkFill, into one output format.
    /// </summary>
    public interface IFileFormatter
    {
        IFileFormatter Init();
        object Close();
        IFileFormatter SetTextCell(string str);
        IFileFormatter SetNumberCell(double dbl, string format);
        IFileFormatter AppendTextCell(string str);
        IFileFormatter ColumnRight();
        IFileFormatter RowDownColumnReset();
        IFileFormatter RowDownColumnReset(int count);
        bool BulkFill(List<ChannelData> allChannels, Dictionary<string, string> metadata, bool us_units, CancellationToken cancellationToken);
    }
}
