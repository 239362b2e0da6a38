using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using NordeTor.BL.Helpers;
using NordeTor.UI.Enums;
using NordeTor.UI.Pages;
using NordeTor.UI.Popups;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Dashboard;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class DashboardTests
    {
        private static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < until)
                Thread.Sleep(20);
            Assert.True(condition());
        }

        private static IEnumerable<T> All<T>(Element element) where T : Element
            => element.LogicalChildren.SelectMany(child => All<T>(child).Prepend(child)).OfType<T>();

        /// <summary>
        /// The dashboard tab in the app's main page, with the pages it opens mapped as the app's
        /// bootstrapper maps them; a new widget shown as the given kind with one channel of a logger.
        /// </summary>
        private static (DashboardViewModel dashboard, SensorSelectorViewModel selector, WidgetViewModel widget, WidgetChannel channel, IDevice logger) ShowDashboard(WidgetType kind)
        {
            var container = UISession.Start();
            if (!container.CanGetInstance(typeof(DashboardViewModel), string.Empty))
            {
                container.Register<DashboardViewModel>(new PerContainerLifetime());
                container.Register<SensorSelectorViewModel>(new PerContainerLifetime());
            }
            var navigation = container.GetInstance<INavigationService>()
                .ConfigureMapping("FullScreenWidgetPage", typeof(FullScreenWidgetPage))
                .ConfigureMapping("DashboardSensorSelectorPopup", typeof(DashboardSensorSelectorPopup));
            Application.Current.MainPage = navigation.InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
                new NavigationTabPage { Title = "Dashboard", Page = typeof(DashboardsPage), ViewModel = typeof(DashboardViewModel) },
            }).GetMainPage();
            // A logger as discovery hands it on: its readings come from its advertisement.
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var mock = new MockNativeBleDevice(20123485, 0x2301, 0x00, 80);
            var logger = new Device(LorraVexSession.Start().GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            var dashboard = container.GetInstance<DashboardViewModel>();
            var selector = container.GetInstance<SensorSelectorViewModel>();

            dashboard.AddWidgetCommand.Execute(null);
            var widget = dashboard.Widgets.Last();
            widget.EditWidgetViewModel.OnWidgetTypeSelected(widget.EditWidgetViewModel.WidgetOptions.Single(o => o.WidgetType == kind));
            selector.WidgetViewModel = widget;
            var channel = selector.GetChannels(logger).First();
            Assert.True(selector.OnChannelToggled(channel, true));
            return (dashboard, selector, widget, channel, logger);
        }

        /// <summary>
        /// A widget added to the dashboard gets a logger's channel through the sensor selector; the
        /// choice is stored with the dashboard, Done shows it as the kind checked on its tile, and
        /// the logger's next readings that discovery publishes add a point to the channel's series.
        /// </summary>
        [Fact]
        public void AChannelChosenForANewWidget_IsStoredAndChartedFromTheLoggersReadings()
        {
            var (dashboard, selector, widget, channel, logger) = ShowDashboard(WidgetType.Odometer);

            selector.DoneCommand.Execute(null);
            Assert.True(selector.IsChannelSelected(channel));
            var stored = new WidgetRepository().GetWidgets(dashboard.DashboardId).Single(w => w.WidgetID == widget.WidgetID);
            Assert.Equal("20123485_" + channel.ChannelNumber, Assert.Single(stored.ChartDataSource).Tag);

            Assert.Equal(WidgetType.Odometer, widget.WidgetType);
            GalraLio.AppMessenger.Publish(new DeviceDataChangeMessage { DiscoveredDevices = new List<IDevice> { logger } });
            var series = widget.ChartDataSource.Single();
            var until = DateTime.UtcNow.AddSeconds(10);
            while (series.ChartDataPoint.Count == 0 && DateTime.UtcNow < until)
                Thread.Sleep(20);
            Assert.NotEmpty(series.ChartDataPoint);

            selector.OnChannelToggled(channel, false);
            Assert.Empty(widget.ChartDataSource);
        }

        /// <summary>
        /// A widget opened on its own page: Edit turns it back to its edit tile, Close goes back to
        /// the dashboard.
        /// </summary>
        [Fact]
        public void AWidgetOpenedFullScreen_IsEditedAndClosedFromItsPage()
        {
            var (dashboard, _, widget, _, _) = ShowDashboard(WidgetType.Graph);
            widget.OnWidgetChanged();
            var navigation = Application.Current.MainPage.Navigation;

            dashboard.OpenWidgetCommand.Execute(widget);
            WaitFor(() => navigation.NavigationStack.Last() is FullScreenWidgetPage page && page.BindingContext == widget);
            var buttons = All<Button>(navigation.NavigationStack.Last()).ToList();
            ((IButtonController)buttons.Single(b => b.Command == widget.EditChannelsCommand)).SendClicked();
            Assert.Equal(WidgetType.Edit, widget.WidgetType);
            ((IButtonController)buttons.Single(b => b.Command == widget.GoBackCommand)).SendClicked();

            WaitFor(() => !navigation.NavigationStack.OfType<FullScreenWidgetPage>().Any());
        }

        /// <summary>
        /// The sensor selector's second step renames the widget and its channel's legend; Done
        /// stores both and shows the widget as the kind checked on its tile.
        /// </summary>
        [Fact]
        public void EditedChannels_RenameTheWidgetAndItsLegend()
        {
            var (dashboard, selector, widget, _, _) = ShowDashboard(WidgetType.Graph);

            selector.LoadEditChanneles();
            var edit = selector.EditChannelsViewModel;
            edit.WidgetName = "Greenhouse";
            edit.ChartDataSource.Single().LegendDisplayText = "Air";
            edit.DoneCommand.Execute(null);

            Assert.Equal(WidgetType.Graph, widget.WidgetType);
            var stored = new WidgetRepository().GetWidgets(dashboard.DashboardId).Single(w => w.WidgetID == widget.WidgetID);
            Assert.Equal("Greenhouse", stored.WidgetName);
            Assert.Equal("Air", stored.ChartDataSource.Single().LegendDisplayText);
        }

        /// <summary>A deleted widget (as its delete dialog's OK deletes it) leaves the dashboard and its store.</summary>
        [Fact]
        public void ADeletedWidget_LeavesTheDashboardAndItsStore()
        {
            var (dashboard, _, widget, _, _) = ShowDashboard(WidgetType.Graph);

            new WidgetRepository().DeleteWidget(widget);

            Assert.DoesNotContain(widget, dashboard.Widgets);
            Assert.DoesNotContain(new WidgetRepository().GetWidgets(dashboard.DashboardId), w => w.WidgetID == widget.WidgetID);
        }
    }
}
