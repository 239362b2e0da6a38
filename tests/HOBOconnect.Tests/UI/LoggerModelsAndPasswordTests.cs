/*
 * Drives mock BLE loggers through the SDK, each disconnected in finally so no connection outlives
 * its test. One logger is configured, offloaded and parsed, so that the rows of its export's
 * device-configuration sheet can be checked. Another is only configured. A third is connected
 * through the app's device service, so the password popup's lock state can be checked after a
 * password is set and then cleared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Devices;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Mock;
using LorraVex.Devices.Properties;
using LorraVex.HOBO;
using LorraVex.HOBO.Export;
using LorraVex.Sensors;
using NordeTor.UI.ViewModels;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("NorsaFen")]
    public class LoggerModelsAndPasswordTests
    {
        /// <summary>
        /// A water level logger's read-out gives the export's Device Configuration sheet its
        /// logging interval (the header's interval is kept as a list of intervals for it).
        /// </summary>
        [Fact]
        public void WaterLevelReadout_ExportsItsLoggingInterval()
        {
            // SdkJobsTests.Connected hands back an already connected device for the mock; the
            // mock's first argument is the logger's serial number.
            var device = SdkJobsTests.Connected(new MockNativeBleDevice(20122501, 0x2406, 0x00, 80));
            try
            {
                Assert.Equal(ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, device.ConfigureDevice().Result.ConfigureState);
                // The logger is given a little over a second after reaching LOGGER_READY before
                // its memory is offloaded.
                Thread.Sleep(1200);
                Assert.True(device.OffloadDeviceMemory(CancellationToken.None).Result);
            }
            finally
            {
                device.Disconnect().Wait();
            }
            // The offloaded header and data are parsed back into a file model, whose Device and
            // ChannelDataList feed the export rows.
            var file = new HOBOBufferParser().Parse(device.DeviceMemory.GetHeaderAndDeviceData()).Result;

            // The device's property dictionary is first mapped onto a DeviceConfiguratioInfo,
            // which then builds the sheet's rows. Item4 of a row holds its value text; for a
            // one-minute interval that text begins "0 Hr 1 Min 0 Sec".
            var rows = new PropertyDictonaryToObjectService<DeviceConfiguratioInfo>(NorsaFen.Current.Logger).Convert(file.Device)
                .GetDeviceInformation(file.Device, file.ChannelDataList, new Dictionary<int, string>(), null, "1.0", false);

            Assert.Contains(rows, row => row.Item4.StartsWith("0 Hr 1 Min 0 Sec"));
        }

        /// <summary>A conductivity logger (MX802) starts, its water parameters written as a water level logger's.</summary>
        [Fact]
        public void ConductivityLogger_Starts()
        {
            var device = SdkJobsTests.Connected(new MockNativeBleDevice(20122507, 0x2800, 0x00, 80));
            try
            {
                // Result blocks until configuration ends; reaching LOGGER_READY is the only check.
                Assert.Equal(ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, device.ConfigureDevice().Result.ConfigureState);
            }
            finally
            {
                device.Disconnect().Wait();
            }
        }

        /// <summary>
        /// The password popup opened right after Set offers Reset, and right after Reset only Set,
        /// before the logger advertises again.
        /// </summary>
        [Fact]
        public async Task PasswordPopup_AfterSetAndReset_ShowsTheNewState()
        {
            BL.Sdk.Reset();
            var container = UISession.Start();
            var deviceService = container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            // Single() throws unless advertising this mock yields exactly one device.
            var device = (await BL.Sdk.Advertise(new MockNativeBleDevice(20122502, 0x2301, 0x00, 80))).Single();
            await device.Connect("", CancellationToken.None);
            // SetPassword and the popup both go through the device service, so the test waits
            // until the service reports this device as connected.
            await BL.Sdk.Until(() => deviceService.ConnectedDevice == device);
            var popup = new PasswordViewModel(deviceService);
            try
            {
                Assert.True(await deviceService.SetPassword("secret12"));
                // OnAppearing runs again after each change so that the popup reads the lock state
                // anew. A non-empty password shows it locked; the empty string, set below, shows
                // it unlocked.
                popup.OnAppearing();
                Assert.True(popup.IsLocked);

                Assert.True(await deviceService.SetPassword(string.Empty));
                popup.OnAppearing();
                Assert.False(popup.IsLocked);
            }
            finally
            {
                await device.Disconnect();
            }
        }
    }
}
