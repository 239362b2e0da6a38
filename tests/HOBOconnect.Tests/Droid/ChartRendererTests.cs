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
            var container = UISession.Start();
            // As Forms.Init does: the renderers and effects that the app's assemblies export.
            Xamarin.Forms.Internals.Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            var mainPage = container.GetInstance<INavigationService>().InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
            }).GetMainPage();
            Application.Current.MainPage ??= mainPage;
            var files = new TempFileService();
            File.WriteAllBytes(Path.Combine(files.RootDirectory, "20123456.hobo"), DataFileTests.Mx2201File());
            var picker = new FilePickerPopupViewModel(files);
            var viewer = new HOBOFileViewerViewModel(files, picker);
            var page = new HOBOFileViewerPage { BindingContext = viewer, Parent = Application.Current };
            using var platform = new Platform(Android.App.Application.Context, Application.Current);
            ((IPageController)page).SendAppearing();

            picker.OpenFolder(string.Empty);
            await picker.FileSelectedHandler(picker.Files.Single(f => f.Name == "20123456.hobo"));

            var chart = (DroidSciChart)((XamSciChartRenderer)Platform.GetRenderer(page.FindByName<XamSciChart>("SensorDataViewer"))).Control;
            var surface = chart.FindViewById<SciChartSurface>(Resource.Id.Chart);
            UISession.WaitFor(() => surface.RenderableSeries.OfType<FastLineSeries>().Any(s => ((CircularDataSeries<DateTime, double>)s.DataSeries).Count == 2), 10);
            var series = Assert.Single(surface.RenderableSeries.OfType<FastLineSeries>());
            Assert.Equal(series.ChartData.Title, ((AxisCore)surface.YAxes.GetAxisById(series.YAxisId)).AxisTitle);
            page.Parent = null;
        }
    }
}
