/*
 * Converts strings to and from gzip-compressed UTF-8 bytes using in-memory streams, with CopyTo
 * moving data between them in 4096-byte blocks.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace NordeTor.UI.Utilities
{
    internal class StringCompressionService
    {
        public static void CopyTo(Stream src, Stream dest)
        {
            byte[] bytes = new byte[4096];

            int cnt;

            // Read returning 0 marks the end of the source. Each write copies only the bytes
            // actually read, which may be fewer than the buffer holds.
            while ((cnt = src.Read(bytes, 0, bytes.Length)) != 0)
            {
                dest.Write(bytes, 0, cnt);
            }
        }

        public static byte[] Zip(string str)
        {
            var bytes = Encoding.UTF8.GetBytes(str);

            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                // The GZipStream must be disposed before ToArray so its final block and footer are
                // written. Disposing it also closes mso, but MemoryStream.ToArray still works on a
                // closed stream.
                using (var gs = new GZipStream(mso, CompressionMode.Compress))
                {
                    CopyTo(msi, gs);
                }

                return mso.ToArray();
            }
        }

        public static string Unzip(byte[] bytes)
        {
            using (var msi = new MemoryStream(bytes))
            using (var mso = new MemoryStream())
            {
                // Bytes that are not valid gzip data make the reads inside CopyTo throw
                // InvalidDataException.
                using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                {
                    CopyTo(gs, mso);
                }

                return Encoding.UTF8.GetString(mso.ToArray());
            }
        }
    }
}
