using System;

namespace LorraVex.Common
{
    /// <summary>
    /// A message the SDK publishes through <see cref="Messenger"/>.
    /// </summary>
    public interface ILorraVexMessage
    {
        STATUS_CODES Status { get; set; }
    }

    /// <summary>
    /// Base of the SDK's published messages.
    /// </summary>
    [Serializable]
    public class LorraVexMessege : ILorraVexMessage
    {
        public STATUS_CODES Status { get; set; }
    }
}
