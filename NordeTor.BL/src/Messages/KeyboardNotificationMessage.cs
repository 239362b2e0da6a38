/*
 * A message reporting whether the keyboard is open, through a flag the constructor sets.
 */
namespace NordeTor.BL.Messages
{
    public class KeyboardNotificationMessage : NordeTorMessage
    {
        public bool IsKeyboardOpen { get; private set; }

        public KeyboardNotificationMessage(bool isKeyboardOpen)
        {
            IsKeyboardOpen = isKeyboardOpen;
        }
    }
}
