/*
 * Shared helpers for the BL tests. Sdk starts the session on every Reset, registers a per-request
 * bulk queue and a FakeUploadService only once per process, and clears the fake's state. Advertise
 * and Until poll until the SDK reaches an expected state or a timeout passes. FakeUploadService
 * records uploads and can hold them behind a gate, fail a set number of them with a network error,
 * or refuse those without a username. TempFileService maps paths onto a fresh temporary directory
 * for each instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LightInject;
using LorraVex;
using LorraVex.Bulk;
using LorraVex.Advertisements;
using LorraVex.Cloud;
using LorraVex.Devices;
using LorraVex.Devices.Mock;
using LorraVex.Platform.Devices;
using HOBOconnect.Tests.LorraVex;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Models;
using Xunit;

namespace HOBOconnect.Tests.BL
{
    /// <summary>
    /// The BL services resolve from the SDK session's static container, so the tests that use it
    /// run one after another and share one cloud upload.
    /// </summary>
    [CollectionDefinition("NorsaFen")]
    public class NorsaFenCollection { }

    internal static class Sdk
    {
        /// <summary>
        /// Guards _registered, so the two registrations run only on the first Reset in the process,
        /// even if tests reach Reset on different threads.
        /// </summary>
        private static readonly object Lock = new object();
        private static bool _registered;

        /// <summary>
        /// Resolves IUploadService and casts it, which holds only once Reset has registered
        /// FakeUploadService; read it after Reset.
        /// </summary>
        public static FakeUploadService Uploads => (FakeUploadService)NorsaFen.Current.GetInstance<IUploadService>();

        /// <summary>
        /// The host's services, then what the SDK registers for the bulk queues and the cloud
        /// upload, with an upload the tests control.
        /// </summary>
        public static void Reset()
        {
            LorraVexSession.Start();
            lock (Lock)
            {
                if (!_registered)
                {
                    // PerRequestLifeTime gives each resolve of IBulkOperationQueue its own
                    // BulkOperationQueue, so services that resolve a queue do not share items.
                    NorsaFen.RegisterService(typeof(IBulkOperationQueue), typeof(BulkOperationQueue), new PerRequestLifeTime());
                    // Registered with no lifetime argument; Uploads resolves this registration and
                    // casts it back to the fake.
                    NorsaFen.RegisterService(typeof(IUploadService), typeof(FakeUploadService));
                    _registered = true;
                }
            }
            // Clears the recorded uploads and the gate, error and refusal settings left by an
            // earlier test.
            Uploads.Reset();
        }

        /// <summary>
        /// The loggers advertise as a scanner hears them, again and again (one advertisement can go
        /// stale before the dispatcher's next tick), until the SDK lists each; their devices.
        /// </summary>
        public static async Task<List<Device>> Advertise(params MockNativeBleDevice[] mocks)
        {
            // The dispatcher is resolved once; every poll round re-registers all the mocks'
            // advertisements, blocking on each with Wait, then checks the device manager.
            var dispatcher = NorsaFen.Current.GetInstance<AdvertisementDispatcher>();
            await Until(() =>
            {
                foreach (var mock in mocks)
                    dispatcher.RegisterNewAdvertisement(mock, mock.DeviceAddress, string.Empty, mock.AdvertisementData, DeviceConnectionType.BLE, -60).Wait();
                // The round succeeds only when every mock's serial number is listed; otherwise
                // Until retries, and throws TimeoutException after its 20 second default.
                return mocks.All(m => NorsaFen.Current.DeviceManager.FindBySerialNumber(m.SerialNumber.ToString()) != null);
            });
            // The devices are looked up by the serial number's string form and returned in the
            // order the mocks were passed.
            return mocks.Select(m => (Device)NorsaFen.Current.DeviceManager.FindBySerialNumber(m.SerialNumber.ToString())).ToList();
        }

        /// <summary>
        /// The condition is checked before the deadline, so one that is already true returns at
        /// once. A condition still false after timeoutMs throws TimeoutException. With the default
        /// 20000 ms and a 20 ms delay, that is about 1000 polls at most.
        /// </summary>
        public static async Task Until(Func<bool> condition, int timeoutMs = 20000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow > end) throw new TimeoutException();
                await Task.Delay(20);
            }
        }
    }

    /// <summary>
    /// Records uploads; it can hold them behind a gate or report network errors first.
    /// </summary>
    public class FakeUploadService : IUploadService
    {
        /// <summary>
        /// Only uploads that pass the gate, the refusal check and the error count are added. Writes
        /// lock the list itself, and Reset clears it under the same lock.
        /// </summary>
        public readonly List<(string FileName, byte[] Data, string Username, string Password)> Uploaded = new List<(string, byte[], string, string)>();
        /// <summary>
        /// When set, every upload waits until the test completes this source; null lets uploads
        /// proceed at once.
        /// </summary>
        public TaskCompletionSource<bool> Gate;
        /// <summary>
        /// The number of calls still to fail with NetworkError. Each failing call decrements it:
        /// with 1, the first call fails and the second is recorded.
        /// </summary>
        public int NetworkErrors;
        /// <summary>Refuses a read-out sent with no account, as the cloud does.</summary>
        public bool RefuseWithoutAccount;

        public async Task<CloudResult> UploadHOBOData(string fileName, byte[] readOutData, string username, string password, CancellationToken cancellationToken, List<EventInfo> eventInfoList = null, List<TripInfo> tripInfoList = null)
        {
            // The gate is awaited before the other checks, so a held upload is neither refused nor
            // counted against NetworkErrors until it is released.
            if (Gate != null) await Gate.Task;
            // Refusal is checked before the error count, so a refused upload leaves NetworkErrors
            // unchanged and records nothing.
            if (RefuseWithoutAccount && string.IsNullOrEmpty(username))
                return new CloudResult(CloudConnectionStatus.Unauthorized, CloudType.InTemp);
            if (NetworkErrors > 0)
            {
                NetworkErrors--;
                return new CloudResult(CloudConnectionStatus.NetworkError, CloudType.InTemp);
            }
            lock (Uploaded) Uploaded.Add((fileName, readOutData, username, password));
            return new CloudResult(CloudConnectionStatus.Success, CloudType.InTemp);
        }

        /// <summary>
        /// Back to defaults: no recorded uploads, no gate, no pending errors and no refusal.
        /// </summary>
        public void Reset()
        {
            lock (Uploaded) Uploaded.Clear();
            Gate = null;
            NetworkErrors = 0;
            RefuseWithoutAccount = false;
        }
    }

    /// <summary>
    /// Only the wifi-only flag, which starts false.
    /// </summary>
    public class AppSettings : IAppSettings
    {
        public bool IsWifiOnlySettingEnabled { get; set; }
    }

    /// <summary>
    /// Files under a temporary root; relative paths are taken from that root.
    /// </summary>
    public class TempFileService : IFileService
    {
        /// <summary>
        /// A new directory named by a fresh Guid for each instance, so each test class instance
        /// writes to its own folder.
        /// </summary>
        public string RootDirectory { get; } = Path.Combine(Path.GetTempPath(), "bl-tests-" + Guid.NewGuid().ToString("N"));
        public string DetfaultLocation => RootDirectory;

        public TempFileService() => Directory.CreateDirectory(RootDirectory);

        /// <summary>
        /// Path.Combine returns the second part alone when it is rooted, so an absolute path, such
        /// as the ones the tests pass, is used as it is.
        /// </summary>
        private string Full(string path) => Path.Combine(RootDirectory, path);
        /// <summary>
        /// A null folder lists the root. A folder that does not exist gives an empty list instead
        /// of throwing.
        /// </summary>
        public List<string> GetAllFiles(string folder = null, IFileService.FileType fileType = IFileService.FileType.HOBO)
            => Directory.Exists(Full(folder ?? "")) ? Directory.GetFiles(Full(folder ?? "")).ToList() : new List<string>();
        /// <summary>
        /// A missing file gives null rather than an exception.
        /// </summary>
        public byte[] ReadFile(string relativePath) => File.Exists(Full(relativePath)) ? File.ReadAllBytes(Full(relativePath)) : null;
        public void CreateFolder(string folderName) => Directory.CreateDirectory(Full(folderName));
        public void DeleteFile(string relativePath) => File.Delete(Full(relativePath));
        /// <summary>
        /// Directory.Move also moves a single file; the method returns true whenever Move does not
        /// throw.
        /// </summary>
        public bool RenameFile(string oldFileNew, string newFileName) { Directory.Move(Full(oldFileNew), Full(newFileName)); return true; }
        public FileData CreateFile(byte[] data, string fileName, string folderRelativePath)
        {
            // The folder is created first so that writing into a new subfolder does not fail.
            // FilePath stays relative: folder ".ReadoutUploadQueue" and name "a.hobo" give those
            // two parts joined by Path.Combine.
            CreateFolder(folderRelativePath);
            File.WriteAllBytes(Full(Path.Combine(folderRelativePath, fileName)), data);
            return new FileData { DataArray = data, FileName = fileName, FilePath = Path.Combine(folderRelativePath, fileName) };
        }
        public bool FileExist(string relativePath) => File.Exists(Full(relativePath));
        public Task<FileData> PickFile() => throw new NotSupportedException();
        public Task<FileData> PickSaveFile(byte[] data, string suggestedName, string folder) => throw new NotSupportedException();
        public Task<string> PickSaveTextFile(List<string> data, string suggestedName, string folder) => throw new NotSupportedException();
        public string GetRootFolderPath() => RootDirectory;
        public bool IsDirectoryExists(string folderName) => Directory.Exists(Full(folderName));
        public void CopyFile(string sourceFile, string destinationFile, bool overrideExistingFile = true) => File.Copy(Full(sourceFile), Full(destinationFile), overrideExistingFile);
        public Task<bool> HasBroadSystemWideAccess() => Task.FromResult(false);
        public void SaveFile(string fileName, byte[] byteArray) => File.WriteAllBytes(Full(fileName), byteArray);
    }
}
