/*
 * Message that carries the ordinals of the sensors that changed, passed in as one list.
 */
using LorraVex.Common;
using System.Collections.Generic;

namespace LorraVex.Sensors
{

    public class SensorInfoMessage : LorraVexMessege
    {
        public List<int> ListOfChangedSensorsOrdinals;

        public SensorInfoMessage(List<int> ListOfChangedSensorsOrdinals)
            : base()
        {
            this.ListOfChangedSensorsOrdinals = ListOfChangedSensorsOrdinals;
        }

    }
}
