/*
 * A plain holder for a file's bytes, name, path and UTC creation time, with every property
 * settable.
 */
using System;

namespace NordeTor.BL.Models
{
    public class FileData
    {
        public byte[] DataArray { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public DateTime CreationTimeUTC { get; set; }
        public FileData()
        {

        }
    }
}
