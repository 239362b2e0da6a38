/*
 * A message carrying whether picker editing has started, as a flag set by the constructor.
 */
namespace NordeTor.BL.Messages
{
    public class PickerEditingStateChangedMessage : NordeTorMessage
    {
        public bool IsEditingStarted { get; private set; }

        public PickerEditingStateChangedMessage(bool isEditingStarted)
        {
            IsEditingStarted = isEditingStarted;
        }
    }
}
