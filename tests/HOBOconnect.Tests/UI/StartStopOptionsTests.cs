/*
 * Checks that a logger's start and stop options survive a round trip. The stop popup saves its
 * options and the start popup's launch configures the logger through the SDK. A second `Device`
 * over the same simulated logger then reconnects, and the test checks the start type and wrap flag
 * and what a fresh stop popup shows. The app's device service must report each connection before
 * the test moves on, because the popups and the later checks go through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Configuration;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, so this test does not race others that
    /// share the static SDK and UI state.
    /// </summary>
    [Collection("NorsaFen")]
    public class StartStopOptionsTests
    {
        /// <summary>
        /// A start on the button and a stop on a date, on the button (with restart) or when memory
        /// wraps, as the start and stop popups save them: the launch writes them, the logger waits
        /// for its button, and a new link to it reads them back into the stop popup.
        /// </summary>
        [Fact]
        public async Task StartAndStopOptions_AreWrittenByTheLaunch_AndReadBack()
        {
            Sdk.Reset();
            // The UI container is built once per run by UISession, so this service is the app's
            // own, not a private copy.
            var deviceService = UISession.Start().GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            // The popups close through the app's navigation.
            UISession.Start().GetInstance<INavigationService>().InitializeNavigation(new List<INavigationPage> { new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) } });
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var mock = new MockNativeBleDevice(20123496, 0x2201, 0x00, 80);
            var device = (await Sdk.Advertise(mock)).Single();
            await device.Connect("", CancellationToken.None);
            await Sdk.Until(() => deviceService.ConnectedDevice == device);
            var stopAt = DateTime.Today.AddDays(2).AddHours(9);

            var stop = new StopLoggingPopupViewModel(new Dictionary<string, object>(), null)
            {
                WhenMemoryFull = false, StopOnDate = true, StopDate = stopAt.Date, StopTime = stopAt.TimeOfDay, StopOnButtonPush = true, AllowButtonRestart = true
            };
            // Done on the stop popup runs before the start popup's launch, so the stop choices are
            // already saved when the configuration is written.
            stop.DoneCommand.Execute(null);
            var start = new StartLoggingPopupViewModel(new Dictionary<string, object>(), null);
            start.SelectedStartOption = start.StartOptions[2];
            ConfigurationProgressStatus launched = null;
            // Launch is replaced so the test captures the configuration status instead of losing
            // it inside the popup.
            start.Launch = async () => launched = await device.ConfigureDevice();
            start.DoneCommand.Execute(null);
            // DoneCommand.Execute returns without awaiting the launch, so the test polls until the
            // status arrives.
            await Sdk.Until(() => launched != null);
            // The link is closed before the asserts so that the second Device can connect,
            // whatever they find.
            await device.Disconnect();
            Assert.Equal(ConfigurationProgressStatus.CONFIGURE_STATUS.LOGGER_READY, launched.ConfigureState);
            Assert.Equal(0x18, mock.StatusBits);

            // A fresh Device over the same simulated logger means the later values come from the
            // logger itself, not from state cached on the first Device.
            var reread = new Device(NorsaFen.Current.GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            await reread.Connect("", CancellationToken.None);
            try
            {
                await Sdk.Until(() => deviceService.ConnectedDevice == reread);
                Assert.Equal((sbyte)Definitions.StartOptions.OnButtonPush, reread.GetProperty("StartType").GetPropertyValue().AsInteger8);
                Assert.True(reread.GetProperty("Wrap").GetPropertyValue().AsBoolean);
                // This popup is built with no options set, so every value it shows was read from
                // the reconnected logger.
                var shown = new StopLoggingPopupViewModel(new Dictionary<string, object>(), null);
                // For example, StopDate 00:00 on the chosen day plus StopTime 09:00 gives stopAt
                // back.
                Assert.Equal((false, true, stopAt, true, true), (shown.WhenMemoryFull, shown.StopOnDate, shown.StopDate.Add(shown.StopTime), shown.StopOnButtonPush, shown.AllowButtonRestart));
            }
            finally
            {
                // Disconnecting in finally keeps the simulated logger from staying linked if an
                // assert fails.
                await reread.Disconnect();
            }
        }
    }
}
