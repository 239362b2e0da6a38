/*
 * Message with no payload that signals a sensor status update.
 */
using LorraVex.Common;

namespace LorraVex.Sensors
{
    public class SensorStatusUpdateMessage : LorraVexMessege
    {

        public SensorStatusUpdateMessage()
            : base()
        {

        }
    }
}
