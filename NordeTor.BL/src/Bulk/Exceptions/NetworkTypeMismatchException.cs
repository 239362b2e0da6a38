/*
 * Exception that UploadWorkItem throws, with the file path, when Wi-Fi only is enabled and the
 * connection is cellular only.
 */
using System;

namespace NordeTor.BL.Bulk.Exceptions
{
    [Serializable]
    public class NetworkTypeMismatchException : Exception
    {
        public NetworkTypeMismatchException(string message) : base(message)
        {
        }
    }
}
