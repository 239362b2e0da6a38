using System.Collections.ObjectModel;
using System.Threading.Tasks;
using NordeTor.UI.Models.Chart;

namespace NordeTor.UI.Interfaces
{
    /// <summary>
    /// Draws the chart of the given series off screen and returns it as an image, for reports.
    /// </summary>
    public interface IChartSnapshotService
    {
        Task<byte[]> CaptureChartSnapshot(ObservableCollection<ChartData> chartData, string timezone, double? highAlarm, double? lowAlarm);
    }
}
