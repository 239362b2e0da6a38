using System;
using System.Threading.Tasks;

namespace LorraVex.Utilities
{
    /// <summary>
    /// Files and folders of the platform the SDK runs on.
    /// </summary>
    public interface IUtilityService
    {
        Task<string> GetDefaultPath();
        string GetLogsPath();
        string GetUserName();
        void DeleteFile(string path);
        bool RenameFile(string oldFileName, string newFileName);
    }

    /// <summary>
    /// Time zones by id, and the id loggers store for a zone.
    /// </summary>
    public interface ITimeZoneService
    {
        /// <summary>
        /// The IANA id (such as America/New_York) of the zone with this system id.
        /// </summary>
        string GetTimeZoneId(string systemTimeZoneId);

        TimeZoneInfo GetTimeZoneInfoById(string timeZoneId);
    }

    /// <summary>
    /// Time zones through the runtime's own zone data, which knows both IANA and Windows ids.
    /// </summary>
    public class TimeZoneService : ITimeZoneService
    {
        public string GetTimeZoneId(string systemTimeZoneId)
        {
            if (TimeZoneInfo.TryConvertWindowsIdToIanaId(systemTimeZoneId, out var ianaId))
                return ianaId;
            return systemTimeZoneId;
        }

        /// <summary>
        /// An unknown id gives UTC.
        /// </summary>
        public TimeZoneInfo GetTimeZoneInfoById(string timeZoneId)
        {
            if (string.IsNullOrEmpty(timeZoneId))
                return TimeZoneInfo.Utc;
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            }
            catch (TimeZoneNotFoundException)
            {
                return TimeZoneInfo.Utc;
            }
            catch (InvalidTimeZoneException)
            {
                return TimeZoneInfo.Utc;
            }
        }
    }
}
