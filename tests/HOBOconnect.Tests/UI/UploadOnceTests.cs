/*
 * Tests read-out uploads and configuration uploads through the app's services against the SDK's
 * upload recorder or a local cloud server. The queue tests hold uploads behind Sdk.Uploads.Gate,
 * check the queued state, then release the gate and wait for the result. After that they wait
 * again to catch any second send. The sign-in tests point the HOBOlink client at a local server
 * and log out and stop it in finally.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.Droid;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Cloud;
using LorraVex.Cloud.Upload.Configuration;
using LorraVex.Devices;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Services;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Services.LoginService;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Settings;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    /// <summary>Read-outs go to the cloud once each, and a started logger's configuration goes there too.</summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.CloudUploadTests")]
    public class UploadOnceTests
    {
        [Fact]
        public async Task A_sent_readout_leaves_the_queue_folder_and_list_and_settings_shown_again_do_not_send_it_again()
        {
            // StartSettings returns the UI container and a platform container that supplies the
            // share-file service.
            var (container, platform) = ShareLogsTests.StartSettings();
            if (!container.CanGetInstance(typeof(ISecureStorage), string.Empty))
                container.RegisterInstance<ISecureStorage>(new UISession.MemoryStorage());
            var files = container.GetInstance<IFileService>();
            files.CreateFile(new byte[] { 1, 4 }, "once.hobo", "");
            var list = container.GetInstance<UploadReadoutService>().ReadoutUploadFileService;
            // The gate is set before queuing and completed only after the list is checked, so the
            // file is seen while it is still queued.
            Sdk.Uploads.Gate = new TaskCompletionSource<bool>();
            container.GetInstance<IUploadReadoutQueueService>().AddReadoutToQueue("once.hobo", 1, "ann", "secret");
            // Granting storage permission makes the list load the queue.
            await list.OnStoragePermissionGranted();
            Assert.Contains(list.QueuedFiles, q => q.FileName == "once.hobo");

            Sdk.Uploads.Gate.SetResult(true);
            await Sdk.Until(() => !list.QueuedFiles.Any(q => q.FileName == "once.hobo"));
            // The file must be gone from the .ReadoutUploadQueue folder as well as from the list.
            Assert.False(files.FileExist(Path.Combine(".ReadoutUploadQueue", "once.hobo")));
            Preferences.UploadData = true;
            var settings = new SettingsViewModel(container.GetInstance<IPermissionService>(), container.GetInstance<IPlatformService>(),
                platform.GetInstance<IShareFileService>(), files);
            settings.UpdateValues();
            settings.UpdateValues();
            // The 500 ms pause gives a duplicate upload time to appear before the count is
            // checked.
            await Task.Delay(500);

            Assert.Single(Sdk.Uploads.Uploaded, u => u.FileName == "once.hobo");
        }

        /// <summary>Uploads already on: signing in sends the read-out queued with no account, with the account.</summary>
        [Fact]
        public async Task A_readout_made_before_signing_in_is_sent_with_the_account_signed_in_on_the_settings_tab()
        {
            var (container, platform) = ShareLogsTests.StartSettings();
            if (!container.CanGetInstance(typeof(ISecureStorage), string.Empty))
                container.RegisterInstance<ISecureStorage>(new UISession.MemoryStorage());
            var (app, _, url) = SdkJobsTests.Cloud();
            var files = container.GetInstance<IFileService>();
            var queue = container.GetInstance<IUploadReadoutQueueService>();
            var list = container.GetInstance<UploadReadoutService>().ReadoutUploadFileService;
            try
            {
                // Credentials are emptied, so the read-out is queued with no account.
                Preferences.Username = Preferences.Password = "";
                // The recorder refuses uploads that carry no account, so the first attempt fails
                // and the read-out stays queued.
                Sdk.Uploads.RefuseWithoutAccount = true;
                Preferences.UploadData = true;
                var settings = new SettingsViewModel(container.GetInstance<IPermissionService>(), container.GetInstance<IPlatformService>(),
                    platform.GetInstance<IShareFileService>(), files);
                settings.UpdateValues();
                // HOBOlink is pointed at the local server returned by SdkJobsTests.Cloud.
                NorsaFen.Current.CloudManager.HOBOlink.ChangeEnvironment(CloudEnvironment.Custom, url);
                files.CreateFile(new byte[] { 1, 5 }, "before.hobo", "");
                queue.AddReadoutToQueue("before.hobo", 1, Preferences.Username, Preferences.Password);
                await list.OnStoragePermissionGranted();
                // The test waits until the bulk service has no work items, so the attempt is over
                // before checking that the file is still listed.
                await Sdk.Until(() => !queue._bulkUploadService.GetAllWorkItems().Any());
                Assert.Contains(list.QueuedFiles, q => q.FileName == "before.hobo");

                settings.Username = "ann";
                settings.Password = "secret";
                // Signing in from the settings tab is what must send the queued read-out, now with
                // the username "ann".
                settings.TryLogin(null);

                await Sdk.Until(() => !list.QueuedFiles.Any(q => q.FileName == "before.hobo"));
                Assert.Single(Sdk.Uploads.Uploaded, u => u.FileName == "before.hobo" && u.Username == "ann");
            }
            finally
            {
                // Logging out and clearing HasLoggedIn leaves later tests in this collection
                // signed out.
                var login = container.GetInstance<HobolinkLoginService>();
                login.Logout();
                login.HasLoggedIn = false;
                await app.StopAsync();
            }
        }

        [Fact]
        public async Task Readouts_queued_one_after_another_run_in_one_execution_each_sent_once()
        {
            Sdk.Reset();
            var files = new TempFileService();
            // The service is built directly over temporary files, without the UI container.
            var service = new BulkUploadService(files, new AppSettings(), new WorkItemSerialization(files), new WorkItemFactory(files, new AppSettings(), null), null);
            Sdk.Uploads.Gate = new TaskCompletionSource<bool>();

            // Add takes a full path, so the root directory is joined to the file's relative path.
            service.Add(Path.Combine(files.RootDirectory, files.CreateFile(new byte[] { 1 }, "first.hobo", "").FilePath), 1, "ann", "secret");
            // The gate holds the first upload, so the second Add arrives while it is still
            // running.
            Assert.True(service.UploadIsInProgress);
            service.Add(Path.Combine(files.RootDirectory, files.CreateFile(new byte[] { 2 }, "second.hobo", "").FilePath), 1, "ann", "secret");
            Sdk.Uploads.Gate.SetResult(true);
            // Polling waits for two uploads and an idle service. The 300 ms pause then lets any
            // extra send show.
            await Sdk.Until(() => Sdk.Uploads.Uploaded.Count >= 2 && !service.UploadIsInProgress);
            await Task.Delay(300);

            // Array equality needs exactly two uploads, first then second, which rules out a
            // resend or a reordering.
            Assert.Equal(new[] { "first.hobo", "second.hobo" }, Sdk.Uploads.Uploaded.Select(u => u.FileName).ToArray());
        }

        [Fact]
        public async Task A_logger_started_while_signed_in_has_its_configuration_in_the_cloud()
        {
            // Binding port 0 makes the OS pick a free port. The listener is stopped so that the
            // server can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var app = global::CloudServer.Server.Start(port, Path.Combine(LorraVexSession.Folder, "configuration-server"), out var store);
            var (container, _) = ShareLogsTests.StartSettings();
            NorsaFen.RegisterService(typeof(IConfigurationUploadService), typeof(ConfigurationUploadService));
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var mock = new MockNativeBleDevice(20123514, 0x2301, 0x00, 80);
            var device = new Device(NorsaFen.Current.GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            try
            {
                // The store is locked while the server's threads share it.
                lock (store) store.AddUser("ann", "secret");
                NorsaFen.Current.CloudManager.HOBOlink.ChangeEnvironment(CloudEnvironment.Custom, $"http://127.0.0.1:{port}/");
                // Login must return Ok before the logger is started, so the configuration upload
                // runs while signed in.
                Assert.Equal(CloudConnectionStatus.Ok, await container.GetInstance<HobolinkLoginService>().TryLoginToHobolinkAsync("ann", "secret"));
                await device.Connect("", CancellationToken.None);

                Assert.True(await new DeviceDetailsViewModel(container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>()) { Device = device }.StartLogging());

                // The serial number in the stored configuration matches the simulated logger's
                // 20123514.
                lock (store) Assert.Contains(store.State.Configurations, c => (string)c["serial_number"] == "20123514");
            }
            finally
            {
                // Logging out, disconnecting and stopping the server run even when an assert
                // fails.
                container.GetInstance<HobolinkLoginService>().Logout();
                await device.Disconnect();
                await app.StopAsync();
            }
        }
    }
}
