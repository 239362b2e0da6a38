namespace NordeTor.BL.Messages
{
    /// <summary>
    /// Carries a lifecycle state. It does not derive from NordeTorMessage.
    /// </summary>
    public class ApplicationLifecycleStateChangedMessage
    {
        public AppLifecycleState State { get; }

        public ApplicationLifecycleStateChangedMessage(AppLifecycleState state)
        {
            State = state;
        }
    }
}
