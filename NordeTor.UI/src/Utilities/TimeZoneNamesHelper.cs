using System;

namespace NordeTor.UI.Utilities
{
    public static class TimeZoneNamesHelper
    {
        /// <summary>
        /// Name of the time zone with this id, for standard or daylight saving time (e.g. "Central
        /// European Standard Time"); an id the system does not know is returned as it is.
        /// </summary>
        public static string GetTimezoneStandardName(string timeZoneId, bool isDaylightSavingTime)
        {
            try
            {
                var timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                return isDaylightSavingTime ? timeZone.DaylightName : timeZone.StandardName;
            }
            catch (Exception ex) when (ex is TimeZoneNotFoundException || ex is InvalidTimeZoneException)
            {
                return timeZoneId;
            }
        }
    }
}
