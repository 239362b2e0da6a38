/*
 * Drives a pH calibration from the devices tab to the values stored on the logger. A mock of model
 * 0x2500 is found on the devices tab and its details are opened. The Calibrate button then opens
 * the calibration popup. Progress is followed through the latest PHCalibrationDataMessage, and
 * each NextCommand is only issued once that message shows the expected state. SolutionPH changes
 * the buffer the mock reads, and CommandGETPHCAL reads the result back over the same link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HOBOconnect.Tests.LorraVex;
using LightInject;
using LorraVex;
using LorraVex.Advertisements;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Calibration.pH;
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
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConnectedServices;
using NordeTor.UI.ViewModels.Devices;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using static LorraVex.Commands.DeviceCommands;
using Device = LorraVex.Devices.Device;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// This is the collection name xUnit gives MockLoggerTests by default, so this class joins that
    /// collection.
    /// </summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class CalibrationTests
    {
        /// <summary>
        /// The details of a connected pH logger open its pH calibration; the electrode read stable
        /// in the pH 7 and pH 4 buffers gives the offset and slope that are written to the logger.
        /// </summary>
        [Fact]
        public void ConnectedPHLogger_CalibrateOpensThePHCalibration_WhichWritesOffsetAndSlopeToTheLogger()
        {
            var container = UISession.Start();
            var navigation = container.GetInstance<INavigationService>();
            // The view model is mapped to its popup and registered, so the navigation service can
            // create both when Calibrate runs.
            navigation.ConfigureMapping(typeof(PHCalibrationPopupViewModel), typeof(PHCalibrationPopup));
            container.Register<PHCalibrationPopupViewModel>();
            var mock = new MockNativeBleDevice(20123471, 0x2500, 0x00, 80);
            var (mainPage, devices, device) = UISession.FindOnDevicesTab(mock);
            var logger = LorraVexSession.Start().GetInstance<ILogger>();
            var page = UISession.OpenDetails(mainPage, devices, device);
            var details = (DeviceDetailsViewModel)page.BindingContext;

            // Written by the messenger callback and read by the WaitFor conditions, it always
            // holds the newest message.
            PHCalibrationDataMessage last = null;
            Action<PHCalibrationDataMessage> track = message => last = message;
            // Subscribed before the popup opens, so the first offset messages are caught.
            Messenger.Current.Subscribe(track);
            try
            {
                UISession.WaitFor(() => details.Device == device && device.IsConnected);
                // The button is found by its command, not by its text.
                var calibrate = page.Content.LogicalChildren.OfType<Button>().Single(b => b.Command == details.CalibrateCommand);
                Assert.True(calibrate.IsVisible);
                calibrate.Command.Execute(null);
                UISession.WaitFor(() => PopupNavigation.Instance.PopupStack.OfType<PHCalibrationPopup>().Any());
                var calibration = (PHCalibrationPopupViewModel)PopupNavigation.Instance.PopupStack.OfType<PHCalibrationPopup>().Single().BindingContext;

                // The offset in pH 7, then the pH 4 buffer; pH 10 is skipped.
                UISession.WaitFor(() => last?.CalibrationState == CalibrationState.Offset && last.ReadingStatus == ReadingStatus.Stable);
                // Offset is stable in pH 7, so Next moves on to the first buffer point.
                calibration.NextCommand.Execute(null);
                UISession.WaitFor(() => last.CalibrationState == CalibrationState.Point1 && last.RunState == RunState.Started);
                // The mock's solution is changed to pH 4 only after Point1 has started.
                mock.SolutionPH = 4.0;
                // Waits for a stable reading within 2 mV of 177.5.
                UISession.WaitFor(() => last.CalibrationState == CalibrationState.Point1 && last.ReadingStatus == ReadingStatus.Stable && Math.Abs(last.CurrentReading.Mv - 177.5) < 2);
                calibration.NextCommand.Execute(null);
                UISession.WaitFor(() => last.CalibrationState == CalibrationState.Point2);
                // Next at Point2 skips the pH 10 buffer.
                calibration.NextCommand.Execute(null);
                UISession.WaitFor(() => last.CalibrationState == CalibrationState.ReviewAndSave);
                // Next at review saves, and the save is confirmed by CalDone.
                calibration.NextCommand.Execute(null);
                UISession.WaitFor(() => last.CalibrationState == CalibrationState.CalDone);

                // The logger holds it: slope in ten-thousandths, offset in thousandths of a mV
                // (sign inverted), a date, then each buffer's mV, temperature and pH.
                var read = new CommandGETPHCAL(logger);
                var held = device.ExecuteCommand(read).Result.ResponseData;
                // For example, a raw 10000 gives a slope of 1.0; the range accepts a raw 9700 to
                // 10300.
                Assert.InRange(UtilityMethods.ConvertBytesToUInt16(held, 2) / 10000.0, 0.97, 1.03);
                // For example, a raw -500 gives an offset of 0.5 mV; up to 1 mV either way is
                // accepted.
                Assert.InRange(UtilityMethods.ConvertBytesToInt16(held, 4) / -1000.0, -1.0, 1.0);
                Assert.NotEqual(0u, UtilityMethods.ConvertBytesToUInt32(held, 6));
                // After the four-byte date, the buffer records start at byte 10, 12 bytes each
                // when read this way, so 10+12 is the mV of the pH 4 buffer.
                Assert.InRange(UtilityMethods.ConvertToFloat(held, 10 + 12), 175f, 180f);
                // 10+24+8 is the pH field of the third record, which stays zero because pH 10 was
                // skipped.
                Assert.Equal(0f, UtilityMethods.ConvertToFloat(held, 10 + 24 + 8));

                // Next after CalDone closes the popup.
                calibration.NextCommand.Execute(null);
                UISession.WaitFor(() => !PopupNavigation.Instance.PopupStack.OfType<PHCalibrationPopup>().Any());
            }
            finally
            {
                // Unsubscribing and closing the link in finally keeps a failure from leaving
                // either in place for later tests.
                Messenger.Current.Unsubscribe(track);
                details.CloseConnection().Wait();
            }
        }
    }
}
