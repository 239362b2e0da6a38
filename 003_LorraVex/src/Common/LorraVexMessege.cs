using System;

namespace LorraVex.Common
{
    /// <summary>
    /// A message the SDK publishes through <see cref="Messenger"/>.
    /// </summary>
    public interface ILorraVexMessage
    {
    }

    /// <summary>
    /// Base of the SDK's published messages.
    /// </summary>
    [Serializable]
    public class LorraVexMessege : ILorraVexMessage
    {
    }
}
