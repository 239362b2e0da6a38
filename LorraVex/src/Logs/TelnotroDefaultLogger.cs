/*
 * Wraps a Serilog file logger behind the app's ILogger interface. The constructor works out the
 * log folder and log file path from the utility and config services. StartLogging then builds the
 * Serilog pipeline, stores it both in seriLogger and in the global Log.Logger, and sets
 * IsLoggingEnabled. Each level method writes only while logging is enabled and a logger exists, so
 * calls made before StartLogging or after StopLogging are dropped. The pipeline reads the shared
 * LoggingLevelSwitch, so EnableVerboseLogging changes the minimum level at run time without
 * rebuilding the logger.
 */
using System;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System.IO;
using Serilog.Sinks.File;
using LorraVex.Utilities;
using LorraVex.Common;

namespace LorraVex.Logs
{
    internal class TelnotroDefaultLogger : ILogger
    {
        protected Serilog.ILogger seriLogger;
        private readonly IUtilityService _utilityService;
        private readonly INordeTorService _nordeTorService;
        private bool _enableVerboseLogging;

        public string CurrentLogFilePath => _logFilePath;
        public string CurrentLogsFolderPath => _logFoldersPath;
        public bool IsLoggingEnabled { get; set; }

        public bool EnableVerboseLogging
        {
            get => _enableVerboseLogging;
            set
            {
                _enableVerboseLogging = value;
                // The switch is the one passed to MinimumLevel.ControlledBy, so the new level
                // applies at once to a running logger; false drops Verbose and Debug events and
                // keeps Information and above.
                level.MinimumLevel = _enableVerboseLogging ? LogEventLevel.Verbose : LogEventLevel.Information;
            }
        }

        protected string _logFilePath = null;
        protected string _logFoldersPath = null;
        private string _oldLogFolderName = "Logs";
        /// <summary>
        /// The object initializer runs after the constructor argument, so the switch actually
        /// starts at Verbose until EnableVerboseLogging is first assigned.
        /// </summary>
        protected LoggingLevelSwitch level = new LoggingLevelSwitch(LogEventLevel.Information) { MinimumLevel = LogEventLevel.Verbose };
        private string _styleError = "style=\"color: #ff0000\"";
        private string _styleDebug = "style=\"color: #ff8c00\"";
        private string _styleInformation = "style=\"color: #00ff00\"";
        private string _styleVerbose = "style=\"color: #0000ff\"";
        private string _styleWarning = "style=\"color: #ffcc00\"";

        public TelnotroDefaultLogger(IUtilityService utilityService, INordeTorService nordeTorService)
        {
            _nordeTorService = nordeTorService;
            _utilityService = utilityService;

            // The folder path comes from the utility service, while the file path below is built
            // separately from the default path plus the configured log folder name.
            _logFoldersPath = _utilityService.GetLogsPath();
            // The file sits in the app's log folder under the default path, for example
            // <default>/<LogFolderName>/ble_telnotro_log.txt.
            _logFilePath = Path.Combine(_utilityService.GetDefaultPath().Result, string.Format("{0}{1}ble_telnotro_log.txt", _nordeTorService.LogFolderName, Path.DirectorySeparatorChar));
        }

        private string ConvertToHTML(string input, LogEventLevel level)
        {
            string output;

            output = string.Format("<label {0}>", GetStyle(level));
            input = input.Replace("\n", "<br>");
            output += input + "</label><br>";
            return output;
        }

        private object GetStyle(LogEventLevel level)
        {
            switch (level)
            {
                case LogEventLevel.Debug:
                    return _styleDebug;

                case LogEventLevel.Warning:
                    return _styleWarning;

                case LogEventLevel.Information:
                    return _styleInformation;

                case LogEventLevel.Verbose:
                    return _styleVerbose;

                case LogEventLevel.Error:
                    return _styleError;

                default:
                    return "";
            }
        }

        public void Verbose(string message)
        {
            // The null check on seriLogger and the enabled flag must both pass, and every level
            // method below uses the same guard.
            if (IsLoggingEnabled && seriLogger != null)
                seriLogger.Verbose(message);
        }

        public void Debug(string message)
        {
            if (IsLoggingEnabled && seriLogger != null)
                seriLogger.Debug(message);
        }

        public void Error(string message)
        {
            if (IsLoggingEnabled && seriLogger != null)
                seriLogger.Error(message);
        }

        public void Information(string message)
        {
            if (IsLoggingEnabled && seriLogger != null)
                seriLogger.Information(message);
        }

        public void SetLogLevel(LogLevel level)
        {
        }

        public void Warning(string message)
        {
            if (IsLoggingEnabled && seriLogger != null)
                seriLogger.Warning(message);
        }

        public void StopLogging()
        {
            // The flag gate means a second StopLogging call does nothing.
            if (IsLoggingEnabled)
            {
                IsLoggingEnabled = false;

                // Because seriLogger is also Log.Logger, closing the global logger flushes the
                // buffered file sink before the reference is dropped.
                Log.CloseAndFlush();
                seriLogger = null;
            }
        }

        public void StartLogging()
        {
            // If a folder named by _oldLogFolderName exists under the default path, it is renamed
            // to the configured folder name before the file sink opens, so the new log file lands
            // beside the earlier ones.
            var oldPath = _utilityService.GetDefaultPath().Result + "/" + _oldLogFolderName;

            if (Directory.Exists(oldPath))
            {
                _utilityService.RenameFile(_oldLogFolderName, _nordeTorService.LogFolderName);
            }

            // File sink settings: lines are buffered and flushed every 30 seconds, a new file is
            // started at 100,000,000 bytes, and at most 2 files are kept. Each line shows a
            // millisecond timestamp, the thread id from ThreadIdEnricher, the message and any
            // exception. The sink's own levelSwitch is null, so filtering comes only from the
            // shared switch.
            seriLogger = Log.Logger = new LoggerConfiguration()
                .MinimumLevel.ControlledBy(level)
                .Enrich.With(new ThreadIdEnricher())
                .WriteTo.File(CurrentLogFilePath, levelSwitch: null, outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff} ({ThreadId}) {Message}{Exception}\n", buffered: true, flushToDiskInterval: TimeSpan.FromSeconds(30), retainedFileCountLimit: 2, rollOnFileSizeLimit: true, rollingInterval: RollingInterval.Infinite, fileSizeLimitBytes: 100000000)
                .CreateLogger();

            // Enabled is set only after seriLogger is assigned, so level methods never see the
            // flag true with no logger.
            IsLoggingEnabled = true;
        }

        public void ClearLogs()
        {
            // Resolves the utility service from the container rather than using _utilityService,
            // and passes the logs path to DeleteFile.
            NorsaFen.Current.GetInstance<IUtilityService>().DeleteFile(NorsaFen.Current.GetInstance<IUtilityService>().GetLogsPath());
        }

        public void CloseAndFlush()
        {
            // Flushes and closes the global logger but leaves IsLoggingEnabled and seriLogger
            // unchanged.
            Log.CloseAndFlush();
        }

        public string GetLogsPath()
        {
            return NorsaFen.Current.GetInstance<IUtilityService>().GetLogsPath();
        }

        /// <summary>
        /// Adds a ThreadId property holding Environment.CurrentManagedThreadId, which fills
        /// {ThreadId} in the output template. AddPropertyIfAbsent keeps a value that is already on
        /// the event.
        /// </summary>
        private class ThreadIdEnricher : ILogEventEnricher
        {
            public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
            {
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("ThreadId", Environment.CurrentManagedThreadId));
            }
        }
    }
}
