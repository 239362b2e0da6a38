/*
 * Reads a dictionary value as a string, giving null when the key is absent or its value is null.
 */
using System.Collections.Generic;

namespace LorraVex.Cloud.Extensions
{
    public static class DictionaryExtensions
    {
        public static string GetParsedValue(this Dictionary<string, object> keyValuePairs, string key)
        {
            keyValuePairs.TryGetValue(key, out var value);
            return value != null ? value.ToString() : null;
        }
    }
}
