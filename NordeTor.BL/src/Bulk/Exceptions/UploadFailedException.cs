/*
 * Exception that UploadWorkItem throws, with the file path, when the cloud rejects the username or
 * password.
 */
using System;

namespace NordeTor.BL.Bulk.Exceptions
{
    [Serializable]
    public class UploadFailedException : Exception
    {
        public UploadFailedException(string message) : base(message)
        {
        }
    }
}
