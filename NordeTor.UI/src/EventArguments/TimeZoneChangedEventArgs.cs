using System;
using System.Collections.Generic;
using LorraVex.HOBO;

namespace NordeTor.UI.EventArguments
{
    /// <summary>The chart's times are to be moved from one time zone to another.</summary>
    public class TimeZoneChangedEventArgs : EventArgs
    {
        public TimeZoneChangedEventArgs(string sourceTimeZoneId, string targetTimeZoneId, IDictionary<string, IList<HOBOChartDataPoint>> points = null)
        {
            Points = points ?? new Dictionary<string, IList<HOBOChartDataPoint>>();
            SourceTimeZoneId = sourceTimeZoneId;
            TargetTimeZoneId = targetTimeZoneId;
        }

        public string SourceTimeZoneId { get; }
        public string TargetTimeZoneId { get; }
        /// <summary>The points of each series group to move, by group id.</summary>
        public IDictionary<string, IList<HOBOChartDataPoint>> Points { get; }
    }
}
