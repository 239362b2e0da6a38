/*
 * Thrown with a device serial number when header state flags corrupt data.
 */
using System;

namespace LorraVex.Bulk.Exceptions
{
    [Serializable]
    public class DataCorruptException : Exception
    {
        public DataCorruptException(string message) : base(message)
        {
        }
    }
}
