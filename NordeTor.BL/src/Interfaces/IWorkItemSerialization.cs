/*
 * Saves and loads the dictionaries produced by GetSerializedObject, such as Type, Parameters and
 * FailurePolicies, under a settable file name.
 */
using System.Collections.Generic;

namespace NordeTor.BL.Interfaces
{
    /// <summary>
    /// Provides Serialization and de-serialization functionality.
    /// </summary>
    public interface IWorkItemSerialization
    {
        void SetWorkItemSerializationFileName(string fileName);
        void SerializeQueue(IEnumerable<Dictionary<string, object>> serializedObjectes);
        IEnumerable<Dictionary<string, object>> DeserializeQueue();
        void DeleteQueue();
    }
}
