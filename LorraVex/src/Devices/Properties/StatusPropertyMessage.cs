using System;
using LorraVex.Common;

namespace LorraVex.Devices.Properties
{
    /// <summary>
    /// Published when a realtime property changes; carries the entry itself.
    /// </summary>
    [Serializable]
    public class StatusPropertyMessage : LorraVexMessege
    {
        public PropertyEntry PropertyBeingPublished { get; set; }
    }
}
