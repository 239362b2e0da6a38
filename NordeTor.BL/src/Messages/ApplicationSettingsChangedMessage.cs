/*
 * A message naming the changed setting; InternetFailurePolicy reacts only when that name is
 * "WifiOnly".
 */
namespace NordeTor.BL.Messages
{
    public class ApplicationSettingsChangedMessage : NordeTorMessage
    {
        public string ChangedProperty { get; private set; }

        public ApplicationSettingsChangedMessage(string changedProperty)
        {
            ChangedProperty = changedProperty;
        }
    }
}
