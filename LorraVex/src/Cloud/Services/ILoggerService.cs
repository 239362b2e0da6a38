using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraVex.Cloud.Services
{
    /// <summary>
    /// Reads the loggers that a cloud account knows.
    /// </summary>
    public interface ILoggerService
    {
        Task<CloudResult> FilterLoggers(Dictionary<string, object> keyValuePairs, string username, string password);
        Task<CloudResult> GetLoggerLabels(string accountName, System.DateTime timerOfLastCall, string userName, string password);
    }
}
