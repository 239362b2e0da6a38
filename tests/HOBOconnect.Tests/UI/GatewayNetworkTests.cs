/*
 * Sets a gateway's Wi-Fi and Ethernet through the config rows on its details page and checks what
 * the gateway keeps. The gateway mock is found and opened through the devices tab, its network
 * rows are located in the page's logical tree, and each row's view model saves straight to the
 * device. An empty SSID and an address with an octet of 300 are each saved first and must leave
 * the device's property unchanged; valid values are then saved. After the link is closed, a new
 * Device on the same mock reads all the network properties back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Pages;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewCells.Config;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.Devices;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class GatewayNetworkTests
    {
        /// <summary>
        /// A tapped gateway's details show its network rows; the Wi-Fi and Ethernet set in them go
        /// to the gateway at once (an empty SSID and a bad address are refused), and a new link to
        /// the gateway reads them back.
        /// </summary>
        [Fact]
        public async Task NetworkSetInAGatewaysDetails_IsReadByTheNextConnection()
        {
            var container = UISession.Start();
            // The network settings popup view model gets one instance for the container.
            container.Register<NetworkSettingsPopupViewModel>(new PerContainerLifetime());
            var mock = new MockNativeBleDevice(20123495, 0x5001, 0x00, 80);
            var (mainPage, devices, device) = UISession.FindOnDevicesTab(mock);
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            var page = UISession.OpenDetails(mainPage, devices, device);
            var details = (DeviceDetailsViewModel)page.BindingContext;
            try
            {
                // The network rows are added after the page opens, so the test waits for them
                // before collecting the rows.
                UISession.WaitFor(() => All(page).OfType<NetworkSettingsConfigViewCell>().Any());
                var rows = All(page).OfType<BaseConfigViewCell>().ToList();
                var wifi = (WiFiConfigViewModel)rows.OfType<WiFiConfigViewCell>().Single().BindingContext;
                var ethernet = (EthernetConfigViewModel)rows.OfType<EthernetConfigViewCell>().Single().BindingContext;

                wifi.SSID = "";
                // SaveCommand is awaited as an AsyncCommand, so the write has finished before the
                // property is checked.
                await ((AsyncCommand)wifi.SaveCommand).ExecuteAsync();
                // The empty SSID must be refused: the device's SSID property is not marked as
                // changed.
                Assert.False(device.GetProperty("SSID").IsPropertyValueChanged());
                wifi.SSID = "Office";
                wifi.Password = "secret12";
                await ((AsyncCommand)wifi.SaveCommand).ExecuteAsync();

                // DHCP is switched off so the static address fields are used.
                ethernet.IsDHCP = false;
                // The third octet, 300, is outside 0 to 255, so this save must set IsError and
                // leave IPAddress unchanged.
                ethernet.IPAddress = "10.0.300.7";
                await ((AsyncCommand)ethernet.SaveCommand).ExecuteAsync();
                Assert.True(ethernet.IsError);
                Assert.False(device.GetProperty("IPAddress").IsPropertyValueChanged());
                ethernet.IPAddress = "10.0.3.7";
                ethernet.SubnetMask = "255.255.0.0";
                ethernet.Router = "10.0.0.1";
                ethernet.DNSMask1 = "8.8.8.8";
                await ((AsyncCommand)ethernet.SaveCommand).ExecuteAsync();
            }
            finally
            {
                await details.CloseConnection();
                // The devices tab's search is cleared, so later tests in the collection see the
                // full list.
                devices.SearchTextChanged(string.Empty);
                // The refusals' dialogs are closed, as their OK buttons do.
                await PopupNavigation.Instance.PopAllAsync();
            }

            // A fresh Device on the same mock reads the gateway anew, rather than the first
            // device's cached values.
            var reread = new Device(logger, new NativeDevice(mock, new Advertisement(mock.AdvertisementData, -60), DeviceConnectionType.BLE, mock.DeviceAddress));
            await reread.Connect("", CancellationToken.None);
            try
            {
                // The expected values line up by position with the property names: DHCPEnabled
                // reads back as the string False, and DNSMask2, never set here, reads back empty.
                Assert.Equal(new[] { "Office", "secret12", "False", "10.0.3.7", "255.255.0.0", "10.0.0.1", "8.8.8.8", "" },
                    new[] { "SSID", "WIFIPassword", "DHCPEnabled", "IPAddress", "SubnetMask", "RouterAddress", "DNSMask1", "DNSMask2" }
                        .Select(name => reread.GetProperty(name).GetPropertyValue().AsString));
            }
            finally
            {
                await reread.Disconnect();
            }
        }

        /// <summary>
        /// Walks the logical tree depth first, yielding each element before its children, so the
        /// page itself is included.
        /// </summary>
        private static IEnumerable<Element> All(Element element) =>
            new[] { element }.Concat(element.LogicalChildren.SelectMany(All));
    }
}
