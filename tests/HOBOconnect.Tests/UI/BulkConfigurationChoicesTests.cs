/*
 * Two UI tests of bulk configuration run against mock loggers. The first fills a group, sets an
 * interval and a name through the configuration popup's own view cell, and runs the bulk queue. It
 * then connects each mock again through a new Device and reads what the logger holds. The second
 * builds the devices tab through the navigation service and renders its tiles with the Android
 * cell factory. It delivers a long press to a tile's native view and ticks a checkbox as its
 * renderer would. Finally it checks the order in which the bulk configuration screen hands the
 * loggers to the group.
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
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Models.BulkConfiguration;
using NordeTor.UI.Pages;
using NordeTor.UI.Popups.BulkConfiguration;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewCells.Config;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.BulkConfiguration;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using NordeTor.UI.ViewModels.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// Shares the NorsaFen collection with the other bulk configuration tests, so they never run
    /// alongside one another.
    /// </summary>
    [Collection("NorsaFen")]
    public class BulkConfigurationChoicesTests
    {
        /// <summary>
        /// Two loggers never connected are grouped; the configuration popup's rows and name set a
        /// 5-minute interval and a name. Each logger of the group is launched with them, and the
        /// connected logger outside the group keeps its own interval.
        /// </summary>
        [Fact]
        public async Task GroupConfigurationChosenInThePopup_IsWhatEachLoggerOfTheGroupGets()
        {
            Sdk.Reset();
            var container = UISession.StartWithHostServices();
            var deviceService = container.GetInstance<NordeTor.BL.Interfaces.IDeviceService>();
            SensorDefProperties.Instance.PopulateSensorDictionary();
            // All three mocks are the same model; only the first two join the group, and the third
            // stays outside it.
            var mocks = new[] { 20123581, 20123582, 20123583 }.Select(serial => new MockNativeBleDevice(serial, 0x2301, 0x00, 80)).ToList();
            // The indexing below relies on Advertise returning the loggers in the order of the
            // mocks.
            var loggers = await Sdk.Advertise(mocks.ToArray());
            var outside = loggers[2];
            await outside.Connect("", CancellationToken.None);
            // Waits until the device service itself reports the outside logger as connected, not
            // just the SDK link.
            await Sdk.Until(() => deviceService.ConnectedDevice == outside);
            // The outside logger's interval as read is kept so it can be compared after the group
            // has been configured.
            var outsideInterval = outside.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32;

            var service = container.GetInstance<IBulkConfigurationService>();
            // The setup view model is built on the service resolved above, so the completion
            // handler below hears the queue that this setup fills.
            var setup = new BulkConfigurationSetupViewModel(service);
            var group = setup.CreateGroup("Cold rooms");
            foreach (var logger in loggers.Take(2))
                group.Configurations.Add(new Configuration { ConfigurationName = logger.DeviceName, Device = logger });
            var summary = new DeviceSummary { DeviceName = loggers[0].DeviceName, ModelNumber = loggers[0].ModelNumber };
            var edit = new EditConfigurationViewModel();
            // The popup receives an anonymous object holding the summary and the group, and edit
            // is its binding context.
            var popup = new EditConfiguration(new { DeviceSummary = summary, Group = group }) { BindingContext = edit };
            // All walks the popup's logical tree, so the interval row is found as the page shows
            // it.
            var interval = All(popup).OfType<LoggingIntervalViewCell>().Single();
            ((MultipleLoggingIntervalConfigViewCellViewModel)interval.BindingContext).Interval = TimeSpan.FromMinutes(5);
            edit.Configuration.ConfigurationName = "Cold room";
            // Apply commits the popup's choices to the group while the outside logger is still
            // connected.
            edit.Apply();
            await outside.Disconnect();
            // The outside logger still holds its own interval after Apply, so the popup did not
            // write to the connected logger.
            Assert.Equal(outsideInterval, outside.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32);

            var done = new TaskCompletionSource<bool>();
            // The handler is attached before queueing so a fast completion is not missed;
            // TrySetResult ignores any later events.
            service.ExecutionCompleted += (s, e) => done.TrySetResult(true);
            // One work item is queued for each of the two grouped loggers.
            Assert.Equal(2, setup.QueueConfigurations());
            // WaitAsync throws after 60 seconds if the queue never reports completion.
            await done.Task.WaitAsync(TimeSpan.FromSeconds(60));

            foreach (var mock in mocks)
            {
                // A new Device for each mock means the values come from the logger, not from an
                // object that has already been configured.
                var reread = Found(mock);
                await reread.Connect("", CancellationToken.None);
                try
                {
                    bool inGroup = mock != mocks[2];
                    // The 5-minute interval is stored as 300 seconds.
                    Assert.Equal(inGroup ? 300 : outsideInterval, reread.GetProperty("LoggingInterval").GetPropertyValue().AsInteger32);
                    // A missing Description gives null, which compares as false, the answer
                    // expected for the outside logger.
                    Assert.Equal(inGroup, reread.GetProperty("Description")?.GetPropertyValue()?.AsString == "Cold room");
                    // Only the grouped loggers have been launched, so only they are logging.
                    Assert.Equal(inGroup, reread.IsLogging);
                }
                finally
                {
                    await reread.Disconnect();
                }
            }
        }

        /// <summary>
        /// A long press on a logger of the devices tab, as the platform delivers it to the tile's
        /// long-press effect, opens the bulk mode with that logger selected; a second one is ticked,
        /// and once the tab is left (which empties its list) the bulk configuration screen hands
        /// both, the pressed one first, to the group they join.
        /// </summary>
        [Fact]
        public void LongPressOnALogger_OpensTheBulkModeWithIt_AndBothTickedLoggersGoToTheGroup()
        {
            var container = UISession.StartWithHostServices();
            // As Forms.Init does: the renderers and effects that the app's assemblies export (the
            // Android part's long-press effect among them).
            NordeTor.UI.Droid.Effects.AndroidLongPressEffect.Initialize();
            // Registers the renderers and effects exported by the loaded assemblies, so the tiles
            // get native views and the long-press effect attaches.
            Xamarin.Forms.Internals.Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            // The root is a tabbed page with a single Devices tab; the casts below rely on that
            // shape.
            var mainPage = (NavigationPage)container.GetInstance<INavigationService>().InitializeNavigation(new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
                new NavigationTabPage { Title = "Devices", Page = typeof(DevicesPage), ViewModel = typeof(DevicesViewModel) },
            }).GetMainPage();
            // An existing main page from an earlier test is kept.
            Application.Current.MainPage ??= mainPage;
            // Takes the DevicesPage at the root of the tabbed page's one navigation page.
            var page = (DevicesPage)((NavigationPage)((TabbedPage)mainPage.RootPage).Children.Single()).RootPage;
            var devices = container.GetInstance<DevicesViewModel>();
            // The page is made to appear, and an empty search text lets every device through the
            // filter.
            page.SendAppearing();
            devices.SearchTextChanged(string.Empty);
            var loggers = new[] { 20123591, 20123592 }.Select(serial => (IDevice)Found(new MockNativeBleDevice(serial, 0x2201, 0x00, 80))).ToList();
            // The discovery message is published directly, in place of a scan.
            GalraLio.AppMessenger.Publish(new DeviceDataChangeMessage { DiscoveredDevices = loggers });
            UISession.WaitFor(() => loggers.All(l => devices.FilteredDevices.Any(d => d.Device == l)), 10);
            var rows = ((ITemplatedItemsView<Cell>)page.Resources["ListViewTemplate"]).TemplatedItems;
            // Finds the row bound to the logger and renders it through CellFactory, so the tile's
            // views get Android renderers before they are used.
            View Tile(IDevice logger)
            {
                var row = (ViewCell)Enumerable.Range(0, rows.Count).Select(i => rows[i]).First(r => ((IDeviceInfo)r.BindingContext).Device == logger);
                CellFactory.GetCell(row, null, null, Android.App.Application.Context, null);
                return row.View;
            }

            // The long click goes to the native view of the second logger's AdvertisementTile, so
            // it reaches the app through the long-press effect.
            Platform.GetRenderer(Tile(loggers[1]).FindByName<Grid>("AdvertisementTile")).View.PerformLongClick();
            var bulk = devices.DevicesBulkConfigurationViewModel;
            Assert.True(bulk.IsInBulkConfigurationMode);
            // This is the checkbox of the first logger's tile, ticked through the element
            // controller as the renderer would tick it.
            var check = All(Tile(loggers[0])).OfType<CheckBox>().Single();
            ((IElementController)check).SetValueFromRenderer(CheckBox.IsCheckedProperty, true);
            // Leaving discovery empties the tab's list, so the selection below has to survive
            // that.
            devices.StopDiscovery();

            container.GetInstance<BulkConfigurationSetupViewModel>().AddSelectedLoggersCommand.Execute(null);
            // The pressed logger comes first, then the ticked one.
            Assert.Equal(new[] { loggers[1], loggers[0] }, container.GetInstance<SelectConfigurationGroupViewModel>().Devices);
            // A second long press leaves the mode.
            bulk.SwitchToToBulkConfigurationModeCommand.Execute(null);
        }

        /// <summary>
        /// Builds the Device from the advertisement as a scan would, with the logger taken from
        /// NorsaFen.Current.
        /// </summary>
        private static Device Found(MockNativeBleDevice mock) =>
            new Device(NorsaFen.Current.GetInstance<ILogger>(), new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));

        /// <summary>
        /// Yields the element itself first, then the subtree of each logical child in turn, depth
        /// first.
        /// </summary>
        private static IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(element.LogicalChildren.SelectMany(All));
    }
}
