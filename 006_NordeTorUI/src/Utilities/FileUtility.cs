using LorraVex.Devices;
using LorraVex.Devices.Properties;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace NordeTor.UI.Utilities
{
    public static class FileUtility
    {
        /// <summary>
        /// Name is "&lt;description or serial&gt; yyyy-MM-dd HH_mm_ss &lt;zone&gt;", with " (Data
        /// &lt;zone&gt;)" added when a data time zone is given.
        /// </summary>
        public static string GetHoboFileName(Device device, DateTime creationTime, TimeZoneInfo timeZoneInfo = null, TimeZoneInfo dataTimeZone = null)
        {
            if (timeZoneInfo == null)
                timeZoneInfo = TimeZoneInfo.Local;
            PropertyEntry description = device.GetProperty("Description");
            DateTime deploymentStartTime = device.GetProperty("StartTime").GetPropertyValue().AsDateTime;
            // Falls back to the serial number when the description property is missing or empty.
            string basename = description != null && !string.IsNullOrEmpty(description.GetPropertyValue().AsString) ? description.GetPropertyValue().AsString : device.SerialNumber;
            basename = RemoveInvalidCharactersForFileName(basename);
            // Dots are removed so the name cannot be confused with an extension.
            basename = basename.Replace(".", "");
            // This solves the following use case:  I generate a file during XL-Daylight savings time and it ends up being -6
            // I then change the logger to CDT and members are not matching.
            TimeSpan timeSpan = timeZoneInfo.GetUtcOffset(creationTime);
            // Underscores in the format keep colons out of the name; the final Replace only
            // catches a colon coming from the culture's date format.
            string datetimestamp = new DateTimeOffset(creationTime, timeSpan).ToString(" yyyy-MM-dd HH_mm_ss").Replace(":", "");

            string timezone = TimeZoneNamesHelper.GetTimezoneStandardName(timeZoneInfo.Id, timeZoneInfo.IsDaylightSavingTime(creationTime));
            // Daylight saving is tested with timeZoneInfo, not dataTimeZone, at the deployment
            // start time.
            string datatimezone = dataTimeZone != null ? TimeZoneNamesHelper.GetTimezoneStandardName(dataTimeZone.Id, timeZoneInfo.IsDaylightSavingTime(deploymentStartTime)) : null;
            return (basename + datetimestamp + " " + timezone + (datatimezone != null ? " (Data " + datatimezone + ")" : ""));
        }

        /// <summary>
        /// Same as the overload above, but the base name comes from deviceName instead of the
        /// device description.
        /// </summary>
        public static string GetHoboFileName(Device device, DateTime creationTime, string deviceName, TimeZoneInfo timeZoneInfo = null, TimeZoneInfo dataTimeZone = null)
        {
            if (timeZoneInfo == null)
                timeZoneInfo = TimeZoneInfo.Local;

            DateTime deploymentStartTime = device.GetProperty("StartTime").GetPropertyValue().AsDateTime;
            string basename = deviceName;
            basename = RemoveInvalidCharactersForFileName(basename);
            basename = basename.Replace(".", "");
            // This solves the following use case:  I generate a file during XL-Daylight savings time and it ends up being -6
            // I then change the logger to CDT and members are not matching.
            TimeSpan timeSpan = timeZoneInfo.GetUtcOffset(creationTime);
            string datetimestamp = new DateTimeOffset(creationTime, timeSpan).ToString(" yyyy-MM-dd HH_mm_ss").Replace(":", "");

            string timezone = TimeZoneNamesHelper.GetTimezoneStandardName(timeZoneInfo.Id, timeZoneInfo.IsDaylightSavingTime(creationTime));
            string datatimezone = dataTimeZone != null ? TimeZoneNamesHelper.GetTimezoneStandardName(dataTimeZone.Id, timeZoneInfo.IsDaylightSavingTime(deploymentStartTime)) : null;
            return (basename + datetimestamp + " " + timezone + (datatimezone != null ? " (Data " + datatimezone + ")" : ""));
        }

        private static string RemoveInvalidCharactersForFileName(string fileName)
        {
            // Removes backslash, slash, colon, asterisk, question mark, double quote, angle
            // brackets and pipe.
            Regex rx = new Regex("[\\\\/:*?\"<>|]");
            string result = rx.Replace(fileName, "");
            return result;
        }

        /// <summary>
        /// Returns a file name without directory or extension, with "(n)" appended when n existing
        /// files contain the name, e.g. two matches give "log(2)".
        /// </summary>
        public static string GetVersionedFileNameIfExist(string fullPath)
        {
            string requestedFileName = Path.GetFileNameWithoutExtension(fullPath);
            string requestedFileDirectory = Path.GetDirectoryName(fullPath);

            if (Directory.Exists(requestedFileDirectory))
            {
                var files = Directory.GetFiles(requestedFileDirectory);
                // Substring match on full paths, so any file whose path contains the name is
                // counted.
                if (files.Any(f => f.Contains(requestedFileName)))
                {
                    var count = files.Where(f => f.Contains(requestedFileName)).Count();
                    return string.Format("{0}({1})", requestedFileName, count);

                }
            }

            return requestedFileName;
        }
    }
}
