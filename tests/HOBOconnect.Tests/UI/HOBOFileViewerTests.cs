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
using NordeTor.UI.Popups;
using Rg.Plugins.Popup.Services;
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
        private static async Task<(HOBOFileViewerViewModel viewer, TempFileService files)> OpenDataFile()
        {
            var container = UISession.Start();
            // The picker closes itself through the app's navigation before it hands the file on.
            var mainPage = container.GetInstance<INavigationService>().InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
            }).GetMainPage();
            // The export's toast opens over the app's main page.
            Application.Current.MainPage ??= mainPage;
            var files = new TempFileService();
            File.WriteAllBytes(Path.Combine(files.RootDirectory, "20123456.hobo"), DataFileTests.Mx2201File());
            var picker = new FilePickerPopupViewModel(files);
            var viewer = new HOBOFileViewerViewModel(files, picker);
            picker.OpenFolder(string.Empty);

            await picker.FileSelectedHandler(picker.Files.Single(f => f.Name == "20123456.hobo"));
            var until = System.DateTime.UtcNow.AddSeconds(10);
            while (!viewer.IsHoboFileOpened && System.DateTime.UtcNow < until)
                await Task.Delay(20);
            return (viewer, files);
        }

        [Fact]
        public async Task OpeningADataFile_ChartsItsChannel()
        {
            var (viewer, _) = await OpenDataFile();

            Assert.True(viewer.IsHoboFileOpened);
            Assert.False(viewer.IsChartRefresing);
            var series = Assert.Single(viewer.HOBODataViewModel.ChartDataSource);
            Assert.Equal(2, series.ChartDataPoint.Count);
            Assert.Contains(viewer.HOBODataViewModel.ChannelDataSource, c => c.Tag == series.Tag);

            var channel = viewer.HOBODataViewModel.ChannelDataSource.First(c => c.Tag == series.Tag);
            viewer.EventAndChannelVisibilityChanged(channel, false);
            Assert.False(series.Visible);
        }

        /// <summary>
        /// The export popup's XLSX choice writes the open file as a workbook beside it: its
        /// channel's samples under their times, and its logger's settings on their own sheet.
        /// </summary>
        [Fact]
        public async Task ExportingTheOpenFile_WritesItsSamplesToAWorkbook()
        {
            var (viewer, files) = await OpenDataFile();

            var file = await viewer.ExportToExcel();

            var path = Path.Combine(files.RootDirectory, "20123456.xlsx");
            Assert.Equal(path, file.FilePath);
            using var workbook = new ClosedXML.Excel.XLWorkbook(path);
            var sheet = workbook.Worksheet(1);
            Assert.Equal("Date Time", sheet.Cell(1, 2).GetString());
            Assert.StartsWith("Temperature", sheet.Cell(1, 3).GetString());
            Assert.Equal(new System.DateTime(2024, 5, 1, 8, 1, 0), sheet.Cell(3, 2).GetDateTime());
            // The settings sheet lists the logger the file came from.
            Assert.Contains(workbook.Worksheet(3).CellsUsed(), c => c.GetString() == "20123456");
        }

        /// <summary>
        /// The open file's logger button shows the logger the file came from.
        /// </summary>
        [Fact]
        public async Task OpenFilesLogger_IsShownInItsDetailsPopup()
        {
            var (viewer, _) = await OpenDataFile();
            var container = UISession.Start();
            container.GetInstance<INavigationService>().ConfigureMapping(typeof(HOBOFileDeviceDetailsViewModel), typeof(HOBOFileDeviceDetailsPopup));
            if (!container.CanGetInstance(typeof(HOBOFileDeviceDetailsViewModel), string.Empty))
                container.Register<HOBOFileDeviceDetailsViewModel>();

            viewer.DeviceDetailsCommand.Execute(null);
            for (var waited = 0; waited < 100 && !PopupNavigation.Instance.PopupStack.Any(); waited++)
                await Task.Delay(20);

            var popup = Assert.IsType<HOBOFileDeviceDetailsPopup>(PopupNavigation.Instance.PopupStack.Last());
            Assert.Equal("20123456", ((HOBOFileDeviceDetailsViewModel)popup.BindingContext).Title);
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
