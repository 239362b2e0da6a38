/*
 * A message carrying one IsVisible flag for the device menu, set by the constructor.
 */
namespace NordeTor.BL.Messages
{
    public class ToggleVisibilityForDeviceMenuMessage : NordeTorMessage
    {
        public bool IsVisible { get; private set; }

        public ToggleVisibilityForDeviceMenuMessage(bool isVisible)
        {
            IsVisible = isVisible;
        }
    }
}
