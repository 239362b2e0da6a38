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
            string datetimestamp = new DateTimeOffset(creationTime.Kind == DateTimeKind.Unspecified ? creationTime : TimeZoneInfo.ConvertTime(creationTime, timeZoneInfo), timeSpan).ToString(" yyyy-MM-dd HH_mm_ss").Replace(":", "");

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
            string datetimestamp = new DateTimeOffset(creationTime.Kind == DateTimeKind.Unspecified ? creationTime : TimeZoneInfo.ConvertTime(creationTime, timeZoneInfo), timeSpan).ToString(" yyyy-MM-dd HH_mm_ss").Replace(":", "");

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
        /// Returns a file name without directory or extension, with "(n)" appended, one above the
        /// highest existing version, when the name exists, e.g. "log" and "log(1)" give "log(2)".
        /// </summary>
        public static string GetVersionedFileNameIfExist(string fullPath)
        {
            string requestedFileName = Path.GetFileNameWithoutExtension(fullPath);
            string requestedFileDirectory = Path.GetDirectoryName(fullPath);

            if (Directory.Exists(requestedFileDirectory))
            {
                var files = Directory.GetFiles(requestedFileDirectory);
                // Only file names equal to the name, or to the name followed by "(n)", are counted.
                Regex versionRx = new Regex("^" + Regex.Escape(requestedFileName) + "(?:\\((\\d{1,9})\\))?$");
                var versions = files.Select(f => versionRx.Match(Path.GetFileNameWithoutExtension(f))).Where(m => m.Success).ToList();
                if (versions.Any())
                {
                    var count = versions.Max(m => m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0) + 1;
                    return string.Format("{0}({1})", requestedFileName, count);

                }
            }

            return requestedFileName;
        }
    }
}
