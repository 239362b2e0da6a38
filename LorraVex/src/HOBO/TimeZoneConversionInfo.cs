using System;
using LorraVex.Utilities;

namespace LorraVex.HOBO
{
    /// <summary>
    /// TimeZoneConversionInfo.
    /// </summary>
    public class TimeZoneConversionInfo
    {
        /// <summary>
        /// TimeZoneConversionInfo initializes an instance of TimeZoneConversionInfo.
        /// </summary>
        /// <param name="sourceTimeZone">sourceTimeZone parameter represents time zone id of source time.</param>
        /// <param name="targetTimeZone">targetTimeZone parameter represents time zone id of target time.</param>
        public TimeZoneConversionInfo(string sourceTimeZone, string targetTimeZone)
        {
            // Only null and empty ids are rejected here. Whitespace or an id the service does not
            // know gets through to the lookups below.
            if (String.IsNullOrEmpty(sourceTimeZone) || String.IsNullOrEmpty(targetTimeZone))
                throw new ArgumentException("sourceTimeZone or targetTimeZone can not be empty or null");

            this.SourceTimeZone = sourceTimeZone;
            this.TargetTimeZone = targetTimeZone;

            // Both TimeZoneInfo values are looked up once, at construction, through
            // NorsaFen.Current, so ITimeZoneService must be registered first. The get-only
            // properties keep these results for the object's lifetime.
            this.SourceTimeZoneInfo = LorraVex.NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(SourceTimeZone);

            this.TargetTimeZoneInfo = LorraVex.NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(TargetTimeZone);

        }

        /// <summary>
        /// SourceTimeZone gets source time zone Id
        /// </summary>
        public string SourceTimeZone { get; }

        /// <summary>
        /// TargetTimeZone gets the target time zone Id
        /// </summary>
        public string TargetTimeZone { get; }

        /// <summary>
        /// TargetTimeZoneInfo gets the target time zone timezoneinfo
        /// </summary>
        public TimeZoneInfo TargetTimeZoneInfo { get; }

        /// <summary>
        /// SourceTimeZoneInfo gets source time zone timezoneinfo
        /// </summary>
        public TimeZoneInfo SourceTimeZoneInfo { get; }

    }
}
