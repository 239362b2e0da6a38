/*
 * Builds a raw command frame from a command name and string argument; only PASSKEY is handled, and
 * any other name returns null.
 */
using System;
using System.Text;
using LorraVex.Commands;
using LorraVex.Utilities;

namespace LorraVex.Commands
{
	public class OutboundCommands
	{
		private static int COMMAND_OVERHEAD_LENGTH = 6;
		public OutboundCommands()
		{
		}

		/// <summary>
		/// Header bytes are 0x01, 0x01, length, command, subcommand, and the array is length + 5
		/// long; the cast keeps only the low 8 bits of length.
		/// </summary>
		private static byte[] setupCommand(int length, byte command, byte subCommand) {
			byte[] output = new byte[length + 5];
			output [0] = 0x01;
			output [1] = 0x01;
			output [2] = (byte)length;
			output [3] = command;
			output [4] = subCommand;
			return output;
		}

		public static byte[] constructCommand(string commandName, string argument) {
			byte[] outvalue;

			switch (commandName) {
			// For passkey 1234, length is 6+1+4 = 11, giving a 16-byte frame with 0x01 at index 5,
			// the ASCII digits at 6 to 9 and zeros after them.
			case "PASSKEY":
				outvalue = OutboundCommands.setupCommand(OutboundCommands.COMMAND_OVERHEAD_LENGTH
					+ 0x01 + argument.Length, 0x05, 0x1c);
				outvalue [5] = 0x01;
				Array.Copy (Encoding.ASCII.GetBytes (argument),
					0, outvalue, 6, argument.Length);
				break;
			default:
				return null;
			}
			return outvalue;
		}
	}
}
