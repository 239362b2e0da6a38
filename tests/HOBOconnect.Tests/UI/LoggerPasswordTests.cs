using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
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
using LorraVex.Sensors;
using LorraVex.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Pages;
using NordeTor.UI.Popups;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.DeviceDetails;
using NordeTor.UI.ViewModels.Devices;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using static LorraVex.Commands.DeviceCommands;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class LoggerPasswordTests
    {
        /// <summary>
        /// A tap on a locked logger asks for its password; the logger refuses a wrong one and the
        /// app says so and asks again; the right one opens the details page and is kept.
        /// </summary>
        [Fact]
        public void LockedLogger_AsksForItsPassword_RefusesAWrongOne_AndOpensWithTheRightOne()
        {
            // The logger was given a password (PASSKEY in set mode) before it is found.
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            var mock = new MockNativeBleDevice(20123515, 0x2301, 0x00, 80);
            mock.ExecuteCommand(null, new CommandPASSKEY(logger, Encoding.UTF8.GetBytes("right12"), false), CancellationToken.None).Wait();
            var (mainPage, devices, device) = UISession.FindOnDevicesTab(mock);
            var tile = devices.FilteredDevices.First(d => d.SerialNumber == "20123515");

            tile.ItemTappedCommand.Execute(null);
            UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<DevicePasswordPopup>().Any());
            tile.Password = "wrong12";
            tile.ConnectCommand.Execute(null);

            // The logger refuses it: the app says so, and its OK asks again.
            UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<DialogPage>().Any());
            var dialog = PopupNavigation.Instance.PopupStack.OfType<DialogPage>().Single();
            Assert.Equal(AppResources.ErrorAuthenticateDevice, dialog.FindByName<Label>("labelMsg").Text);
            ((IButtonController)dialog.FindByName<Button>("buttonOk")).SendClicked();
            UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<DevicePasswordPopup>().Any());
            Assert.False(device.IsConnected);
            tile.Password = "right12";
            tile.ConnectCommand.Execute(null);

            UISession.WaitFor(() => mainPage.Navigation.NavigationStack.OfType<DeviceDetailsPage>().Any());
            Assert.True(device.IsConnected);
            Assert.Equal("right12", NordeTor.UI.Utilities.Preferences.LoggerPassword["20123515"]);
            UISession.Start().GetInstance<DeviceDetailsViewModel>().CloseConnection().Wait();
            devices.SearchTextChanged(string.Empty);
        }
    }
}
