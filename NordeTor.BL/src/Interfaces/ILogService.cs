/*
 * Starts, stops and clears application logging, and gives the path of the log folder.
 */
namespace NordeTor.BL.Interfaces
{
    public interface ILogService
    {
        void StartLogging();
        void StopLogging();
        void ClearLogs();

        string GetLogFolderPath();
    }
}
