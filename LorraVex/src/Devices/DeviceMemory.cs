using System;
using System.Linq;

namespace LorraVex.Devices
{
    /// <summary>
    /// What has been read from a logger's memory: its header, and the data logged after it.
    /// </summary>
    public class DeviceMemory
    {
        private readonly object _lock = new object();
        private byte[] _header;
        private byte[] _data;

        /// <summary>
        /// The header last read or written; null until then.
        /// </summary>
        public byte[] GetHeaderData()
        {
            lock (_lock)
                return _header;
        }

        /// <summary>
        /// The logged data last read out; null until then.
        /// </summary>
        public byte[] GetDeviceData()
        {
            lock (_lock)
                return _data;
        }

        public void StoreNewHeader(byte[] header)
        {
            lock (_lock)
                _header = header?.ToArray();
        }

        public void StoreDeviceData(byte[] data)
        {
            lock (_lock)
                _data = data?.ToArray();
        }

        /// <summary>
        /// The memory image as a data file holds it: header, then data.
        /// </summary>
        public byte[] GetHeaderAndDeviceData()
        {
            lock (_lock)
                return (_header ?? Array.Empty<byte>()).Concat(_data ?? Array.Empty<byte>()).ToArray();
        }

        public override string ToString()
        {
            lock (_lock)
                return $"header {_header?.Length ?? 0} bytes, data {_data?.Length ?? 0} bytes";
        }
    }
}
