namespace NordeTor.BL.Messages
{
    /// <summary>
    /// Signals idle. It does not derive from NordeTorMessage.
    /// </summary>
    public class ApplicationIdleMessage
    {
        public ApplicationIdleMessage()
        {

        }
    }
}
