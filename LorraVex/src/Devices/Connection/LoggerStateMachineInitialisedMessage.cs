/*
 * Marks that the logger state machine has been set up.
 */
using LorraVex.Common;

namespace LorraVex.Devices.Connection
{
  public class LoggerStateMachineInitialisedMessage : LorraVexMessege
  {
  }
}
