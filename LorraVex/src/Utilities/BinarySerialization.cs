using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace LorraVex.Utilities
{
    /// <summary>
    /// Defines the <see cref="BinarySerialization" />.
    /// </summary>
    public static class BinarySerialization
    {
        /// <summary>
        /// Writes to binary file.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="filePath">The filePath<see cref="string"/></param>
        /// <param name="objectToWrite">The objectToWrite<see cref="T"/></param>
        /// <param name="append">The append<see cref="bool"/>.</param>
        public static void WriteToBinaryFile<T>(string filePath, T objectToWrite, bool append = false)
        {
            // With append the serialized bytes follow whatever the file already holds; otherwise
            // FileMode.Create truncates an existing file or creates a new one.
            using (Stream stream = File.Open(filePath, append ? FileMode.Append : FileMode.Create))
            using (var writer = XmlDictionaryWriter.CreateBinaryWriter(stream))
            {
                var serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(writer, objectToWrite);
            }
        }

        /// <summary>
        /// Reads from binary file.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="filePath">The filePath<see cref="string"/>.</param>
        /// <returns>The <see cref="T"/>.</returns>
        public static T ReadFromBinaryFile<T>(string filePath)
        {
            // FileMode.Open throws if the file does not exist. Max quotas lift the reader's size
            // and depth limits, so large object graphs are not rejected.
            using (Stream stream = File.Open(filePath, FileMode.Open))
            using (var reader = XmlDictionaryReader.CreateBinaryReader(stream, XmlDictionaryReaderQuotas.Max))
            {
                // Must use the same T the file was written with, or the root element will not
                // match.
                var serializer = new DataContractSerializer(typeof(T));
                return (T)serializer.ReadObject(reader);
            }
        }
    }
}
