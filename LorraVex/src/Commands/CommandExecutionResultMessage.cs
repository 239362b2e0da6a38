/*
 * Carries whether a command succeeded and the text of the command that ran.
 */
using LorraVex.Common;

namespace LorraVex.Commands
{
     public class CommandExecutionResultMessage : LorraVexMessege
    {
        public bool Result { get; set; }
        public string CommandExecuted { get; set; }

        public CommandExecutionResultMessage() { }
    }

}
