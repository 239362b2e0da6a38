/*
 * A message carrying whether Bluetooth is enabled, a flag set only by its constructor.
 */
namespace NordeTor.BL.Messages
{
    public class BluetoothStateChangedMessage : NordeTorMessage
    {
        public bool IsBluetoothEnabled { get; private set; }

        public BluetoothStateChangedMessage(bool isEnabled)
        {
            IsBluetoothEnabled = isEnabled;
        }
    }
}
