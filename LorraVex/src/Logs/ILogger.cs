namespace LorraVex.Logs
{
    /// <summary>
    /// The SDK's log: one line a message, at the level of the method called.
    /// </summary>
    public interface ILogger
    {
        string CurrentLogFilePath { get; }
        string CurrentLogsFolderPath { get; }
        bool IsLoggingEnabled { get; set; }
        bool EnableVerboseLogging { get; set; }

        void Verbose(string message);
        void Debug(string message);
        void Information(string message);
        void Warning(string message);
        void Error(string message);
        void SetLogLevel(LogLevel level);

        void StartLogging();
        void StopLogging();
        void ClearLogs();
        void CloseAndFlush();
        string GetLogsPath();
    }
}
