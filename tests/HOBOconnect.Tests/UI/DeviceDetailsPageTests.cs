/*
 * Walks a logger's details page end to end, in a single test that relies on the order of its
 * steps. A mock logger is found on the devices tab and tapped open; the test then waits for live
 * readings, reads out memory to a file (and to the upload queue), launches with a chosen start
 * option, picks a time zone, sets a password and stops logging, each through the popup the page's
 * command opens. Popups are mapped to their view models up front, and each step waits for its
 * popup to open and close before checking the result on the device or in preferences. The
 * connection is closed at the end whatever happens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.BL;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Manager;
using LorraVex.Devices.Mock;
using LorraVex.Devices.States;
using LorraVex.Logs;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Pages;
using NordeTor.UI.Popups;
using Rg.Plugins.Popup.Services;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels;
using NordeTor.UI.ViewModels.DeviceDetails;
using NordeTor.UI.ViewModels.Devices;
using Xamarin.Forms;
using Xunit;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class DeviceDetailsPageTests
    {
        /// <summary>
        /// A tap on a listed logger connects to it and opens its details page, which shows the
        /// readings of the connection; its readout button saves the logger's memory as a data file.
        /// </summary>
        [Fact]
        public void TappingALogger_OpensItsDetails_WithReadings_AndReadoutSavesADataFile()
        {
            // The SDK state is cleared so earlier tests in the collection leave no devices or
            // uploads behind.
            Sdk.Reset();
            var container = UISession.Start();
            // The file and location services are registered only when the container lacks them,
            // since the container may already hold them; the location service resolves to null.
            if (!container.CanGetInstance(typeof(IFileService), string.Empty))
                container.RegisterInstance<IFileService>(new TempFileService());
            if (!container.CanGetInstance(typeof(ILocationService), string.Empty))
                container.Register<ILocationService>(factory => null);
            var files = container.GetInstance<IFileService>();
            var navigation = container.GetInstance<INavigationService>();
            // Each popup the page opens has to be mapped here, or its command has no page to show.
            navigation.ConfigureMapping("StartLoggingPopup", typeof(StartLoggingPopup));
            navigation.ConfigureMapping("TimeZonePopup", typeof(TimeZonePopup));
            navigation.ConfigureMapping(typeof(StopLoggerCmdViewModel), typeof(StopLoggerCmdPopup));
            // The popup view models get one instance per container, so the popup and anything else
            // resolving them share it.
            container.Register<StopLoggerCmdViewModel>(new PerContainerLifetime());
            navigation.ConfigureMapping(typeof(PasswordViewModel), typeof(PasswordPopup));
            container.Register<PasswordViewModel>(new PerContainerLifetime());
            var mock = new MockNativeBleDevice(20123470, 0x2301, 0x00, 80);
            // Returns the main page, the devices view model and the device as listed for this
            // mock.
            var (mainPage, devices, device) = UISession.FindOnDevicesTab(mock);

            var page = UISession.OpenDetails(mainPage, devices, device);
            var details = Assert.IsType<DeviceDetailsViewModel>(page.BindingContext);
            try
            {
                // The details page attaches its device asynchronously, so the test waits for it
                // before checking title and preferences.
                UISession.WaitFor(() => details.Device == device);
                Assert.Contains("20123470", page.Title);
                Assert.Contains(NordeTor.UI.Utilities.Preferences.ConnectedDevices, d => d.SerialNumber == "20123470");
                // The first channel's reading is expected to fall between 20 and 30 inclusive; the
                // wait also covers the first readings arriving late.
                UISession.WaitFor(() => details.Readings.Any(r => r.Ordinal == 1 && r.Value >= 20.0 && r.Value <= 30.0));

                // The readout button is found among the page content's direct logical children by
                // its bound command; exactly one must match.
                var readout = page.Content.LogicalChildren.OfType<Button>().Single(b => b.Command == details.ReadoutCommand);
                // Uploads are switched on only around the readout and switched off once it has
                // finished, so later steps and tests do not queue uploads.
                NordeTor.UI.Utilities.Preferences.UploadData = true;
                readout.Command.Execute(null);

                // The readout gets up to 60 seconds rather than the default wait, and it counts as
                // done only when a file name is set and the page is no longer busy.
                UISession.WaitFor(() => details.LastReadoutFile != null && !details.IsBusy, 60);
                NordeTor.UI.Utilities.Preferences.UploadData = false;
                var saved = Path.Combine(files.RootDirectory, details.LastReadoutFile);
                // The saved file must match, byte for byte, the header and data held in the
                // device's memory.
                Assert.Equal(device.DeviceMemory.GetHeaderAndDeviceData(), File.ReadAllBytes(saved));
                // With read-out uploads on, the file goes through the upload queue to the cloud.
                UISession.WaitFor(() => { lock (Sdk.Uploads.Uploaded) return Sdk.Uploads.Uploaded.Any(u => u.Data.SequenceEqual(File.ReadAllBytes(saved))); });

                // Start Logging opens the start options; Done saves the choice and launches.
                details.StartLoggingCommand.Execute(null);
                UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<StartLoggingPopup>().Any());
                var start = (StartLoggingPopupViewModel)PopupNavigation.Instance.PopupStack.OfType<StartLoggingPopup>().Single().BindingContext;
                // Option index 2 is chosen; the asserts below expect it to set a zero delay and
                // the button-push start type.
                start.SelectedStartOption = start.StartOptions[2];
                start.DoneCommand.Execute(null);
                UISession.WaitFor(() => !PopupNavigation.Instance.PopupStack.OfType<StartLoggingPopup>().Any());
                // The launch is finished when the header reaches READY and the page is no longer
                // busy, again with up to 60 seconds.
                UISession.WaitFor(() => device.HeaderState == HEADER_STATE.READY && !details.IsBusy, 60);
                Assert.Equal(0, device.GetProperty("Delay").GetPropertyValue().AsInteger32);
                Assert.Equal((sbyte)Definitions.StartOptions.OnButtonPush, device.GetProperty("StartType").GetPropertyValue().AsInteger8);
                // No dialog may be left open, which would mean the launch reported an error.
                Assert.Empty(PopupNavigation.Instance.PopupStack.OfType<DialogPage>());

                // The time zone chosen for the logger is kept for its serial number.
                details.TimeZoneCommand.Execute(null);
                UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<TimeZonePopup>().Any());
                var zones = (TimeZoneLoggingPopupViewModel)PopupNavigation.Instance.PopupStack.OfType<TimeZonePopup>().Single().BindingContext;
                // A zone other than the local one is picked, so the stored choice can't be
                // mistaken for a default.
                var other = zones.TimeZones.First(t => t.OptionKey != TimeZoneInfo.Local.Id);
                other.IsCheckVisible = true;
                // After checking the picked zone, exactly one zone must be checked.
                Assert.Single(zones.TimeZones, t => t.IsCheckVisible);
                zones.DoneCommand.Execute(null);
                UISession.WaitFor(() => !PopupNavigation.Instance.PopupStack.OfType<TimeZonePopup>().Any());
                Assert.Equal(other.OptionKey, NordeTor.UI.Utilities.Preferences.GetTimeZoneIdForDevice("20123470"));

                // The password button gives the logger a password; one stored for it no longer holds.
                details.PasswordCommand.Execute(null);
                UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<PasswordPopup>().Any());
                var password = (PasswordViewModel)PopupNavigation.Instance.PopupStack.OfType<PasswordPopup>().Single().BindingContext;
                password.Password = "secret1";
                // The invalid-password flag is cleared before the set command runs.
                password.InvalidPassword = false;
                password.SetPasswordCommand.Execute(null);
                UISession.WaitFor(() => !PopupNavigation.Instance.PopupStack.OfType<PasswordPopup>().Any());
                // Setting a password must leave the logger locked, and any password stored for
                // this serial is expected to be gone.
                Assert.True(password.IsLocked);
                Assert.Null(NordeTor.UI.Utilities.Preferences.LoggerPassword["20123470"]);

                // Stop Logging asks first; Stop there stops the logger.
                details.StopLoggingCommand.Execute(null);
                UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<StopLoggerCmdPopup>().Any());
                var stop = (StopLoggerCmdViewModel)PopupNavigation.Instance.PopupStack.OfType<StopLoggerCmdPopup>().Single().BindingContext;
                stop.StopLoggerCommand.Execute(null);
                UISession.WaitFor(() => !PopupNavigation.Instance.PopupStack.OfType<StopLoggerCmdPopup>().Any());
                // The short pause gives the stop time to start before the wait for IsBusy to
                // clear, which could otherwise pass before the stop began.
                Thread.Sleep(200);
                UISession.WaitFor(() => !details.IsBusy);
                Assert.Empty(PopupNavigation.Instance.PopupStack.OfType<DialogPage>());
            }
            finally
            {
                // The test method is synchronous, so the close is waited on here; the final assert
                // then checks the device is disconnected.
                details.CloseConnection().Wait();
            }
            Assert.False(device.IsConnected);
        }
    }
}
