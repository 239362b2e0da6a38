/*
 * Maps Android adapter states onto BLEState, treating only On as usable.
 */
using LorraVex.Platform.Devices.BLE;
using Adapters = Android.Bluetooth;

namespace LorraVex.Droid.Utilities
{
    public static class BLEStateExtension
    {
        public static BLEState ToBLEState(this Android.Bluetooth.State state)
        {
            // Off, TurningOff and TurningOn, and any value outside these four cases, all end as
            // NotAvailable; only On maps to On.
            BLEState finalState = BLEState.NotAvailable;

            switch (state)
            {
                case Android.Bluetooth.State.Off:
                    finalState = BLEState.NotAvailable;
                    break;

                case Android.Bluetooth.State.On:
                    finalState = BLEState.On;
                    break;

                case Android.Bluetooth.State.TurningOff:
                    finalState = BLEState.NotAvailable;
                    break;

                case Android.Bluetooth.State.TurningOn:
                    finalState = BLEState.NotAvailable;
                    break;
            }

            return finalState;
        }
    }
}
