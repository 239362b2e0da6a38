/*
 * Builds the devices tab through the navigation service as the app does and checks that it lists
 * discovered loggers and filters them by search. Two mock loggers are wrapped as discovery would
 * hand them on and published in a device-data message after the page appears; the test then polls
 * the view model's filtered list, checks that the page's list view shows that same collection, and
 * narrows it by serial number. WaitFor polls because the list is filled in response to the message
 * rather than by the publish call itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex.Advertisements;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using NordeTor.BL.Helpers;
using NordeTor.UI.Pages;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.Devices;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class DevicesPageTests
    {
        /// <summary>
        /// Wraps a mock in a Device built from its own advertisement data, as discovery produces
        /// it, with the logger taken from the SDK session.
        /// </summary>
        private static IDevice Found(MockNativeBleDevice mock)
        {
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            var advertisement = new Advertisement(mock.AdvertisementData, -60);
            return new Device(logger, new NativeDevice(mock, advertisement, DeviceConnectionType.BLE, mock.DeviceAddress));
        }

        /// <summary>
        /// Polls every 20 ms for up to 10 seconds, then asserts the condition once more, so a
        /// condition that turns true right at the deadline still passes and a timeout fails the
        /// test.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < until)
                Thread.Sleep(20);
            Assert.True(condition());
        }

        /// <summary>
        /// The devices tab as the app starts it: the navigation service makes the page and gives it
        /// the container's single devices view model; once the page appears it lists the loggers
        /// that discovery reports, and the search narrows the list.
        /// </summary>
        [Fact]
        public void DevicesTab_ShowsTheDiscoveredLoggersOfItsViewModel_AndSearchNarrowsThem()
        {
            // The first section becomes the tabbed container and the second its only tab.
            var container = UISession.Start();
            var navigation = container.GetInstance<INavigationService>();
            var sections = new List<INavigationPage>
            {
                new NavigationTabPage { Page = typeof(TabbedPage), ViewModel = typeof(BaseViewModel) },
                new NavigationTabPage { Title = "Devices", Page = typeof(DevicesPage), ViewModel = typeof(DevicesViewModel) },
            };

            var mainPage = (NavigationPage)navigation.InitializeNavigation(sections).GetMainPage();
            // The main page is a NavigationPage whose root is the TabbedPage; its single child is
            // a NavigationPage wrapping the DevicesPage.
            var page = Assert.IsType<DevicesPage>(((NavigationPage)((TabbedPage)mainPage.RootPage).Children.Single()).RootPage);
            var viewModel = container.GetInstance<DevicesViewModel>();
            // The page's binding context must be the very view model the container hands out.
            Assert.Same(viewModel, page.BindingContext);
            Assert.Equal("Devices", page.Title);

            // The page is made to appear before the message is published, since the tab lists
            // loggers only once it has appeared.
            page.SendAppearing();
            GalraLio.AppMessenger.Publish(new DeviceDataChangeMessage
            {
                DiscoveredDevices = new List<IDevice>
                {
                    Found(new MockNativeBleDevice(20123456, 0x2301, 0x02, 80)),
                    Found(new MockNativeBleDevice(20123457, 0x2201, 0x08, 80)),
                },
            });

            // Only serials starting with 2012345 are counted: both mocks here match, while loggers
            // left by other tests in the collection, such as 20123470 or 20123485, don't.
            WaitFor(() => viewModel.FilteredDevices.Count(d => d.SerialNumber.StartsWith("2012345")) == 2);
            // The list view is kept in the page's resources under a key; its ItemsSource must be
            // the same collection object as FilteredDevices.
            var list = Assert.IsAssignableFrom<ListView>(page.Resources["ListViewTemplate"]);
            Assert.Same(viewModel.FilteredDevices, list.ItemsSource);
            Assert.True(viewModel.ShouldShowDevicesList);

            // The search text is the full serial of the second mock.
            viewModel.SearchTextChanged("20123457");

            // Exactly one entry must remain, so the search also drops any other loggers already in
            // the list.
            WaitFor(() => viewModel.FilteredDevices.Count == 1);
            Assert.Equal("20123457", viewModel.FilteredDevices.Single().SerialNumber);
            Assert.Equal("MX2201", viewModel.FilteredDevices.Single().DeviceName);
        }
    }
}
