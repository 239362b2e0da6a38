using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex.Devices;
using LorraVex.HOBO;
using NordeTor.UI.ViewModels.Dashboard;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class DashboardTests
    {
        /// <summary>
        /// A widget added to the dashboard gets a logger's channel through the sensor selector; the
        /// choice is stored with the dashboard, and the logger's next readings add a point to the
        /// channel's series.
        /// </summary>
        [Fact]
        public void AChannelChosenForANewWidget_IsStoredAndChartedFromTheLoggersReadings()
        {
            var container = UISession.Start();
            container.Register<DashboardViewModel>(new PerContainerLifetime());
            container.Register<SensorSelectorViewModel>(new PerContainerLifetime());
            var logger = new HOBOBufferParser().Parse(DataFileTests.Mx2201File()).Result.Device;
            var dashboard = container.GetInstance<DashboardViewModel>();
            var selector = container.GetInstance<SensorSelectorViewModel>();

            dashboard.AddWidgetCommand.Execute(null);
            var widget = dashboard.Widgets.Last();
            selector.WidgetViewModel = widget;
            var channel = selector.GetChannels(logger).First();
            Assert.True(selector.OnChannelToggled(channel, true));

            Assert.True(selector.IsChannelSelected(channel));
            var stored = new WidgetRepository().GetWidgets(dashboard.DashboardId).Single(w => w.WidgetID == widget.WidgetID);
            Assert.Equal("20123456_" + channel.ChannelNumber, Assert.Single(stored.ChartDataSource).Tag);

            widget.OnUpdate(new List<IDevice> { logger });
            var series = widget.ChartDataSource.Single();
            var until = DateTime.UtcNow.AddSeconds(10);
            while (series.ChartDataPoint.Count == 0 && DateTime.UtcNow < until)
                Thread.Sleep(20);
            Assert.Single(series.ChartDataPoint);

            selector.OnChannelToggled(channel, false);
            Assert.Empty(widget.ChartDataSource);
        }
    }
}
