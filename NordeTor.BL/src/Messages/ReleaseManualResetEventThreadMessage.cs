/*
 * A message that makes InternetFailurePolicy release its blocked thread; the WaitingOperation it
 * carries is not read there.
 */
namespace NordeTor.BL.Messages
{
    public class ReleaseManualResetEventThreadMessage : NordeTorMessage
    {
        public ReleaseManualResetEventThreadMessage(WaitingOperation operation)
        {
            Operation = operation;
        }

        public WaitingOperation Operation { get; }
    }
}
