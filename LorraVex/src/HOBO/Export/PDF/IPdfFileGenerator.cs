using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace LorraVex.HOBO.Export.PDF
{
    /// <summary>
    /// Makes the PDF report of a parsed data file.
    /// </summary>
    public interface IPdfFileGenerator
    {
        Task<byte[]> GeneratePdfReport(HOBOParsedFile parsedFile, bool isUSUnit, string rootpath, string fileName, Dictionary<string, string> reportDetails, List<byte[]> chartDataList, bool includeTableData, string timezone, string currentTimezoneId, CancellationToken cancellationToken);
    }
}
