using System;

namespace NordeTor.UI.EventArguments
{
    /// <summary>The chart's times are to be moved from one time zone to another.</summary>
    public class TimeZoneChangedEventArgs : EventArgs
    {
        public TimeZoneChangedEventArgs(string sourceTimeZoneId, string targetTimeZoneId)
        {
            SourceTimeZoneId = sourceTimeZoneId;
            TargetTimeZoneId = targetTimeZoneId;
        }

        public string SourceTimeZoneId { get; }
        public string TargetTimeZoneId { get; }
    }
}
