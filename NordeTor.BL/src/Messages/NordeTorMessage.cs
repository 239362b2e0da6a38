/*
 * An empty base class shared by many of the hub message classes.
 */
namespace NordeTor.BL.Messages
{
    public class NordeTorMessage
    {
        public NordeTorMessage()
        {

        }

    }
}
