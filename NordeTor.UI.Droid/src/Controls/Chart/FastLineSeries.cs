/*
 * Draws one channel's time/value points as a SciChart line series and keeps it in step with the
 * channel's observable point collection. Construction copies the existing points into a circular
 * data series on a background task and then subscribes to collection changes. Each later add,
 * replace or removal is replayed on the main thread into the series, followed by a zoom to fit
 * both axes. ChartData supplies the color, stroke thickness, legend text and visibility, and its
 * Visible changes are mirrored onto the series. TakeDown clears both the series and the source
 * collection and stops listening to collection changes.
 */
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Utilities;
using LorraVex.HOBO;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms.Platform.Android;
using WinPoint = System.Drawing.Point;

namespace NordeTor.UI.Droid.Controls.Chart
{
    public class FastLineSeries : FastLineRenderableSeries
    {
        private readonly SciChartSurface _chartSurface;
        private ChartData _chartData;

        public int ChannelOrdinal { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FastLineSeries"/> class.
        /// </summary>
        public FastLineSeries(ChartData chartData, string xAxisId, string yAxisId, SciChartSurface chartSurface, int channelOrdinal, int dataRange = -1, ICommand OnInitalRenderingCompletedCommand = null)
        {
            ChartData = chartData;
            IsVisible = ChartData.Visible;
            _chartSurface = chartSurface;
            YAxisId = yAxisId;
            XAxisId = xAxisId;
            ChannelOrdinal = channelOrdinal;

            // The Forms color goes through its Android ARGB int to a System.Drawing color, which
            // SolidPenStyle takes along with the thickness from ChartData.
            StrokeStyle = new global::SciChart.Drawing.Common.SolidPenStyle(System.Drawing.Color.FromArgb(ChartData.Color.ToAndroid().ToArgb()), (float)ChartData.SeriesStrokeThickness) { AntiAliasing = true };
            // The returned task is not awaited, so the constructor can return while the initial
            // points are still being appended.
            InitializeDataSeries(chartData.ChartDataPoint, chartData.LegendDisplayText, dataRange, OnInitalRenderingCompletedCommand);
        }

        /// <summary>
        /// Replaces the data series, copies the given points into it, and runs the completion
        /// command once the copy ends, or at once when there are no points; dataRange goes straight
        /// to the CircularDataSeries constructor.
        /// </summary>
        public async Task InitializeDataSeries(System.Collections.ObjectModel.ObservableCollection<HOBOChartDataPoint> points, string legendDisplayText, int dataRange = -1, ICommand OnInitalRenderingCompletedCommand = null)
        {
            DataSeries = new CircularDataSeries<DateTime, double>(dataRange)
            {
                SeriesName = legendDisplayText,
                AcceptsUnsortedData = true,
            };
            // Times and values are copied as two parallel arrays built from the same sequence,
            // before the handler is subscribed, so their lengths and order match.
            var times = points?.Select(p => p.time).ToArray();
            var values = points?.Select(p => p.value).ToArray();
            // The handler is attached to ChartData's collection, not to the points argument,
            // though the constructor passes the same one.
            ChartData.ChartDataPoint.CollectionChanged += ChartDataPointCollectionChanged;

            if (times?.Length > 0)
            {
                // The append runs off the UI thread, and SuspendUpdates holds back redraws until
                // the whole array is in.
                await Task.Run(() =>
                {
                    using (_chartSurface.SuspendUpdates())
                    {
                        DataSeries.Append(times, values);
                    }
                    ZoomExtentsXY();
                });
            }
            OnInitalRenderingCompletedCommand?.Execute(null);
        }

        /// <summary>
        /// Hides the base property behind the typed circular series: the getter yields null if
        /// another series type was set on the base, and the setter ignores null so the current
        /// series is kept.
        /// </summary>
        private new CircularDataSeries<DateTime, double> DataSeries
        {
            get => base.DataSeries as CircularDataSeries<DateTime, double>;
            set
            {
                if (value == null)
                {
                    return;
                }

                base.DataSeries = value;
            }
        }

        /// <summary>
        /// Replays collection changes on the main thread, wrapping each batch in SuspendUpdates.
        /// For example, a Replace at NewStartingIndex 5 with two items rewrites series points 5 and
        /// 6.
        /// </summary>
        private void ChartDataPointCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                // A Replace updates the matching points in place.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace && e.NewItems != null)
                {
                    using (_chartSurface.SuspendUpdates())
                    {
                        for (int i = 0; i < e.NewItems.Count; i++)
                        {
                            var point = (HOBOChartDataPoint)e.NewItems[i];
                            DataSeries.UpdateXAt(e.NewStartingIndex + i, point.time);
                            DataSeries.UpdateYAt(e.NewStartingIndex + i, point.value);
                        }

                        ZoomExtentsXY();
                    }

                    return;
                }

                // An empty add is handled as a removal. Each old item drops the
                // oldest point, which assumes removals happen at the front of the collection.
                if (e.NewItems == null || e.NewItems.Count == 0 || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
                {
                    // Stops here for a Reset from Clear, which carries no old items, and for FIFO
                    // series. Removing three items drops series point 0 three times, skipping once
                    // the series is empty.
                    if (e.OldItems == null || DataSeries.IsFifo) { return; }
                    using (_chartSurface.SuspendUpdates())
                    {
                        foreach (var item in e.OldItems)
                        {
                            var point = (HOBOChartDataPoint)item;
                            if (DataSeries.HasValues)
                            {
                                DataSeries.RemoveAt(0);
                            }
                        }

                        ZoomExtentsXY();
                    }

                    return;
                }

                // The remaining case appends the added items at the end in arrival order, whatever
                // index they were inserted at.
                using (_chartSurface.SuspendUpdates())
                {
                    foreach (var item in e.NewItems)
                    {
                        var point = (HOBOChartDataPoint)item;
                        AddHOBOPointToSeries(point);
                    }

                    ZoomExtentsXY();
                }
            });
        }

        private void AddHOBOPointToSeries(HOBOChartDataPoint point)
        {
            DataSeries.Append(point.time, point.value);
        }

        /// <summary>
        /// Changes only the time of the point at index; its value and the source collection are
        /// left as they are.
        /// </summary>
        public void UpdateXAt(int index, DateTime time)
        {
            using (_chartSurface.SuspendUpdates())
            {
                DataSeries.UpdateXAt(index, time);
            }
        }

        /// <summary>
        /// Rewrites each point's time, converted between the two time zone ids, pairing points[i]
        /// with series index i and leaving Y values alone; it assumes the series holds at least
        /// points.Count points.
        /// </summary>
        public void UpdateAxisData(IList<HOBOChartDataPoint> points, string sourceTimeZoneId, string targateTimeZoneId)
        {
            using (_chartSurface.SuspendUpdates())
            {
                for (int i = 0; i < points.Count; i++)
                {
                    var oldTime = points[i].time;
                    var time = DateHelpers.ConvertFromSourceToTarget(oldTime, sourceTimeZoneId, targateTimeZoneId);
                    DataSeries.UpdateXAt(i, time);
                }
            }
        }

        /// <summary>
        /// Fits both axes to the data, but skips until the axes are attached and the Y axis has a
        /// data range; any exception from the zoom is swallowed, so the collection handler keeps
        /// running.
        /// </summary>
        private void ZoomExtentsXY()
        {
            try
            {
                if (XAxis is null || YAxis is null || YAxis.DataRange is null)
                {
                    return;
                }

                using (_chartSurface.SuspendUpdates())
                {
                    _chartSurface.ZoomExtentsX();
                    _chartSurface.ZoomExtentsY();
                }
            }
            catch (Exception)
            {
            }
        }

        public ChartData ChartData
        {
            get => _chartData;
            // Null is ignored, which leaves the previous ChartData in place.
            private set
            {
                if (value is null)
                {
                    return;
                }

                _chartData = value;
                _chartData.PropertyChanged += ChartDataPropertyChanged;
            }
        }

        private void ChartDataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Visible is mirrored; other properties such as color are not reapplied here.
            if (e.PropertyName == nameof(ChartData.Visible))
            {
                IsVisible = ChartData.Visible;
            }
        }

        internal void ClearSeries()
        {
            // The series is emptied first. Clearing the collection then raises a Reset whose
            // OldItems is null, so the handler returns without touching the series.
            DataSeries.Clear();
            ChartData.ChartDataPoint.Clear();
        }

        public void TakeDown()
        {
            ClearSeries();

            // The queued Reset from ClearSeries may still run after this, and it does nothing for
            // the reason given there.
            ChartData.ChartDataPoint.CollectionChanged -= ChartDataPointCollectionChanged;
        }

        internal void SetSeriesStrokeColor(Android.Graphics.Color color)
        {
            // Takes the given Android color directly but keeps the thickness from ChartData.
            StrokeStyle = new global::SciChart.Drawing.Common.SolidPenStyle(System.Drawing.Color.FromArgb(color.ToArgb()), (float)ChartData.SeriesStrokeThickness) { AntiAliasing = true };
        }
    }
}
