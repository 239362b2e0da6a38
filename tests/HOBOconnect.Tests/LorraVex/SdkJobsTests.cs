using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Cloud;
using LorraVex.Cloud.Services;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Firmware;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.BLE.Mock;
using LorraVex.Platform.Network;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// SDK jobs that no screen of this version starts, each run from its own call against
    /// simulated loggers and the cloud stand-in. The cloud clients read their base URL from shared
    /// static paths, so these run in one collection with the other tests that point them at a
    /// server.
    /// </summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.CloudUploadTests")]
    public class SdkJobsTests
    {
        private static Device Connected(MockNativeBleDevice mock)
        {
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var device = new Device(logger, new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            Assert.Same(device, device.Connect("", CancellationToken.None).Result);
            return device;
        }

        /// <summary>The cloud stand-in on a free port of this machine, its data in a folder of its own.</summary>
        private static (Microsoft.AspNetCore.Builder.WebApplication app, string folder, string url) Cloud()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var folder = Path.Combine(LorraVexSession.Folder, "cloud-" + port);
            var app = global::CloudServer.Server.Start(port, folder, out var store);
            lock (store) store.AddUser("ann", "secret");
            return (app, folder, $"http://127.0.0.1:{port}/");
        }

        [Fact]
        public async Task FirmwareUpdate_TheLoggerTakesTheServedImage_AndReportsItsVersion()
        {
            var session = LorraVexSession.Start();
            NorsaFen.RegisterService(typeof(IConnector), typeof(MockNativeBleConnector));
            NorsaFen.RegisterService(typeof(IScanner), typeof(NoScanner));
            HOBOconnect.Tests.UI.UISession.Start();
            var (app, folder, url) = Cloud();
            // The logger cloud's account service, whose firmware path follows the custom base URL
            // (the app's container holds it under the name HOBOlink).
            var account = (IAccountService)Activator.CreateInstance(typeof(NorsaFen).Assembly.GetType("LorraVex.Cloud.HOBOlink.HOBOlinkAccountService"),
                session.GetInstance<ILogger>(), session.GetInstance<IWebService>(), session.GetInstance<IFirmwareManager>());
            account.ChangeEnvironment(CloudEnvironment.Custom, url);
            var steps = new List<FirmwareUpdateStatusMessage>();
            Action<FirmwareUpdateStatusMessage> handler = m => { lock (steps) steps.Add(new FirmwareUpdateStatusMessage { FirmwareUpdateStatus = m.FirmwareUpdateStatus, Status = m.Status }); };
            session.Subscribe(handler);
            var device = Connected(new MockNativeBleDevice(20123500, 0x2201, 0x00, 80));
            try
            {
                // An image for the simulated logger starts with its version.
                Directory.CreateDirectory(Path.Combine(folder, "firmware", "MX2201", "RADIO"));
                File.WriteAllBytes(Path.Combine(folder, "firmware", "MX2201", "RADIO", "528.bin"), new byte[] { 0x02, 0x10 }.Concat(Enumerable.Range(0, 1100).Select(i => (byte)i)).ToArray());
                Assert.Equal(0x0203, device.PICFirmwareVersion);

                await session.GetInstance<IFirmwareManager>().UpdateFirmWare(device, device.ModelNumber, account, CancellationToken.None);

                Assert.Contains(steps, s => s.FirmwareUpdateStatus == FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_IN_PROGRESS);
                Assert.Equal(FIRMWARE_UPDATE_STATUS.FIRMWARE_UPDATE_COMPLETED, steps.Last().FirmwareUpdateStatus);
                Assert.True(device.IsConnected);
                Assert.Equal(528, device.PICFirmwareVersion);
            }
            finally
            {
                session.Unsubscribe(handler);
                await device.Disconnect();
                await app.StopAsync();
            }
        }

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
