using System;
using LorraVex.Common;
using LorraVex.HOBO;
using LorraVex.Sensors;
using NordeTor.BL.Extensions;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace NordeTor.UI.Models.Chart
{
    /// <summary>
    /// One series of a chart: its points, the channel and device it comes from, and how its axis
    /// and legend are shown. Visible, Title, LegendDisplayText, Units and Color notify the chart when they
    /// change.
    /// </summary>
    public class ChartData : ObservableObject
    {
        private bool _visible;
        private string _title;
        private string _legendDisplayText;
        private string _units;
        private Color _color;

        public string Tag { get; set; }
        public int GroupId { get; set; }
        /// <summary>Points live only while the app runs; a stored dashboard keeps its series without them.</summary>
        [JsonIgnore]
        public CircularObservableCollection<HOBOChartDataPoint> ChartDataPoint { get; set; }
        public bool IsYAxisVisible { get; set; }
        public bool OppositePosition { get; set; }
        public bool IsStatisticalData { get; set; }
        public SENSOR_TYPEID ChannelType { get; set; }
        public int ChannelNumber { get; set; }
        public string DeviceSN { get; set; }
        public string DeviceName { get; set; }
        public string DeviceDisplayName { get; set; }
        public string SiUnit { get; set; }
        public string UsUnit { get; set; }
        public float SeriesStrokeThickness { get; set; } = 2;

        public bool Visible { get => _visible; set => SetProperty(ref _visible, value); }
        public string Title { get => _title; set => SetProperty(ref _title, value); }
        public string LegendDisplayText { get => _legendDisplayText; set => SetProperty(ref _legendDisplayText, value); }
        public string Units { get => _units; set => SetProperty(ref _units, value); }
        public Color Color { get => _color; set => SetProperty(ref _color, value); }

        /// <summary>Appends a reading at the given time to the series.</summary>
        public void AddSensorData(DateTime time, double value)
        {
            ChartDataPoint.Add(new HOBOChartDataPoint(time, value));
        }
    }
}
