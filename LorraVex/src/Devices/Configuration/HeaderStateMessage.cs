/*
 * Message type, derived from the shared base, carrying one settable HEADER_STATE value.
 */
using LorraVex.Common;
using LorraVex.Devices.States;

namespace LorraVex.Devices.Configuration
{
    public class HeaderStateMessage : LorraVexMessege
    {
        public HEADER_STATE State { get; set; }
    }
}
