/*
 * Checks that loggers invented by MockNativeBleDevice pass through the SDK's own paths. Found
 * turns a mock's advertisement bytes into a Device the way a scan would, without any connection,
 * so the first tests see only what the advertisement decodes to. Later tests connect,
 * authenticate, configure, offload and parse the read-out memory. The last test sends the
 * advertisement through AdvertisementDispatcher to a DeviceManager and waits for the
 * DeviceDataChangeMessage that lists it. Each test uses its own serial number, so the loggers of
 * one test never stand in for another's.
 */
using System;
using System.Linq;
using System.Threading;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Devices;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Connection;
using LorraVex.HOBO;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Devices.States;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using Xunit;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// The mock scanner's invented loggers as the SDK sees them: their advertisement decoded into
    /// a device for the device list, and the link to them opened and authenticated.
    /// </summary>
    public class MockLoggerTests
    {
        /// <summary>
        /// Builds the Device straight from the mock's advertisement data and address, with no
        /// DeviceManager in between, so each call gives a new Device even for the same mock.
        /// </summary>
        private static Device Found(MockNativeBleDevice mock)
        {
            // Start is called here as well, so Found also works in tests that have not started the
            // session themselves.
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            var advertisement = new Advertisement(mock.AdvertisementData, -60);
            return new Device(logger, new NativeDevice(mock, advertisement, DeviceConnectionType.BLE, mock.DeviceAddress));
        }

        [Fact]
        public void Advertisement_GivesTheDeviceItsSerialModelAndLoggingState()
        {
            // The serial becomes SerialNumber as decimal text, and model 0x2301 becomes the name
            // MX2301.
            var device = Found(new MockNativeBleDevice(20123456, 0x2301, 0x02, 80));

            Assert.Equal("20123456", device.SerialNumber);
            Assert.Equal(0x2301, device.ModelNumber);
            Assert.Equal("MX2301", device.DeviceName);
            // With 0x02 as the third argument, the advertisement reports a logger that is already
            // logging.
            Assert.True(device.IsLogging);
            Assert.Equal(PresenseState.AlreadyLogging, device.PresenceState);
            Assert.Equal(DeviceType.Logger, device.DeviceType);
        }

        [Fact]
        public void AwaitingAStart_IsShownAsReadyForLogging()
        {
            // With 0x08 as the third argument, the logger is not logging but can be started from
            // the application.
            var device = Found(new MockNativeBleDevice(20123457, 0x2201, 0x08, 80));

            Assert.False(device.IsLogging);
            Assert.Equal(PresenseState.ApplicationPossibleLogging, device.PresenceState);
        }

        [Fact]
        public void ScannedLogger_HasItsAdvertisedReadings_WithoutConnecting()
        {
            LorraVexSession.Start();
            // The sensor dictionary is filled before the device is built, as in every test here
            // that checks readings.
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var device = Found(new MockNativeBleDevice(20123462, 0x2301, 0x00, 80));

            Assert.False(device.IsConnected);
            // Each reading is checked against a band rather than an exact value, so the test does
            // not depend on what the mock reports.
            Assert.Equal(new[] { 1, 2 }, device.SensorReadings.Select(r => r.Ordinal));
            Assert.InRange(device.SensorReadings.Single(r => r.Ordinal == 1).Value, 20.0, 30.0);
            Assert.InRange(device.SensorReadings.Single(r => r.Ordinal == 2).Value, 45.0, 55.0);
        }

        [Fact]
        public void Link_OpensOnTheLoggerItself_AndAuthenticatesThroughItsCommands()
        {
            var mock = new MockNativeBleDevice(20123458, 0x2201, 0x00, 80);
            var device = Found(mock);

            // Connect resolves to the same Device instance; .Result blocks until the link is open.
            Assert.Same(device, device.Connect(DeviceConnectionMode.Normal, CancellationToken.None).Result);
            // Authentication runs over the link that has just been opened, so it has to come after
            // Connect.
            var result = new AuthenticateDeviceOperation(LorraVexSession.Start().GetInstance<ILogger>())
                .AuthenticateLogger(device, "", CancellationToken.None).Result;

            Assert.True(device.IsConnected);
            Assert.Equal(LOGGER_AUTHENTICATION_STATUS.AUTHENTICATED, result);
            // A command count of at least one shows that the result came through the mock's
            // command handling.
            Assert.True(mock.CommandCount >= 1);
        }

        [Fact]
        public void Connect_ReadsTheDefinitionAndHeader_ThenPollsTheLoggersReadings()
        {
            LorraVexSession.Start();
            NorsaFen.RegisterService(typeof(ITimeZoneService), typeof(TimeZoneService));
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var device = Found(new MockNativeBleDevice(20123459, 0x2301, 0x00, 80));

            try
            {
                Assert.Same(device, device.Connect("", CancellationToken.None).Result);

                Assert.Equal(HEADER_STATE.HEADER_TAG_VALID, device.HeaderState);
                // The header has been read during Connect, which is where StartOfData comes from.
                Assert.Equal(2048, device.GetProperty("StartOfData").GetPropertyValue().AsInteger32);
                // The sensor properties from the definition come back ordered by ordinal, matching
                // the two advertised readings.
                Assert.Equal(new[] { 1, 2 }, device.GetSensorPropertiesOrdered().Select(p => (int)p.GetSensorProperties().PropSensorOrdinal.AsInteger8));
                var temperature = device.SensorReadings.Single(r => r.Ordinal == 1).Value;
                var humidity = device.SensorReadings.Single(r => r.Ordinal == 2).Value;
                Assert.InRange(temperature, 20.0, 30.0);
                Assert.InRange(humidity, 45.0, 55.0);
            }
            finally
            {
                // Disconnecting in finally means a failed assertion does not leave the mock
                // connected for later tests.
                device.Disconnect().Wait();
            }
            Assert.False(device.IsConnected);
        }

        [Fact]
        public void Configured_LaunchedAndReadOut_OpensAsADataFileWithItsChannels()
        {
            LorraVexSession.Start();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var device = Found(new MockNativeBleDevice(20123461, 0x2301, 0x00, 80));
            try
            {
                Assert.Same(device, device.Connect("", CancellationToken.None).Result);
                // The logger is configured with its settings left as they were read.
                var configured = device.ConfigureDevice().Result;
                Assert.Equal(ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, configured.ConfigureState);
                Thread.Sleep(1200); // a start "now" logs its first record a second after launch
                // The offload fills device.DeviceMemory, which is parsed after the link is closed.
                Assert.True(device.OffloadDeviceMemory(CancellationToken.None).Result);
            }
            finally
            {
                device.Disconnect().Wait();
            }

            var file = new HOBOBufferParser().Parse(device.DeviceMemory.GetHeaderAndDeviceData()).Result;

            Assert.Equal("20123461", file.Device.SerialNumber);
            // Event channels are left out, so only the temperature and humidity channels remain,
            // in that order.
            var channels = file.ChannelDataList.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
            Assert.Equal(new[] { SENSOR_TYPEID.TYPE_Temperature, SENSOR_TYPEID.TYPE_Humidity }, channels.Select(c => c.GetSensorType()));
            Assert.InRange(channels[0].GetData()[0].value, 20.0, 30.0);
        }

        [Fact]
        public void MockAdvertisements_ReachTheDeviceListThroughTheDispatcher()
        {
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            // The dispatcher and manager are built here, and the manager is given this dispatcher,
            // so the advertisement reaches this manager's list.
            var dispatcher = new AdvertisementDispatcher(logger);
            var manager = new DeviceManager(dispatcher, logger);
            var mock = new MockNativeBleDevice(20123460, 0x2302, 0x02, 80);
            // The handler sets this event on the messenger's thread, and the loop below polls it.
            var listed = new ManualResetEventSlim();
            Action<DeviceDataChangeMessage> handler = m =>
            {
                if (m.DiscoveredDevices.Any(d => d.SerialNumber == "20123460"))
                    listed.Set();
            };
            // The handler is subscribed before anything is advertised, so the first listing
            // message cannot be missed.
            LorraVexSession.Start().Subscribe(handler);

            try
            {
                // A logger advertises again and again; one advertisement may go stale before the
                // dispatcher's next tick, so the test keeps advertising as a scanner would.
                var deadline = DateTime.UtcNow.AddSeconds(20);
                // Each pass waits up to 200 ms and then advertises again. When the 20-second
                // deadline passes, the loop stops and the assertion below fails instead of
                // hanging.
                while (!listed.Wait(200) && DateTime.UtcNow < deadline)
                    dispatcher.RegisterNewAdvertisement(mock, mock.DeviceAddress, string.Empty, mock.AdvertisementData, DeviceConnectionType.BLE, -60).Wait();

                Assert.True(listed.IsSet);
                var device = manager.FindBySerialNumber("20123460");
                Assert.Equal(0x2302, device.ModelNumber);
                // The listed device wraps the very mock that advertised.
                Assert.Same(mock, device.NativeDevice.Ref);
            }
            finally
            {
                // The handler is removed in finally, so it does not outlive the test.
                LorraVexSession.Start().Unsubscribe(handler);
            }
        }
    }
}
