/*
 * Event arguments carrying picked file bytes and, optionally, a file name. The one-argument
 * constructor leaves the name null, and the empty constructor leaves both values null.
 */
using System;

namespace NordeTor.BL.Models
{
    public class FilePickerEventArgs : EventArgs
    {
        public FilePickerEventArgs()
        {

        }

        public byte[] FileBytes { get; set; }

        public string FileName { get; set; }

        public FilePickerEventArgs(byte[] fileBytes)
        {
            FileBytes = fileBytes;
        }

        public FilePickerEventArgs(byte[] fileBytes, string fileName)
        {
            FileBytes = fileBytes;
            FileName = fileName;
        }
    }
}
