/*
 * Sets up the shared service container that the SDK tests run against, once per test run. Start
 * registers the host-side services (utilities, app information, platform, network and an in-memory
 * logger) and the SDK's own services, then switches BLE on. Later calls return NorsaFen.Current
 * without registering again. The host classes answer with fixed values and keep files under a
 * temporary folder unique to the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using LorraVex;
using LorraVex.Cloud;
using LorraVex.Common;
using LorraVex.Firmware;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Platform.Network;
using LorraVex.Utilities;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// Registers with the SDK the services that the host app hands it (platform, network, app
    /// information, file paths), and the SDK's own services, once per test run.
    /// </summary>
    public static class LorraVexSession
    {
        /// <summary>
        /// Serializes Start so that tests running in parallel register the services only once.
        /// </summary>
        private static readonly object Gate = new object();
        private static bool _started;

        /// <summary>
        /// A new GUID per run keeps files from different runs in separate temporary folders.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "lorravex-tests-" + Guid.NewGuid().ToString("N"));

        public static NorsaFen Start()
        {
            lock (Gate)
            {
                if (!_started)
                {
                    Directory.CreateDirectory(Folder);
                    NorsaFen.RegisterService(typeof(IUtilityService), typeof(HostUtilityService));
                    NorsaFen.RegisterService(typeof(INordeTorService), typeof(HostAppService));
                    NorsaFen.RegisterService(typeof(IPlatformInfo), typeof(HostPlatformInfo));
                    NorsaFen.RegisterService(typeof(INetworkService), typeof(HostNetworkService));
                    NorsaFen.RegisterService(typeof(ILogger), typeof(MemoryLogger));
                    NorsaFen.RegisterService(typeof(IResourceService), typeof(ResourceService));
                    NorsaFen.RegisterService(typeof(IWebService), typeof(WebService));
                    NorsaFen.RegisterService(typeof(IFirmwareManager), typeof(FirmwareManager));
                    NorsaFen.RegisterService(typeof(ICloudManager), typeof(CloudManager));
                    NorsaFen.RegisterService(typeof(IBLEInfo), typeof(BLEInfo));
                    NorsaFen.RegisterService(typeof(ITimeZoneService), typeof(TimeZoneService));
                    // Runs after every registration, since getting IBLEInfo needs its registration
                    // in place; BLE is reported on so connects can proceed.
                    NorsaFen.Current.GetInstance<IBLEInfo>().CurrentState = BLEState.On;
                    _started = true;
                }
            }
            // Returned on every call, including those made after the first setup.
            return NorsaFen.Current;
        }

        /// <summary>
        /// Keeps the SDK's log lines in memory.
        /// </summary>
        public class MemoryLogger : ILogger
        {
            /// <summary>
            /// Shared by every thread that logs; each add and the clear lock the list itself.
            /// </summary>
            public readonly List<string> Lines = new List<string>();
            public string CurrentLogFilePath => null;
            public string CurrentLogsFolderPath => null;
            public bool IsLoggingEnabled { get; set; } = true;
            public bool EnableVerboseLogging { get; set; }
            public void Verbose(string message) => Add(message);
            public void Debug(string message) => Add(message);
            public void Information(string message) => Add(message);
            public void Warning(string message) => Add(message);
            public void Error(string message) => Add(message);
            public void SetLogLevel(LogLevel level) { }
            public void StartLogging() { }
            public void StopLogging() { }
            public void ClearLogs() { lock (Lines) Lines.Clear(); }
            public void CloseAndFlush() { }
            public string GetLogsPath() => null;
            private void Add(string message) { lock (Lines) Lines.Add(message); }
        }

        private class HostUtilityService : IUtilityService
        {
            /// <summary>
            /// Default file path and log folder both sit under the run's temporary folder.
            /// </summary>
            public Task<string> GetDefaultPath() => Task.FromResult(Folder);
            public string GetLogsPath() => Path.Combine(Folder, "logs");
            public string GetUserName() => "tester";
            /// <summary>
            /// Only deletes a file that exists, so deleting a missing path is a no-op.
            /// </summary>
            public void DeleteFile(string path) { if (File.Exists(path)) File.Delete(path); }
            public bool RenameFile(string oldFileName, string newFileName) { File.Move(oldFileName, newFileName); return true; }
        }

        private class HostAppService : INordeTorService
        {
            public string ApplicationName => "HOBOconnect";
            /// <summary>
            /// Connect mode is the SDK mode the host app reports it needs.
            /// </summary>
            public SDKMode RequiredSdkMode => SDKMode.Connect;
            public string LogFolderName => "logs";
            public string RootFolderName => Folder;
            public string AppVersion => "1.0";
            public int NumberOfMockDevices => 0;
            public IEnumerable<string> GetSupportedDevices() => new string[0];
        }

        private class HostPlatformInfo : IPlatformInfo
        {
            public Platform CurrentPlatform => Platform.Android;
            public Idiom CurrentIdiom => default(Idiom);
            public Version SystemVersion => new Version(10, 0);
        }

        private class HostNetworkService : INetworkService
        {
            public event EventHandler<bool> ConnectivityChanged;
            public IList<NetworkProfile> ConnectionProfiles => new List<NetworkProfile>();
            /// <summary>
            /// Reports network access as available, while IsReachable always answers false whatever
            /// URL or timeout it is given.
            /// </summary>
            public bool HasNetworkAccess() => true;
            public Task<bool> IsReachable(string url = "https://www.google.com", int msTimeout = 5000) => Task.FromResult(false);
            public bool IsCellularOnly() => false;
        }
    }
}
