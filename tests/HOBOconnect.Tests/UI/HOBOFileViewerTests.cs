using System.IO;
using System.Linq;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.LorraVex;
using NordeTor.UI.ViewModels.HoboFileViewer;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class HOBOFileViewerTests
    {
        /// <summary>
        /// A data file in the app's folder is read by the SDK's parser and charted: one series for
        /// its temperature channel, holding its two samples, plus its entry in the show/hide list.
        /// </summary>
        [Fact]
        public async Task OpeningADataFile_ChartsItsChannel()
        {
            UISession.Start();
            var files = new TempFileService();
            File.WriteAllBytes(Path.Combine(files.RootDirectory, "20123456.hobo"), DataFileTests.Mx2201File());
            var viewer = new HOBOFileViewerViewModel(files);

            await viewer.OpenDataFile("20123456.hobo");

            Assert.True(viewer.IsHoboFileOpened);
            Assert.False(viewer.IsChartRefresing);
            var series = Assert.Single(viewer.HOBODataViewModel.ChartDataSource);
            Assert.Equal(2, series.ChartDataPoint.Count);
            Assert.Contains(viewer.HOBODataViewModel.ChannelDataSource, c => c.Tag == series.Tag);

            var channel = viewer.HOBODataViewModel.ChannelDataSource.First(c => c.Tag == series.Tag);
            viewer.EventAndChannelVisibilityChanged(channel, false);
            Assert.False(series.Visible);
        }
    }
}
