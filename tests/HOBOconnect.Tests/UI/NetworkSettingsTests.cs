/*
 * Checks that the network settings popup's view model announces a completed gateway network setup
 * as a success on the app messenger, but only for a run it was told had started. Progress arrives
 * on the SDK's Messenger.Current, while the start and success messages travel on
 * GalraLio.AppMessenger. The handler is unsubscribed and the view model taken down in finally, so
 * neither keeps reacting to later messages.
 */
using System;
using System.Threading.Tasks;
using LightInject;
using LorraVex.Common;
using LorraVex.Devices.Configuration;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.ViewModels;
using Xunit;
using Status = LorraVex.Devices.Configuration.ConfigurationProgressStatus;

namespace HOBOconnect.Tests.UI
{
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class NetworkSettingsTests
    {
        [Fact]
        public async Task A_gateway_network_setup_that_completes_is_announced_as_a_success()
        {
            UISession.Start();
            // A view model of its own: the app's single one keeps following later setups.
            var vm = new NetworkSettingsPopupViewModel();
            // TrySetResult keeps a second success message from throwing on an already completed
            // source.
            var success = new TaskCompletionSource<bool>();
            Action<GatewayNetworkConfigurationSuccess> handler = _ => success.TrySetResult(true);
            GalraLio.AppMessenger.Subscribe(handler);
            try
            {
                // Progress of a run no dialog was opened for is not followed.
                Messenger.Current.Publish(new ConfigurationProgressStatus { IsNetworkConfiguration = true, ProgressState = Status.PROGRESS_STATE.COMPLETE, ConfigureState = Status.CONFIGURE_STATUS.CONFIGURE_COMPLETE });
                // Any handler gets 200 ms to react before the test asserts that no success was
                // announced.
                await Task.Delay(200);
                Assert.False(success.Task.IsCompleted);

                GalraLio.AppMessenger.Publish(new GatewayNetworkSettingConfigurationStarted(Guid.NewGuid()));
                Messenger.Current.Publish(new ConfigurationProgressStatus { IsNetworkConfiguration = true, ProgressState = Status.PROGRESS_STATE.IN_PROGRESS, ConfigureState = Status.CONFIGURE_STATUS.SSID });
                Assert.False(success.Task.IsCompleted);
                // While a run is in progress, the current configure state's name, here SSID,
                // becomes the popup's ConfigurationValue.
                Assert.Equal("SSID", vm.ConfigurationValue);

                Messenger.Current.Publish(new ConfigurationProgressStatus { IsNetworkConfiguration = true, ProgressState = Status.PROGRESS_STATE.COMPLETE, ConfigureState = Status.CONFIGURE_STATUS.CONFIGURE_COMPLETE });
                // WhenAny hands back whichever task finishes first. If no success arrives within 5
                // s, the delay task wins and Assert.Same fails rather than the test hanging.
                Assert.Same(success.Task, await Task.WhenAny(success.Task, Task.Delay(5000)));
            }
            finally
            {
                GalraLio.AppMessenger.Unsubscribe(handler);
                vm.Takedown();
            }
        }
    }
}
