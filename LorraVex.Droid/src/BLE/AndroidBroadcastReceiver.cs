/*
 * Turns Bluetooth adapter state-change broadcasts into calls on AndroidBLEMediator and ignores
 * every other broadcast action.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using LorraVex.Platform.Devices.BLE;
using LorraVex.Droid.Utilities;

namespace LorraVex.Droid.BLE
{
    public class AndroidBroadcastReceiver : BroadcastReceiver
    {
        AndroidBLEMediator _bleMediator;
        public AndroidBroadcastReceiver(AndroidBLEMediator bleMediator)
        {
            _bleMediator = bleMediator;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            var action = intent.Action;
            if (action.Equals(BluetoothAdapter.ActionStateChanged))
            {
                // The intent falls back to int.MinValue when it lacks the state extra; that value
                // is cast to State and passed on unchanged.
                var bleState = intent.GetIntExtra(BluetoothAdapter.ExtraState, int.MinValue); ;
                _bleMediator.OnStateChanged((Android.Bluetooth.State)bleState);
            }
        }
    }
}
