/*
 * A message with no data, where the type alone is the signal.
 */
namespace NordeTor.BL.Messages
{
    public class GatewayNetworkConfigurationSuccess : NordeTorMessage
    {
        public GatewayNetworkConfigurationSuccess()
        {
        }


    }
}
