/*
 * A message with no data; InternetFailurePolicy releases any thread it holds waiting when this
 * message arrives.
 */
namespace NordeTor.BL.Messages
{
    public class UserLoggedOutMessage : NordeTorMessage
    {
      public UserLoggedOutMessage():base()
        {

        }
    }
}
