/*
 * Exception that UploadWorkItem throws, with the file path as its message, when reading the file
 * returns null.
 */
using System;

namespace NordeTor.BL.Bulk.Exceptions
{
    [Serializable]
    public class FileReadFailedException : Exception
    {
        public FileReadFailedException(string message) : base(message)
        {
        }
    }
}
