/*
 * Exception that UploadWorkItem throws, with the file path, when there is no network access or the
 * upload reports a network error.
 */
using System;

namespace NordeTor.BL.Bulk.Exceptions
{
    [Serializable]
    public class NetworkFailedException : Exception
    {
        public NetworkFailedException(string message) : base(message)
        {
        }
    }
}
