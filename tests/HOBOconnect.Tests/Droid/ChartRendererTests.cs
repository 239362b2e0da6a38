using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.LorraVex;
using HOBOconnect.Tests.UI;
using LightInject;
using NordeTor.UI.Controls.Chart;
using NordeTor.UI.Droid;
using NordeTor.UI.Droid.Controls.Chart;
using NordeTor.UI.Droid.Renderers.Chart;
using NordeTor.UI.Pages;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.HoboFileViewer;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace HOBOconnect.Tests.Droid
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class ChartRendererTests
    {
        /// <summary>
        /// The viewer page shows; the platform gives its chart the exported renderer, whose chart control puts the
        /// data file opened then on its surface: the temperature channel's series with the file's two samples, on
        /// the axis titled after the channel.
        /// </summary>
        [Fact]
        public async Task ADataFileOpenedOnTheViewerPage_GivesTheChartSurfaceItsSeries()
        {
            var (page, picker, platform) = ShowViewer("20123456.hobo");
            using var _ = platform;
            await picker.FileSelectedHandler(picker.Files.Single(f => f.Name == "20123456.hobo"));

            var chart = ((XamSciChartRenderer)Platform.GetRenderer(page.FindByName<XamSciChart>("SensorDataViewer"))).Control;
            var surface = chart.FindViewById<SciChartSurface>(Resource.Id.Chart);
            UISession.WaitFor(() => surface.RenderableSeries.OfType<FastLineSeries>().Any(s => ((CircularDataSeries<DateTime, double>)s.DataSeries).Count == 2), 10);
            var series = Assert.Single(surface.RenderableSeries.OfType<FastLineSeries>());
            Assert.Equal(series.ChartData.Title, ((AxisCore)surface.YAxes.GetAxisById(series.YAxisId)).AxisTitle);
            page.Parent = null;
        }

        /// <summary>
        /// A second file opened on the viewer page takes the first one's place on the chart: the chart control
        /// keeps the one surface of its layout, which shows the second file's series.
        /// </summary>
        [Fact]
        public async Task ASecondDataFileOpened_KeepsOneChartSurface()
        {
            var (page, picker, platform) = ShowViewer("20123456.hobo", "20123457.hobo");
            using (platform)
            {
                var viewer = (HOBOFileViewerViewModel)page.BindingContext;
                foreach (var name in new[] { "20123456.hobo", "20123457.hobo" })
                {
                    await picker.FileSelectedHandler(picker.Files.Single(f => f.Name == name));
                    UISession.WaitFor(() => viewer.FileName == name && viewer.IsHoboFileOpened && !viewer.IsChartRefresing, 10);
                }

                var chart = ((XamSciChartRenderer)Platform.GetRenderer(page.FindByName<XamSciChart>("SensorDataViewer"))).Control;
                var surface = chart.FindViewById<SciChartSurface>(Resource.Id.Chart);
                UISession.WaitFor(() => surface.RenderableSeries.OfType<FastLineSeries>().Any(s => s.ChartData == viewer.HOBODataViewModel.ChartDataSource.First()), 10);
                Assert.Equal(1, chart.ChildCount);
                Assert.Single(surface.RenderableSeries.OfType<FastLineSeries>());
            }
            page.Parent = null;
        }

        /// <summary>
        /// The events entry turned on, off and on again: the chart holds one events series while events show,
        /// and none while they are hidden.
        /// </summary>
        [Fact]
        public async Task EventsShownAgain_GiveTheChartOneEventsSeries()
        {
            var (page, picker, platform) = ShowViewer("20123456.hobo");
            using (platform)
            {
                await picker.FileSelectedHandler(picker.Files.Single());
                var viewer = (HOBOFileViewerViewModel)page.BindingContext;
                UISession.WaitFor(() => viewer.IsHoboFileOpened && !viewer.IsChartRefresing, 10);
                var events = viewer.HOBODataViewModel.ChannelDataSource.Last();
                var surface = ((XamSciChartRenderer)Platform.GetRenderer(page.FindByName<XamSciChart>("SensorDataViewer"))).Control
                    .FindViewById<SciChartSurface>(Resource.Id.Chart);

                viewer.EventAndChannelVisibilityChanged(events, true);
                viewer.EventAndChannelVisibilityChanged(events, false);
                Assert.Empty(surface.RenderableSeries.Where(s => s is not FastLineSeries));
                viewer.EventAndChannelVisibilityChanged(events, true);
                Assert.Single(surface.RenderableSeries.Where(s => s is not FastLineSeries));
            }
            page.Parent = null;
        }

        /// <summary>The viewer page on the platform, with these data files (the MX2201 sample) listed in its picker.</summary>
        private static (HOBOFileViewerPage, FilePickerPopupViewModel, Platform) ShowViewer(params string[] fileNames)
        {
            var container = UISession.Start();
            // As Forms.Init does: the renderers and effects that the app's assemblies export.
            Xamarin.Forms.Internals.Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            Application.Current.MainPage ??= container.GetInstance<INavigationService>().InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
            }).GetMainPage();
            var files = new TempFileService();
            foreach (var name in fileNames)
                File.WriteAllBytes(Path.Combine(files.RootDirectory, name), DataFileTests.Mx2201File());
            var picker = new FilePickerPopupViewModel(files);
            var page = new HOBOFileViewerPage { BindingContext = new HOBOFileViewerViewModel(files, picker), Parent = Application.Current };
            var platform = new Platform(Android.App.Application.Context, Application.Current);
            ((IPageController)page).SendAppearing();
            picker.OpenFolder(string.Empty);
            return (page, picker, platform);
        }
    }
}
