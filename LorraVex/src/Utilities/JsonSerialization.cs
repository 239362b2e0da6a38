using System.IO;
using Newtonsoft.Json;

namespace LorraVex.Utilities
{
    /// <summary>
    /// Defines the <see cref="JsonSerialization" />.
    /// </summary>
    public static class JsonSerialization
    {
        /// <summary>
        /// Writes to json file.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="filePath">The filePath<see cref="string"/></param>
        /// <param name="objectToWrite">The objectToWrite<see cref="T"/></param>
        /// <param name="append">The append<see cref="bool"/>.</param>
        public static void WriteToJsonFile<T>(string filePath, T objectToWrite, bool append = false)
            where T : new()
        {
            TextWriter writer = null;
            try
            {
                // Serialized before the writer opens, so a serialization failure leaves the target
                // file untouched instead of truncated.
                var contentsToWriteToFile = JsonConvert.SerializeObject(objectToWrite);
                // With append the new JSON text follows the existing content with no separator.
                writer = new StreamWriter(filePath, append);
                writer.Write(contentsToWriteToFile);
            }
            finally
            {
                // Null when the StreamWriter constructor threw, so there is nothing to close.
                writer?.Close();
            }
        }

        /// <summary>
        /// Reads from json file.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="filePath">The filePath<see cref="string"/>.</param>
        /// <returns>The <see cref="T"/>.</returns>
        public static T ReadFromJsonFile<T>(string filePath)
            where T : new()
        {
            TextReader reader = null;
            try
            {
                // Throws if the file is missing; the finally block still runs with a null reader.
                reader = new StreamReader(filePath);
                var fileContents = reader.ReadToEnd();
                return JsonConvert.DeserializeObject<T>(fileContents);
            }
            finally
            {
                reader?.Close();
            }
        }
    }
}
