namespace NordeTor.BL.Messages
{
    /// <summary>
    /// Does not derive from NordeTorMessage.
    /// </summary>
    public class LocationStateChangedMessage
    {
        public LocationStateChangedMessage(bool isEnabled)
        {
            IsLocationEnalbed = isEnabled;
        }

        public bool IsLocationEnalbed { get; private set; }
    }
}
