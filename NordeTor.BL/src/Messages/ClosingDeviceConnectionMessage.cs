namespace NordeTor.BL.Messages
{
    /// <summary>
    /// Both flags default to false, meaning an ordinary, non-gateway close.
    /// </summary>
    public class ClosingDeviceConnectionMessage : NordeTorMessage
    {
        /// <summary>
        /// Return true when Device Connection is closing because of Timeout
        /// </summary>
        public bool IsClosingDueToInActivity { get; private set; }

        public bool IsGateway { get; private set; }

        public ClosingDeviceConnectionMessage(bool isClosingDueToInActivity = false, bool isGateway = false)
        {
            IsClosingDueToInActivity = isClosingDueToInActivity;
            IsGateway = isGateway;
        }
    }
}
