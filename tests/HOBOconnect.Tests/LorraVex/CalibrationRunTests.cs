/*
 * Drives pH and conductivity calibrations on simulated BLE loggers and checks what the logger
 * holds afterwards. It also drives a water level logger's details page through its water
 * parameters popup. The calibration tests connect through Connected and subscribe a handler to
 * Messenger.Current that keeps the latest calibration message. They step each calibration with
 * Start, Stop and Next, and use WaitFor to block until that message reaches the expected state
 * before the next call. The handler is unsubscribed and the device disconnected in finally blocks,
 * so a failed assertion leaves neither attached for later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Calibration.pH;
using Conductivity = LorraVex.Devices.Calibration.Conductivity;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Mock;
using LorraVex.Devices.Properties;
using LorraVex.HOBO;
using LorraVex.Platform.BLE;
using LorraVex.Logs;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using LightInject;
using NordeTor.UI.Pages;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewCells.Config;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;
using static LorraVex.Commands.DeviceCommands;

namespace HOBOconnect.Tests.LorraVex
{
    /// <summary>
    /// Calibrations of the simulated loggers run to their end, as the calibration popups drive them.
    /// </summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class CalibrationRunTests
    {
        /// <summary>
        /// Starts the shared session, fills the sensor dictionary and wraps the simulated BLE
        /// device in a NativeDevice and Device, with an advertisement at -60 signal strength.
        /// Connect returns the same Device when it succeeds, which the assertion checks before the
        /// pair is handed back.
        /// </summary>
        private static (Device, ILogger) Connected(MockNativeBleDevice mock)
        {
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            NorsaFen.RegisterService(typeof(ITimeZoneService), typeof(TimeZoneService));
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var device = new Device(logger, new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            Assert.Same(device, device.Connect("", CancellationToken.None).Result);
            return (device, logger);
        }

        /// <summary>
        /// Polls every 100 ms for up to 40 seconds, then asserts the condition once more. A
        /// condition that first turns true right at the deadline still passes, and one that never
        /// does fails the test instead of hanging it.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(40);
            while (!condition() && DateTime.UtcNow < deadline)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        /// <summary>
        /// The simulated electrode stands in the buffer each step reads (pH 7, 4, 10), so all three
        /// read stable; the logger answers the calibration written to it, and its read-out file
        /// carries it after a launch.
        /// </summary>
        [Fact]
        public void PHCalibration_ReadsThreeBuffers_AndTheLoggerHoldsThem()
        {
            // The device and logger are used throughout, both for building the calibration and for
            // the direct commands sent after it.
            var (device, logger) = Connected(new MockNativeBleDevice(20123481, 0x2500, 0x00, 80));
            PHCalibrationDataMessage last = null;
            // Every published PHCalibrationDataMessage overwrites last, so WaitFor always tests
            // the newest state the calibration reported.
            Action<PHCalibrationDataMessage> track = message => last = message;
            Messenger.Current.Subscribe(track);
            try
            {
                var calibration = new PHCalibration(device, logger);
                // Each buffer step follows the same order: start reading, wait for a stable
                // reading in that step, stop, then move on. Calling Next before the reading is
                // stable would advance without a measured point.
                foreach (var step in new[] { CalibrationState.Offset, CalibrationState.Point1, CalibrationState.Point2 })
                {
                    calibration.Start().Wait();
                    WaitFor(() => last.CalibrationState == step && last.RunState == RunState.Started && last.ReadingStatus == ReadingStatus.Stable);
                    calibration.Stop().Wait();
                    calibration.Next().Wait();
                }
                // After the three points the calibration should stand at review. The following
                // Next saves it, and CalDone confirms the write finished.
                WaitFor(() => last.CalibrationState == CalibrationState.ReviewAndSave);
                calibration.Next().Wait();
                WaitFor(() => last.CalibrationState == CalibrationState.CalDone);

                // Reads the stored calibration back from the logger rather than trusting the
                // calibration object's own state.
                var held = device.ExecuteCommand(new CommandGETPHCAL(logger)).Result.ResponseData;
                // Bytes 2 and 3 hold the slope scaled by 10000, so a raw 10000 reads as 1.0 and
                // the range allows 3 % either side.
                Assert.InRange(UtilityMethods.ConvertBytesToUInt16(held, 2) / 10000.0, 0.97, 1.03);
                // Three records of 12 bytes start at offset 10, each with a float at its byte 8,
                // read from offsets 18, 30 and 42. Rounded, they must give the buffers 7, 4 and 10
                // in the order they were measured.
                Assert.Equal(new[] { 7f, 4f, 10f }, new[] { 0, 1, 2 }.Select(i => MathF.Round(UtilityMethods.ConvertToFloat(held, 10 + 12 * i + 8))));

                // A launch writes it into the header, so the read-out file carries it.
                Assert.Equal(ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, device.ConfigureDevice().Result.ConfigureState);
                Thread.Sleep(1200);
                Assert.True(device.OffloadDeviceMemory(CancellationToken.None).Result);
                var file = new HOBOBufferParser().Parse(device.DeviceMemory.GetHeaderAndDeviceData()).Result;
                // The parsed file exposes its pH calibrations as a list of DynamicProperty; the
                // first entry is read dynamically for its slope.
                dynamic kept = ((List<DynamicProperty>)file.Device.GetProperty("PHCalibrations").GetPropertyValue().Value)[0];
                Assert.InRange((double)kept.slope, 0.97, 1.03);
            }
            finally
            {
                Messenger.Current.Unsubscribe(track);
                device.Disconnect().Wait();
            }
        }

        /// <summary>
        /// The simulated probe stands in the solutions of the references given (it reads them 2 %
        /// high); the calibration of two points is written and corrects the logger's conductivity.
        /// </summary>
        [Fact]
        public void ConductivityCalibration_OfTwoPoints_CorrectsTheLoggersConductivity()
        {
            // Uses the same connect helper as the pH test, with a different simulated model, so
            // the conductivity calibration path is taken.
            var (device, logger) = Connected(new MockNativeBleDevice(20123482, 0x2801, 0x00, 80));
            Conductivity.ConductivityCalibrationDataMessage last = null;
            Action<Conductivity.ConductivityCalibrationDataMessage> track = message => last = message;
            Messenger.Current.Subscribe(track);
            try
            {
                // Checked first so the later IsCalibrated after reconnecting shows the calibration
                // was written, not already present.
                Assert.False(device.IsCalibrated);
                var calibration = new Conductivity.ConductivityCalibration(device, logger);
                // The two measured points use references of 1000 and 1413. Start takes the
                // reference value the reading is calibrated against.
                foreach (var (step, reference) in new[] { (Conductivity.CalibrationState.Offset, 1000.0), (Conductivity.CalibrationState.Point1, 1413.0) })
                {
                    calibration.AddNewCalibrationPoint();
                    calibration.Start(reference).Wait();
                    WaitFor(() => last.CalibrationState == step && last.ReadingStatus == Conductivity.ReadingStatus.Stable);
                    calibration.Stop().Wait();
                    calibration.Next().Wait();
                }
                // Three further points are added and passed with Next without any reading. The
                // test expects review only after these are passed, so the calibration is saved
                // with the two measured points.
                for (int skipped = 0; skipped < 3; skipped++)
                {
                    calibration.AddNewCalibrationPoint();
                    calibration.Next().Wait();
                }
                WaitFor(() => last.CalibrationState == Conductivity.CalibrationState.ReviewAndSave);
                calibration.Next().Wait();
                WaitFor(() => last.CalibrationState == Conductivity.CalibrationState.CalDone);

                // A fresh reading taken after saving, with the sensors in their configured order
                // and the logger's model number.
                var read = new CommandNEWREAD64(logger, device.GetSensorPropertiesOrdered(), device.ModelNumber);
                device.ExecuteCommand(read).Wait();
                // Entry 4 must read about 1413. Uncorrected, a probe reading 2 % high would show
                // about 1441 (1413 × 1.02), well outside 1410–1416.
                Assert.InRange(read.SensorReadingDictionary[4], 1410, 1416);
                // Reconnecting makes the device report IsCalibrated from what it reads off the
                // logger at connect.
                device.Disconnect().Wait();
                Assert.Same(device, device.Connect("", CancellationToken.None).Result);
                Assert.True(device.IsCalibrated);
            }
            finally
            {
                Messenger.Current.Unsubscribe(track);
                device.Disconnect().Wait();
            }
        }
    }
}

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so tests sharing this container do
    /// not overlap.
    /// </summary>
    [Collection("NorsaFen")]
    public class WaterLevelCalibrationTests
    {
        /// <summary>
        /// A water level logger's details show its water parameters row; what its popup sets is
        /// written by the start, and a new reference level saved while it logs goes to the
        /// logger at once through the reference water level calibration.
        /// </summary>
        [Fact]
        public async Task WaterParameters_AreWrittenByTheStart_AndAReferenceSavedWhileLoggingAtOnce()
        {
            // Resets the SDK and starts a UI container so this test gets a fresh service set
            // before the simulated logger is advertised.
            BL.Sdk.Reset();
            var container = UISession.Start();
            var deviceService = container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var mock = new MockNativeBleDevice(20123483, 0x2406, 0x00, 80);
            var device = (await BL.Sdk.Advertise(mock)).Single();
            await device.Connect("", CancellationToken.None);
            // Waits until the device service reports this device as its connected one, which the
            // details view model reads.
            await BL.Sdk.Until(() => deviceService.ConnectedDevice == device);

            var details = container.GetInstance<DeviceDetailsViewModel>();
            var page = new DeviceDetailsPage { BindingContext = details };
            // Must run after the page's BindingContext is set, so the configuration cells exist in
            // the page's logical tree.
            await details.InitializeAsync();
            try
            {
                // Finds the single water density cell anywhere in the page through All; the popup
                // view model is that cell's binding context.
                var water = (WaterParameterPopupViewModel)All(page).OfType<WaterDensityConfigViewCell>().Single().BindingContext;
                water.ReferenceWaterLevelValue = "1.5";
                // Moves the check from the first water density to the second. The read-back below
                // expects 1025 for this choice.
                water.WaterDensities[0].IsCheckVisible = false;
                water.WaterDensities[1].IsCheckVisible = true;
                // Saving before logging starts only sets the values on the popup; StartLogging
                // below is what writes them to the logger.
                await ((AsyncCommand)water.SaveCommand).ExecuteAsync();
                Assert.True(await details.StartLogging());
                // The scanner hears it logging, as it advertises again and again.
                await BL.Sdk.Until(() =>
                {
                    // Each poll hands the dispatcher a new advertisement, from which the device
                    // updates IsLogging.
                    NorsaFen.Current.GetInstance<AdvertisementDispatcher>().RegisterNewAdvertisement(mock, mock.DeviceAddress, string.Empty, mock.AdvertisementData, DeviceConnectionType.BLE, -60).Wait();
                    return device.IsLogging;
                });

                water.ReferenceWaterLevelValue = "2.25";
                // This save happens while the logger is logging, so the new reference must go
                // straight to the logger.
                await ((AsyncCommand)water.SaveCommand).ExecuteAsync();
            }
            finally
            {
                await details.CloseConnection();
            }

            // A new Device on the same simulated logger reads back what the logger holds, not what
            // the first Device cached.
            var reread = new Device(NorsaFen.Current.GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            await reread.Connect("", CancellationToken.None);
            try
            {
                Assert.True(reread.IsLogging);
                Assert.Equal(2.25f, reread.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsFloat);
                Assert.Equal(1025f, reread.GetProperty("WaterDensity").GetPropertyValue().AsFloat);
            }
            finally
            {
                await reread.Disconnect();
            }
        }

        /// <summary>
        /// Depth-first walk that yields each element before its logical children, recursing through
        /// the whole tree.
        /// </summary>
        private static IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(element.LogicalChildren.SelectMany(All));
    }
}
