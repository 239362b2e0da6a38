using LorraVex.Common;

namespace LorraVex.Commands
{
    /// <summary>
    /// The bytes a device sent back for a command, with the command's status.
    /// </summary>
    public interface ICommandResponse
    {
        STATUS_CODES CommandStatus { get; set; }
        byte[] ResponseData { get; set; }
        int ResponseLength { get; set; }
    }
}
