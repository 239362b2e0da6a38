/*
 * Serializable message whose only payload is the public HOUSEKEEPING_STATE field _state, left at
 * its default by the constructor.
 */
using LorraVex.Common;
using LorraVex.Devices.States;
using System;

namespace LorraVex.Devices.Manager
{
    [Serializable]
    public class HousekeepingStateChangeMessage : LorraVexMessege
    {

        // logger is connected, calibrated, authenticated
        public HOUSEKEEPING_STATE _state;

        public HousekeepingStateChangeMessage()
        {
        }
    }
}
