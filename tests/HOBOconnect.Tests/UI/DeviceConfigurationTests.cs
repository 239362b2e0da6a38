/*
 * Drives a logger's settings through the UI's own controls and checks what reaches the logger. The
 * first test connects to a mock logger, builds its details page around the details view model,
 * types into the name row and flips the switch row as a renderer would, launches, closes the link
 * and then reads the same mock through a fresh Device, so the assertions see what the launch
 * wrote. The second test parses a stored data file and checks that its details popup shows every
 * setting row disabled, with the interval taken from the file.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Devices;
using LorraVex.Devices.Mock;
using LorraVex.Devices.Properties;
using LorraVex.HOBO;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Pages;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewCells.Config;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.DeviceDetails;
using NordeTor.UI.ViewModels.HoboFileViewer;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("NorsaFen")]
    public class DeviceConfigurationTests
    {
        /// <summary>
        /// The connected logger's details page shows its setting rows; a name typed there and
        /// Bluetooth switched to "always on" go to the logger with the next launch: a new link to
        /// it reads them.
        /// </summary>
        [Fact]
        public async Task SettingsChangedOnTheDetailsPage_AreWrittenByTheLaunch()
        {
            // The SDK state is cleared first, so the single device advertised below is the only
            // one it finds.
            Sdk.Reset();
            var container = UISession.Start();
            var deviceService = container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            var mock = new MockNativeBleDevice(20123490, 0x2201, 0x00, 80);
            // Advertising the mock is expected to yield exactly one device; Single fails the test
            // if it yields none or several.
            var device = (await Sdk.Advertise(mock)).Single();
            await device.Connect("", CancellationToken.None);
            // The details view model is only fetched once the device service reports this device
            // as connected.
            await Sdk.Until(() => deviceService.ConnectedDevice == device);
            // A logger named before.
            device.SetProperty("Description", new PropertyValue(TAG_TYPEID.TYPEIDString, "Tank"));

            // The page gets its binding context before InitializeAsync, so the rows the view model
            // builds appear in the page's logical tree for the lookups below.
            var details = container.GetInstance<DeviceDetailsViewModel>();
            var page = new DeviceDetailsPage { BindingContext = details };
            await details.InitializeAsync();
            try
            {
                var rows = All(page).OfType<BaseConfigViewCell>().ToList();
                // The connected logger is expected to show three setting rows; the name row and
                // the switch row are each looked up as the single row of their type.
                Assert.Equal(3, rows.Count);
                var name = All(rows.OfType<TextEntryConfigViewCell>().Single()).OfType<Entry>().Single();
                Assert.Equal("Tank", name.Text);
                // Values go in through Set, as a platform renderer would push user input, so the
                // page's bindings carry them to the view model rather than the test writing the
                // view model directly.
                Set(name, Entry.TextProperty, "North tank");
                Set(All(rows.OfType<SwitchViewCell>().Single()).OfType<Switch>().Single(), Switch.IsToggledProperty, false);
                // StartLogging has to report success for the written settings to count.
                Assert.True(await details.StartLogging());
            }
            finally
            {
                // The link is closed in any case, so the fresh connection below can be made to the
                // same mock.
                await details.CloseConnection();
            }

            // A second Device built on the same mock and advertisement reads the logger anew, so
            // its properties come from what the launch stored, not from the first device's cached
            // values.
            var reread = new Device(NorsaFen.Current.GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            await reread.Connect("", CancellationToken.None);
            try
            {
                Assert.Equal("North tank", reread.GetProperty("Description")?.GetPropertyValue()?.AsString);
                // The switch row was set to off, and the reread logger is expected to report
                // StealthMode as true.
                Assert.True(reread.GetProperty("StealthMode").GetPropertyValue().AsBoolean);
                // The interval and the start delay are kept apart in the header.
                Assert.Equal(device.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32, reread.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32);
                // The first device's Delay must not equal the reread interval; had the launch put
                // the delay into the interval field, the two would match.
                Assert.NotEqual(device.GetProperty("Delay").GetPropertyValue().AsInteger32, reread.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32);
            }
            finally
            {
                // The second link is closed even when an assertion fails.
                await reread.Disconnect();
            }
        }

        /// <summary>
        /// The logger details of an opened data file show the file's settings in rows that can't
        /// be changed.
        /// </summary>
        [Fact]
        public async Task DataFilesLoggerDetails_ShowItsSettingsReadOnly()
        {
            UISession.Start();
            // The file comes from a data-file fixture and is parsed the same way an opened file
            // would be.
            var file = await new HOBOBufferParser().Parse(DataFileTests.Mx2201File());

            var popup = new HOBOFileDeviceDetailsPopup(file.Device) { BindingContext = new HOBOFileDeviceDetailsViewModel() };

            var rows = All(popup).OfType<BaseConfigViewCell>().ToList();
            Assert.NotEmpty(rows);
            // A disabled row takes no touch on its controls, as Android's renderers do.
            Assert.All(rows, row => Assert.False(row.Content.IsEnabled));
            // The interval row's time picker is expected to show the file's interval of one
            // minute.
            var interval = All(rows.OfType<LoggingIntervalViewCell>().Single()).OfType<TelnotroTimePicker>().Single();
            Assert.Equal(TimeSpan.FromMinutes(1), interval.Time);
        }

        /// <summary>
        /// Walks the logical tree depth first, yielding each element before its children, so the
        /// page or popup itself is included.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(element.LogicalChildren.SelectMany(All));

        /// <summary>
        /// SetValueFromRenderer stores the value as coming from the platform side, which is the
        /// path a user's edit takes into a bound property.
        /// </summary>
        private static void Set(VisualElement control, BindableProperty property, object value) =>
            ((IElementController)control).SetValueFromRenderer(property, value);
    }
}
