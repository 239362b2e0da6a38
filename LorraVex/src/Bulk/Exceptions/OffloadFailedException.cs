/*
 * Thrown with a serial number when an offload reports failure without cancellation.
 */
using System;

namespace LorraVex.Bulk.Exceptions
{
    [Serializable]
    public class OffloadFailedException : Exception
    {
        public OffloadFailedException(string message) : base(message)
        {
        }
    }
}
