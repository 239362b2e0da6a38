/*
 * A message carrying one IsEnable flag, set only by its constructor.
 */
namespace NordeTor.BL.Messages
{
    public class KeepScreenOnMessage : NordeTorMessage
    {
        public bool IsEnable { get; private set; }

        public KeepScreenOnMessage(bool isEnable)
        {
            IsEnable = isEnable;
        }
    }
}
