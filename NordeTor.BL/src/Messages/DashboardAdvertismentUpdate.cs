/*
 * A message carrying one flag, ShouldSendAdvertisment, which only the constructor sets.
 */
namespace NordeTor.BL.Messages
{
    public class DashboardAdvertismentUpdate : NordeTorMessage
    {
        public DashboardAdvertismentUpdate(bool shouldSendAdvertisment)
        {
            ShouldSendAdvertisment = shouldSendAdvertisment;
        }

        public bool ShouldSendAdvertisment { get; private set; }
   
    }
}
