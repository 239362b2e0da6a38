/*
 * Builds dashboard widget view models and the chart series they show. GetWidgetsByDashboard loads
 * widgets through WidgetRepository and gives each series a color, a new point buffer and a title
 * that depends on the unit preference. GetChartDataByDashboardChannel builds a full series from a
 * single channel and uses GenerateChartDataTagForWidget for its tag. CreateNewWidgetViewModel
 * reads the same repository to choose the next widget id. Every member is static, and the only
 * shared value is the buffer capacity constant.
 */
using System.Collections.Generic;
using System.Linq;
using NordeTor.UI.Constants;
using NordeTor.UI.Utilities;
using NordeTor.UI.Enums;
using NordeTor.UI.Models.Chart;
using LorraVex.Sensors;
using NordeTor.BL.Extensions;
using LorraVex.HOBO;

namespace NordeTor.UI.ViewModels.Dashboard
{
    public class WidgetFactory
    {
        /// <summary>
        /// Capacity argument for every CircularObservableCollection created here, so loaded series
        /// and newly built series get the same kind of point buffer.
        /// </summary>
        private const int _pointsRange = -1;

        public static IList<WidgetViewModel> GetWidgetsByDashboard(int dashboardId)
        {
            WidgetRepository repo = new WidgetRepository();
            IList<WidgetViewModel> widgets = repo.GetWidgets(dashboardId);

            if (widgets == null)
            {
                return new List<WidgetViewModel>();
            }

            foreach (var widget in widgets)
            {
                // Colors restart at 1 for each widget, and the index advances only for non-null
                // series. A widget with series [A, null, B] gives A color 1 and B color 2.
                int colorIndex = 1;
                foreach (var chartData in widget.ChartDataSource)
                {
                    if (chartData == null)
                    {
                        continue;
                    }

                    chartData.Color = TelnotroConstants.GetColor(colorIndex);
                    // Points are not restored from storage; each loaded series starts with a new,
                    // empty buffer.
                    chartData.ChartDataPoint = new CircularObservableCollection<HOBOChartDataPoint>(_pointsRange);
                    // Title is the sensor label for the channel type plus a unit: the US unit when
                    // Preferences.Units is 0, and the SI unit for any other value.
                    chartData.Title = SENSOR_LABELS.STRING[(int)chartData.ChannelType] + " " + (Preferences.Units == 0 ? chartData.UsUnit : chartData.SiUnit);
                    colorIndex++;
                }
            }

            return widgets;
        }

        public static WidgetViewModel CreateNewWidgetViewModel(int dashboardId)
        {
            WidgetRepository repo = new WidgetRepository();
            IList<WidgetViewModel> widgets = repo.GetWidgets(dashboardId);
            // The next id is one more than the largest id on that dashboard, so ids 1, 3 and 4
            // give 5, and an empty dashboard starts at 1. Gaps left by deleted widgets are not
            // reused.
            int widgetId = widgets != null && widgets.Count > 0
                                   ? (widgets.Select(w => w.WidgetID).Max() + 1)
                                   : 1;
            // Only the view model is built here in edit mode; nothing is saved until
            // AddOrUpdateWidget is called.
            WidgetViewModel widgetViewModel = new WidgetViewModel(widgetId, dashboardId, WidgetType.Edit);
            return widgetViewModel;
        }

        public static ChartData GetChartDataByDashboardChannel(WidgetChannel channel, int channelIndex)
        {
            // Even channel indexes (0, 2, …) put the Y axis on the opposite side and odd indexes
            // on the default side, so neighboring series alternate axes. The tag joins serial and
            // channel number, and DeviceDisplayName falls back to the serial when the device name
            // is null or empty.
            return new ChartData
            {
                Tag = GenerateChartDataTagForWidget(channel.SerialNumber, channel.ChannelNumber),
                GroupId = (int)channel.SensorType,
                IsYAxisVisible = true,
                OppositePosition = (channelIndex % 2) == 0,
                Visible = true,
                Units = Preferences.Units == 0 ? channel.UsUnit : channel.SiUnit,
                SiUnit = channel.SiUnit,
                UsUnit = channel.UsUnit,
                Color = TelnotroConstants.GetColor(channelIndex),
                ChartDataPoint = new CircularObservableCollection<HOBOChartDataPoint>(_pointsRange),
                Title = SENSOR_LABELS.STRING[(int)channel.SensorType] + " " + (Preferences.Units == 0 ? channel.UsUnit : channel.SiUnit),
                LegendDisplayText = channel.DisplayName,
                ChannelType = channel.SensorType,
                DeviceSN = channel.SerialNumber,
                DeviceName = channel.DeviceName,
                SeriesStrokeThickness = 3,
                ChannelNumber = channel.ChannelNumber,
                DeviceDisplayName = string.IsNullOrEmpty(channel.DeviceName) ? channel.SerialNumber : channel.DeviceName
            };
        }

        /// <summary>
        /// Gives one channel per series, in the same order, carrying only the legend text. Every
        /// other channel field keeps its default value.
        /// </summary>
        public static IList<WidgetChannel> GetWidgetChannelsByChartData(IList<ChartData> chartDataSource)
        {
            IList<WidgetChannel> widgetChannels = new List<WidgetChannel>();
            foreach (var chartData in chartDataSource)
            {
                WidgetChannel widgetChannel = new WidgetChannel
                {
                    DisplayName = chartData.LegendDisplayText
                };

                widgetChannels.Add(widgetChannel);
            }

            return widgetChannels;
        }

        /// <summary>
        /// For example, serial "SN1" with channel 2 gives "SN1_2".
        /// </summary>
        public static string GenerateChartDataTagForWidget(string deviceSn, int channelNumber)
        {
            return deviceSn + "_" + channelNumber.ToString();
        }
    }
}
