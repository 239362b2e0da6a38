/*
 * Checks that a Bluetooth state change published through UtilityMethods reaches subscribers of
 * GalraLio.AppMessenger as an enabled flag, and that BLEService keeps the latest state.
 */
using System.Collections.Generic;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Utilities;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.BL.Services;
using Xunit;

namespace HOBOconnect.Tests.BL
{
    [Collection("NorsaFen")]
    public class BLEServiceTests
    {
        [Fact]
        public void Bluetooth_state_changes_reach_the_app_as_enabled_or_disabled()
        {
            // Reset runs before the service is built, so the session is started and the shared
            // registrations exist before anything is published.
            Sdk.Reset();
            var service = new BLEService();
            var announced = new List<bool>();
            System.Action<BluetoothStateChangedMessage> listener = m => announced.Add(m.IsBluetoothEnabled);
            GalraLio.AppMessenger.Subscribe(listener);
            try
            {
                UtilityMethods.PublishNotification(new BLEStateChangeMessage { State = BLEState.PoweredOff });
                UtilityMethods.PublishNotification(new BLEStateChangeMessage { State = BLEState.On });
            }
            finally
            {
                // Unsubscribing in finally stops the listener from collecting messages from later
                // tests in the shared collection, even when a publish throws.
                GalraLio.AppMessenger.Unsubscribe(listener);
            }

            // Publish order is kept: PoweredOff arrives as false, then On as true.
            Assert.Equal(new[] { false, true }, announced);
            Assert.Equal(BLEState.On, service.CurrentState);
        }
    }
}
