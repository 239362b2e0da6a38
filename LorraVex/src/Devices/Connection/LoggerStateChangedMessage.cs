/*
 * Carries a logger state-changed event as a LorraVex message.
 */
using LorraVex.Common;
using static LorraVex.Common.Definitions;

namespace LorraVex.Devices.Connection
{
	public class LoggerStateChangedMessage : LorraVexMessege
	{
		public LoggertStateChangedEvent Event { get; set; }
	}
}
