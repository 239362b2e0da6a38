using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.HoboFileViewer;
using Xamarin.Forms;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class HOBOFileViewerTests
    {
        /// <summary>
        /// A data file picked from the app's folder is read by the SDK's parser and charted: one series for
        /// its temperature channel, holding its two samples, plus its entry in the show/hide list.
        /// </summary>
        [Fact]
        public async Task OpeningADataFile_ChartsItsChannel()
        {
            var container = UISession.Start();
            // The picker closes itself through the app's navigation before it hands the file on.
            container.GetInstance<INavigationService>().InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
            });
            var files = new TempFileService();
            File.WriteAllBytes(Path.Combine(files.RootDirectory, "20123456.hobo"), DataFileTests.Mx2201File());
            var picker = new FilePickerPopupViewModel(files);
            var viewer = new HOBOFileViewerViewModel(files, picker);
            picker.OpenFolder(string.Empty);

            await picker.FileSelectedHandler(picker.Files.Single(f => f.Name == "20123456.hobo"));
            var until = System.DateTime.UtcNow.AddSeconds(10);
            while (!viewer.IsHoboFileOpened && System.DateTime.UtcNow < until)
                await Task.Delay(20);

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
