/*
 * Renders chart data to an image off screen. A DroidSciChart is built on the application context
 * with legend, primary axis and axis title turned on. The alarm band is applied to it, and the
 * bytes come from its off-screen render.
 */
using Android.App;
using NordeTor.UI.Droid.Controls.Chart;
using NordeTor.UI.Interfaces;
using System;
using System.Threading.Tasks;

namespace NordeTor.UI.Droid.Services
{
    public class ChartSnapshotService : IChartSnapshotService
    {
        public async Task<byte[]> CaptureChartSnapshot(System.Collections.ObjectModel.ObservableCollection<Models.Chart.ChartData> chartData, string timezone, double? highAlarm, double? lowAlarm)
        {
            // The axis title puts the time zone after a fixed prefix. For example, "UTC" gives
            // "Time, UTC".
            var droidSciChart = new DroidSciChart(Application.Context)
            {
                IsChartLegendsVisible = true,
                OverrideThemeStyle = true,
                IsPrimaryAxisVisible = true,
                IsMinorTickVisible = false,
                IsPrimaryAxisTitleVisible = true,
                PrimaryAxisTitle = $"Time, {timezone}",
                ChartDataSource = chartData
            };
            // Both limits are nullable and are passed on unchanged.
            droidSciChart.SetAlarmBand(highAlarm, lowAlarm);
            return await droidSciChart.RenderOffScreenChart();
        }
    }
}
