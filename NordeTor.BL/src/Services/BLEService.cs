/*
 * Tracks the Bluetooth LE state. CurrentState is seeded from the platform's BLE info at
 * construction, then replaced on each BLEStateChangeMessage, and each change is republished as a
 * simpler on/off message on the app messenger.
 */
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using LorraVex;
using LorraVex.Platform.BLE;
using LorraVex.Platform.Devices.BLE;
using PubSub;

namespace NordeTor.BL.Services
{
    public class BLEService : IBLEService
    {
        private IBLEInfo _bleInfo;

        public LorraVex.Platform.Devices.BLE.BLEState CurrentState { get; private set; }
        public BLEService()
        {
            _bleInfo = NorsaFen.Current.GetInstance<IBLEInfo>("");

            CurrentState = _bleInfo.CurrentState;

            // Subscribing after the initial read means any later state message overwrites the
            // seeded value, so CurrentState follows the most recent report.
            NorsaFen.Current.Subscribe<BLEStateChangeMessage>(OnBleStateChanged);
        }

        private void OnBleStateChanged(BLEStateChangeMessage obj)
        {
            // The raw platform state is logged before it is reduced to the on/off flag, so the log
            // keeps detail that subscribers to the republished message never see.
            ApplicationLogger._LogInfo(this, $"New Ble State: {obj.State}", nameof(OnBleStateChanged));
            CurrentState = obj.State;
            // The message carries only whether Bluetooth is powered off; every other state is
            // reported as enabled.
            GalraLio.AppMessenger.Publish(new BluetoothStateChangedMessage(BLEState.PoweredOff != CurrentState));
        }
    }
}
