/*
 * Runs SDK jobs end to end against simulated BLE loggers and an in-process cloud server: PDF
 * reports of read-out data files, shipment storage in the cloud, bulk offload of two loggers, and
 * a firmware update. Connected builds a device from a mock and links it. ReadOut launches and
 * offloads that device and parses the offloaded image. Cloud starts the server on a free loopback
 * port. RegisterAccountServices adds the named cloud account services to the SDK's static
 * container. The jobs reach the SDK's static container, current device manager and cloud clients,
 * so most of them start a session before anything else.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Bulk;
using LorraVex.Cloud;
using LorraVex.Cloud.InTemp;
using LorraVex.Cloud.Services;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Devices.Properties;
using LorraVex.Devices.Configuration;
using LorraVex.Firmware;
using LorraVex.HOBO;
using LorraVex.HOBO.Export.PDF;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.BLE.Mock;
using LorraVex.Platform.Network;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using NordeTor.BL.Services;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// These jobs share the SDK's device manager, the cloud clients' static base URL and the
    /// session's rebooting flag (which a firmware update raises and discovery obeys), so they run
    /// alone, after the parallel tests.
    /// </summary>
    [CollectionDefinition("SDK jobs", DisableParallelization = true)]
    public class SdkJobsCollection { }

    /// <summary>
    /// SDK jobs that no screen of this version starts, each run from its own call against
    /// simulated loggers and the cloud stand-in.
    /// </summary>
    [Collection("SDK jobs")]
    public class SdkJobsTests
    {
        /// <summary>
        /// Builds the device as discovery would, from the mock's own advertisement at a signal
        /// strength of -60. It fills the sensor definitions first, then asserts that Connect
        /// returns the same device object, so a failed link stops the test here.
        /// </summary>
        internal static Device Connected(MockNativeBleDevice mock)
        {
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var device = new Device(logger, new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            Assert.Same(device, device.Connect("", CancellationToken.None).Result);
            return device;
        }

        /// <summary>The cloud stand-in on a free port of this machine, its data in a folder of its own.</summary>
        internal static (Microsoft.AspNetCore.Builder.WebApplication app, string folder, string url) Cloud()
        {
            // Binding port 0 makes the system pick a free loopback port. The listener is stopped
            // right away so the cloud server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The data folder is named after the port and sits under the session folder, so two
            // servers started in one session keep separate state.
            var folder = Path.Combine(LorraVexSession.Folder, "cloud-" + port);
            var app = global::CloudServer.Server.Start(port, folder, out var store);
            // This is the one account the jobs sign in with, added under the store's lock.
            lock (store) store.AddUser("ann", "secret");
            return (app, folder, $"http://127.0.0.1:{port}/");
        }

        /// <summary>
        /// The cloud account services as the SDK's common services name them (the Android
        /// bootstrapper registers those, the test session does not).
        /// </summary>
        private static void RegisterAccountServices()
        {
            // NorsaFen's container is a private static field, read by reflection. If the field is
            // renamed, GetField returns null and this line throws.
            var sdk = (IServiceContainer)typeof(NorsaFen).GetField("Container", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // A service is registered only where its name is not yet taken, so repeated calls keep
            // the first registration. For "InTemp" the type resolved is
            // LorraVex.Cloud.InTemp.InTempAccountService, and PerContainerLifetime gives one
            // instance per container.
            foreach (var name in new[] { "HOBOlink", "InTemp" })
                if (!sdk.CanGetInstance(typeof(IAccountService), name))
                    sdk.Register(typeof(IAccountService), typeof(NorsaFen).Assembly.GetType($"LorraVex.Cloud.{name}.{name}AccountService"), name, new PerContainerLifetime());
        }

        /// <summary>
        /// A logger named and launched, read out after a few records, as a parsed data file.
        /// </summary>
        private static HOBOParsedFile ReadOut(MockNativeBleDevice mock)
        {
            var device = Connected(mock);
            try
            {
                // Description is set before ConfigureDevice so that the configuration writes it to
                // the logger; the PDF job later looks for it in the report.
                device.SetProperty("Description", new PropertyValue(TAG_TYPEID.TYPEIDString, "North tank"));
                Assert.Equal(ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, device.ConfigureDevice().Result.ConfigureState);
                // Gives the launched logger time to log records before its memory is offloaded.
                Thread.Sleep(1200);
                Assert.True(device.OffloadDeviceMemory(CancellationToken.None).Result);
            }
            finally
            {
                // Disconnecting in finally keeps a failed assertion from leaving the mock linked.
                device.Disconnect().Wait();
            }
            // DeviceMemory still holds the offloaded image after the disconnect; its header and
            // data are parsed into the returned file.
            return new HOBOBufferParser().Parse(device.DeviceMemory.GetHeaderAndDeviceData()).Result;
        }

        [Fact]
        public async Task PdfReport_OfAReadOutFile_NamesTheLoggerAndItsReadings()
        {
            RegisterAccountServices();
            // Serial 20123501 and model code 0x2301 come back in the report's text as "20123501"
            // and "MX2301".
            var file = ReadOut(new MockNativeBleDevice(20123501, 0x2301, 0x00, 80));
            var temperature = file.ChannelDataList.First(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature).GetData();
            var details = new Dictionary<string, string> { ["USER_FIRST_AND_LAST_NAME"] = "Ann Lee", ["USER_EMAIL_ADDRESS_LENGTH"] = "ann@example.com", ["READOUT_DATE_LEN"] = "01-Jan-2025 10:00:00" };

            var pdf = await new PdfFileGenerator(new PdfGenerationService()).GeneratePdfReport(file, false, LorraVexSession.Folder, "report.pdf", details, new List<byte[]>(), true, "UTC", "UTC", CancellationToken.None);

            // The bytes returned and the report.pdf written to the session folder must be
            // identical.
            Assert.Equal(pdf, File.ReadAllBytes(Path.Combine(LorraVexSession.Folder, "report.pdf")));
            using (var document = UglyToad.PdfPig.PdfDocument.Open(pdf))
            {
                // The pages' text is joined so each expected string can be found anywhere. ##.00
                // drops a leading zero where 0.00 keeps it: 23.456 gives "23.46" both ways, but
                // 0.5 gives ".50" against "0.50".
                var text = string.Join("\n", document.GetPages().Select(p => p.Text));
                Assert.Contains("20123501", text);
                Assert.Contains("North tank", text);
                Assert.Contains("MX2301", text);
                Assert.Contains(temperature.Average(p => p.value).ToString("##.00"), text);
                Assert.Contains(temperature[0].value.ToString("0.00"), text);
                // Every word's right edge lies within its page's width, so no text runs past the
                // page.
                Assert.All(document.GetPages(), p => Assert.All(p.GetWords(), w => Assert.InRange(w.BoundingBox.Right, 0, p.Width)));

                // The words right of a label on its row, or on the row below it.
                List<UglyToad.PdfPig.Content.Word> Row(List<UglyToad.PdfPig.Content.Word> words, string label, int below = 0)
                {
                    // The first word equal to the label anchors the row.
                    var start = words.First(w => w.Text == label).BoundingBox;
                    // PDF y grows upward, so a word on the row below has a Bottom one CellHeight
                    // lower. With below = 1 the test keeps words whose Bottom is within 1 unit of
                    // start.Bottom - CellHeight. Only words right of the label are kept, ordered
                    // left to right.
                    return words.Where(w => Math.Abs(w.BoundingBox.Bottom - start.Bottom + below * PDFTable.CellHeight) < 1 && w.BoundingBox.Left > start.Left).OrderBy(w => w.BoundingBox.Left).ToList();
                }
                // The summary columns and the data row are compared with the non-event channels,
                // in their list order.
                var channels = file.ChannelDataList.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
                var summary = document.GetPage(1).GetWords().ToList();
                // The Count row must list each channel's point count as an integer, and the Max
                // row each channel's maximum formatted ##.00.
                Assert.Equal(channels.Select(c => c.GetData().Count.ToString()), Row(summary, "Count").Select(w => w.Text));
                Assert.Equal(channels.Select(c => c.GetData().Max(p => p.value).ToString("##.00")), Row(summary, "Max").Select(w => w.Text));
                // The data table's first row: each channel's reading right of the Date/Time, left of the Events column.
                var data = document.GetPages().Select(p => p.GetWords().ToList()).First(w => w.Any(x => x.Text == "#"));
                // Row(data, "#", 1) is the first data row, and its last two words are taken as
                // readings. The next equality holds only for a file with two non-event channels
                // whose row has nothing in its Events cell.
                var readings = Row(data, "#", 1).TakeLast(2).ToList();
                Assert.Equal(channels.Select(c => DeviceSensors.FormatReading(c.GetData()[0].value, c.GetSiPrecisionStringFormat())), readings.Select(w => w.Text));
                // The second reading must end left of the Event header on the header row, so it
                // stands in a channel column and not under Events.
                Assert.True(readings[1].BoundingBox.Right < Row(data, "#").Last(w => w.Text == "Event").BoundingBox.Left);
            }
        }

        [Fact]
        public async Task PdfReport_OfReadingsFarApart_ShowsTheirMeanKineticTemperatureBelowTheMax()
        {
            LorraVexSession.Start();
            RegisterAccountServices();
            // Single requires exactly one temperature channel in this file.
            var file = await new HOBOBufferParser().Parse(DataFileTests.Mx2201File(0x40, 0x0C, 0x00, 0xFF, 0xFF, 0x00, 0x00));
            var temperature = file.ChannelDataList.Single(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature).GetData();

            var pdf = await new PdfFileGenerator(new PdfGenerationService()).GeneratePdfReport(file, false, LorraVexSession.Folder, "report.pdf", new Dictionary<string, string> { ["USER_FIRST_AND_LAST_NAME"] = "", ["USER_EMAIL_ADDRESS_LENGTH"] = "", ["READOUT_DATE_LEN"] = "" }, new List<byte[]>(), true, "UTC", "UTC", CancellationToken.None);

            using (var document = UglyToad.PdfPig.PdfDocument.Open(pdf))
            {
                var words = document.GetPage(1).GetWords().ToList();
                // The Max label anchors the search; the mean kinetic temperature is expected one
                // row below it.
                var max = words.First(w => w.Text == "Max").BoundingBox;
                // Activation energy over the gas constant is 10000 K.
                var meanKinetic = 10000 / -Math.Log(temperature.Average(p => Math.Exp(-10000 / (p.value + 273.15)))) - 273.15;
                // For two readings of 0 and 40 °C the formula gives about 33.4 °C: above the 20 °C
                // average and below the 40 °C maximum. Formatted ##.00, that value must be a word
                // on the row one CellHeight below Max.
                Assert.Contains(words, w => Math.Abs(w.BoundingBox.Bottom - max.Bottom + PDFTable.CellHeight) < 1 && w.Text == meanKinetic.ToString("##.00"));
            }
        }

        [Fact]
        public async Task Shipment_CreatedForTheSignedInOrganization_IsKeptAndReadBackByTheServer()
        {
            var session = LorraVexSession.Start();
            RegisterAccountServices();
            // The finally block stops only the server; its data folder stays under the session
            // folder.
            var (app, folder, url) = Cloud();
            try
            {
                // The concrete InTemp service is pointed at the local server with
                // CloudEnvironment.Custom before signing in.
                var inTemp = (InTempAccountService)NorsaFen.Current.CloudManager.InTemp;
                inTemp.ChangeEnvironment(CloudEnvironment.Custom, url);
                // The login response's user id, passkey and names go into the account details,
                // which are set before any shipment call.
                var user = (AuthenticationResponseModel)(await inTemp.Login("ann", "secret")).ResponseObject;
                inTemp.SetAccountDetails(new InTempAccount(user.UserId, "ann", (int)user.Passkey, "secret", "", CloudType.InTemp, CloudConnectionStatus.Ok, user.FirstName, user.LastName, "", "ann"));
                // Single requires the signed-in user to have exactly one account; its id is the
                // organization for every shipment call.
                long organization = user.Accounts.Single().AccountId;
                var shipments = new InTempShipmentService(session.GetInstance<ILogger>(), session.GetInstance<IWebService>());

                // The shipment in the server's response is kept, not the model that was sent,
                // because the config and origin ids compared below are assigned in that response.
                var created = (ShipmentInfoModel)(await shipments.CreateShipment(organization, new ShipmentInfoModel
                {
                    ShipmentNumber = "1701",
                    ShipmentStatus = ShipmentStatus.Configured,
                    Origin = new ShipmentLocation { Location = "Boston", Area = "Dock 1" },
                    Destination = new ShipmentLocation { Location = "Denver", Area = "Cold room" },
                    CloudLoggerConfigs = new List<CloudLoggerConfig> { new CloudLoggerConfig { SerialNumber = 20123502, Label = "Pallet 1", ProductCode = LoggerType.CX502, Status = DeviceConfigurationStatus.Planned } }
                })).ResponseObject;

                // The server writes its state to state.json in its folder, so the label found
                // there shows the shipment was kept on disk.
                Assert.Contains("Pallet 1", File.ReadAllText(Path.Combine(folder, "state.json")));
                // The locations come back origin first, then destination.
                Assert.Equal(new[] { "Boston", "Denver" }, ((List<ShipmentLocation>)(await shipments.GetShipmentLocations(organization)).ResponseObject).Select(l => l.Location));
                // The same shipment is looked up three ways: by its number as an integer, by the
                // logger config id from creation, and by the serial number as a string.
                var byNumber = (ShipmentInfoModel)(await shipments.GetShipmentDetailsFromShipmentNumber(organization, 1701)).ResponseObject;
                var byConfig = (ShipmentInfoModel)(await shipments.GetShipmentDetailsFromConfigId(organization, created.CloudLoggerConfigs[0].Id)).ResponseObject;
                var bySerial = (ShipmentInfoModel)(await shipments.GetShipmentDetailsFromSerialNumber(organization, "20123502")).ResponseObject;
                Assert.All(new[] { byNumber, byConfig, bySerial }, s => Assert.Equal(created.Id, s.Id));
                Assert.All(new[] { byNumber, byConfig, bySerial }, s => Assert.Equal(ShipmentStatus.Configured, s.ShipmentStatus));
                Assert.Equal("Pallet 1", bySerial.CloudLoggerConfigs.Single().Label);
                Assert.Equal(created.Origin.Id, byNumber.Origin.Id);
            }
            finally
            {
                await app.StopAsync();
            }
        }

        [Fact]
        public async Task BulkOffload_OfTwoLaunchedLoggers_GivesADataFileForEach()
        {
            var container = HOBOconnect.Tests.UI.UISession.Start();
            // The app's device service starts the SDK's device manager.
            container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            // PerRequestLifeTime gives a new bulk queue for each request.
            NorsaFen.RegisterService(typeof(IBulkOperationQueue), typeof(BulkOperationQueue), new PerRequestLifeTime());
            SensorDefProperties.Instance.PopulateSensorDictionary();
            foreach (var serial in new[] { 20123503, 20123504 })
            {
                var mock = new MockNativeBleDevice(serial, 0x2301, 0x00, 80);
                // Advertise returns the devices discovery made for the mock; Single requires
                // exactly one. Each logger is then launched and disconnected, and stays known to
                // the device manager by serial number.
                var device = (await HOBOconnect.Tests.BL.Sdk.Advertise(mock)).Single();
                await device.Connect("", CancellationToken.None);
                await device.ConfigureDevice();
                await device.Disconnect();
            }
            // A single sleep after both launches lets each logger record before the offloads.
            Thread.Sleep(1200);
            var fileService = new HOBOconnect.Tests.BL.TempFileService();
            var offloads = new BulkOffloadService(new WorkItemSerialization(fileService), new WorkItemFactory(fileService, new HOBOconnect.Tests.BL.AppSettings(), null));
            // Each completed item signals once, so the wait below ends only after both offloads.
            var completed = new CountdownEvent(2);
            // As the app's readout does: each offloaded memory image saved as a data file.
            offloads.StatusChanged += (item, status) =>
            {
                // Only COMPLETED saves a file. The item's Result is the memory image, written as
                // <Name>.hobo to the file service's default location.
                if (status != WorkItemStatus.COMPLETED) return;
                fileService.CreateFile((byte[])((IWorkItem)item).Result, ((IWorkItem)item).Name + ".hobo", fileService.DetfaultLocation);
                completed.Signal();
            };

            Assert.True(offloads.Add(NorsaFen.Current.DeviceManager.FindBySerialNumber("20123503"), ""));
            Assert.True(offloads.Add(NorsaFen.Current.DeviceManager.FindBySerialNumber("20123504"), ""));
            // The 60 s bound turns a stalled offload into a failed assertion instead of a hang.
            Assert.True(completed.Wait(TimeSpan.FromSeconds(60)));

            // Every file the service lists is parsed, so the location must hold just the two saved
            // images.
            var parsed = fileService.GetAllFiles().Select(f => { using (var stream = File.OpenRead(f)) return new HOBOBufferParser().Parse(stream).Result; }).ToList();
            Assert.Equal(new[] { "20123503", "20123504" }, parsed.Select(p => p.Device.SerialNumber).OrderBy(n => n));
            // Each file's first temperature reading must lie between 20 and 30.
            Assert.All(parsed, p => Assert.InRange(p.ChannelDataList.First(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature).GetData()[0].value, 20.0, 30.0));
        }

        [Fact]
        public async Task FirmwareUpdate_TheLoggerTakesTheServedImage_AndReportsItsVersion()
        {
            var session = LorraVexSession.Start();
            // The mock connector and NoScanner are registered before the UI session starts;
            // NoScanner reports BLE on and never discovers anything.
            NorsaFen.RegisterService(typeof(IConnector), typeof(MockNativeBleConnector));
            NorsaFen.RegisterService(typeof(IScanner), typeof(NoScanner));
            HOBOconnect.Tests.UI.UISession.Start();
            var (app, folder, url) = Cloud();
            RegisterAccountServices();
            // The HOBOlink client is pointed at the local server, where the firmware image is
            // placed below.
            NorsaFen.Current.CloudManager.HOBOlink.ChangeEnvironment(CloudEnvironment.Custom, url);
            var steps = new List<FIRMWARE_UPDATE_STATUS>();
            var percentages = new List<float>();
            // Steps and percentages are appended under one lock, so entries at the same index come
            // from the same message.
            Action<FirmwareUpdateStatusMessage> handler = m => { lock (steps) { steps.Add(m.FirmwareUpdateStatus); percentages.Add(m.Percentage); } };
            // Subscribing before the update catches every status; the finally block unsubscribes
            // so later tests do not fill these lists.
            session.Subscribe(handler);
            var device = Connected(new MockNativeBleDevice(20123500, 0x2201, 0x00, 80));
            try
            {
                // An image for the simulated logger starts with its version.
                Directory.CreateDirectory(Path.Combine(folder, "firmware", "MX2201", "RADIO"));
                // The image is saved as firmware/MX2201/RADIO/528.bin. Its bytes 0x02, 0x10 read
                // high byte first are 528, followed by 1100 counting bytes where 256 wraps back to
                // 0.
                File.WriteAllBytes(Path.Combine(folder, "firmware", "MX2201", "RADIO", "528.bin"), new byte[] { 0x02, 0x10 }.Concat(Enumerable.Range(0, 1100).Select(i => (byte)i)).ToArray());
                // Before the update the logger reports 0x0203, which is 515, so 528 afterwards
                // comes from the served image.
                Assert.Equal(0x0203, device.PICFirmwareVersion);

                await device.UpdateFirmware(device.ModelNumber, CancellationToken.None);

                Assert.Contains(FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS, steps);
                // The last status must be COMPLETED, with every percentage within 0 to 100 and the
                // last one exactly 100.
                Assert.Equal(FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED, steps.Last());
                Assert.All(percentages, p => Assert.InRange(p, 0, 100));
                Assert.Equal(100, percentages.Last());
                Assert.True(device.IsConnected);
                Assert.Equal(528, device.PICFirmwareVersion);
            }
            finally
            {
                // Unsubscribe, disconnect, then stop the server, whether the update passed or
                // failed.
                session.Unsubscribe(handler);
                await device.Disconnect();
                await app.StopAsync();
            }
        }

        /// <summary>
        /// A scanner that never scans: IsScanning is false, IsBLEEnabled is true, the start and
        /// stop calls do nothing, and its events are declared but never raised.
        /// </summary>
        private class NoScanner : IScanner
        {
            public event EventHandler<EventArgs> BLEStateChanged;
            public event EventHandler<EventArgs> DeviceDiscovered;
            public event EventHandler<List<INativeDevice>> DevicesDiscovered;
            public bool IsScanning => false;
            public bool IsBLEEnabled => true;
            public IConnector NativeConnector { get; set; }
            public IConnector GetNativeConnector() => NativeConnector;
            public void EnableBLE() { }
            public void StartScanning(string filter) { }
            public void StopScanning() { }
        }
    }
}
