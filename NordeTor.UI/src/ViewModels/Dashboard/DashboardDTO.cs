using System.Collections.Generic;
using NordeTor.UI.Enums;
using NordeTor.UI.Models.Chart;
using LorraVex.Sensors;

namespace NordeTor.UI.ViewModels.Dashboard
{
    /// <summary>A dashboard as it is stored in the preferences: its widgets.</summary>
    public class DashboardDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<WidgetDTO> Widgets { get; set; } = new List<WidgetDTO>();
    }

    /// <summary>A dashboard widget as it is stored: its kind, name and the series it shows.</summary>
    public class WidgetDTO
    {
        public int WidgetId { get; set; }
        public int DashboardId { get; set; }
        public WidgetType WidgetType { get; set; }
        public string WidgetName { get; set; }
        public List<ChartData> ChartDataSource { get; set; } = new List<ChartData>();

        /// <summary>The same widget of the same dashboard, as the repository removes a widget by a copy made from its view model.</summary>
        public override bool Equals(object obj) => obj is WidgetDTO widget && widget.WidgetId == WidgetId && widget.DashboardId == DashboardId;

        public override int GetHashCode() => WidgetId;
    }

    /// <summary>A logger channel shown on a widget.</summary>
    public class WidgetChannel
    {
        public string SerialNumber { get; set; }
        public string DeviceName { get; set; }
        public int ChannelNumber { get; set; }
        public SENSOR_TYPEID SensorType { get; set; }
        public string DisplayName { get; set; }
        public string UsUnit { get; set; }
        public string SiUnit { get; set; }
    }
}
