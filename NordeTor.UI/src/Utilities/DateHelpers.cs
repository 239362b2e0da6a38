/*
 * Static helpers that convert DateTime values between UTC and zones named by system time zone IDs,
 * plus one that cuts a time back to its whole hour and adds hours.
 */
using System;

namespace NordeTor.UI.Utilities
{
    public class DateHelpers
    {
        public static DateTime ConvertFromUTCDateToPreferredTimeZone(DateTime dateTime, string timeZoneId)
        {
            // ConvertTime throws when a Utc or Local Kind disagrees with the source zone, so the
            // Kind is cleared and the value is read as plain wall-clock time in that zone.
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
            // FindSystemTimeZoneById throws when the ID is not known on the platform.
            TimeZoneInfo preferredTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            return TimeZoneInfo.ConvertTime(dateTime, TimeZoneInfo.Utc, preferredTimeZone);
        }

        public static DateTime ConvertFromPreferredTimeZoneToUTC(DateTime dateTime, string timeZoneId)
        {
            TimeZoneInfo preferredTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
            return TimeZoneInfo.ConvertTime(dateTime, preferredTimeZone, TimeZoneInfo.Utc);
        }

        public static DateTime ConvertFromSourceToTarget(DateTime dateTime, string sourceTimeZoneId, string targetTimeZoneId)
        {
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified);
            TimeZoneInfo targetTimeZone = TimeZoneInfo.FindSystemTimeZoneById(targetTimeZoneId);
            TimeZoneInfo sourceTimeZone = TimeZoneInfo.FindSystemTimeZoneById(sourceTimeZoneId);

            return TimeZoneInfo.ConvertTime(dateTime, sourceTimeZone, targetTimeZone);
        }

        /// <summary>
        /// Truncates to the whole hour and adds the given hours, e.g. 10:37:12.500 with hours 2
        /// gives 12:00:00 the same day; hours 0 only truncates, and the sum can roll into the next
        /// day.
        /// </summary>
        public static DateTime SetTopOfnHour(DateTime InDateTime, int hours)
        {
            DateTime OutDateTime = InDateTime;
            TimeSpan ts1;
            TimeSpan ts2;

            //remove hours
            ts1 = OutDateTime.TimeOfDay;
            OutDateTime = OutDateTime.Subtract(ts1);

            //remove all mod hours time
            ts1 = ts1.Subtract(new TimeSpan(0, 0, ts1.Minutes, ts1.Seconds, ts1.Milliseconds));

            //add the number of hours to skip to the desired next interval
            ts2 = ts1.Add(new TimeSpan(0, hours, 0, 0, 0));
            OutDateTime = OutDateTime.Add(ts2);

            // Rebuilding from parts drops the ticks below one millisecond that the subtraction
            // above left behind, and keeps the Kind.
            OutDateTime = new DateTime(OutDateTime.Year, OutDateTime.Month, OutDateTime.Day, OutDateTime.Hour, OutDateTime.Minute, OutDateTime.Second, OutDateTime.Kind);

            return OutDateTime;

        }
    }
}
