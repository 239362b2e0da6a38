/*
 * Chooses an embedded JSON resource in the NordeTor.Common assembly by model number and parses it
 * into nested plain collections. GetCategories reads "<model>.json" for the listed models and
 * BaseConfiguration.json for all others. ParseDictionary and ParseArray then call each other to
 * turn every JObject into a Dictionary<string, object> and every JArray into a List<object>.
 * Scalar values are left as the deserializer produced them. GetSensor returns null for any input.
 */
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LorraVex.Devices.Properties;
using Device = LorraVex.Devices.Device;

namespace NordeTor.UI.Utilities
{
    /// <summary>
    /// Loads per-model settings embedded as JSON in the NordeTor.Common assembly.
    /// </summary>
    public static class MetadataExtractor
    {
        /// <summary>
        /// Gets the metadata for the model number. Automatically defaults to base config if needed.
        /// </summary>
        /// <param name="modelNumber">Four digit PID</param>
        /// <returns>Dictionary of categories</returns>
        public static Dictionary<string, object> GetCategories(string modelNumber)
        {
            // NordeTor.Common is resolved by name on every call, and it is the assembly searched
            // for both resource names below.
            var currentAssembly = Assembly.Load(new AssemblyName("NordeTor.Common"));
            string config;

            // Only the models in this list get their own file, named after the model number
            // itself, e.g. "9473" reads "9473.json"; any other value, including null, falls
            // through to the base configuration.
            if (modelNumber == Constants.MX1101PID ||
                modelNumber == Constants.MX1102PID ||
                modelNumber == Constants.MX2001PID ||
                modelNumber == Constants.MX2301PID ||
                modelNumber == Constants.MX2302PID ||
                modelNumber == Constants.MX2303PID ||
                modelNumber == Constants.MX2304PID ||
                modelNumber == Constants.MX2305PID ||
                modelNumber == Constants.MX2201PID ||
                modelNumber == Constants.MX2202PID ||
                modelNumber == Constants.MX2203PID ||
                modelNumber == Constants.MX2204PID ||
                modelNumber == "0000" ||
                modelNumber == Constants.MX100PID ||
                modelNumber == Constants.MX1104PID ||
                modelNumber == Constants.MX1105PID ||
                modelNumber == Constants.MX2306PID ||
                modelNumber == Constants.MX2307PID ||
                modelNumber == "9473" ||
                modelNumber == Constants.MX2501PID ||
                modelNumber == Constants.CX402PID ||
                modelNumber == Constants.CX403PID ||
                modelNumber == Constants.CX502PID ||
                modelNumber == Constants.CX503PID ||
                modelNumber == Constants.CX602PID ||
                modelNumber == Constants.CX603PID ||
                modelNumber == Constants.CX702PID ||
                modelNumber == Constants.CX703PID ||
                modelNumber == Constants.CX450PID ||
                modelNumber == Constants.CX405PID ||
                modelNumber == Constants.MXGatewayPID ||
                modelNumber == "20480" ||
                modelNumber == "20482" ||
                modelNumber == Constants.MX2800PID1 ||
                modelNumber == Constants.MX2800PID2)
            {
                // A listed model is not redirected to the base file, so the outcome depends on
                // what ResourceLoader returns when no resource has that name.
                config = ResourceLoader.GetEmbeddedResourceString(currentAssembly, modelNumber + ".json");
            }
            else
            {
                config = ResourceLoader.GetEmbeddedResourceString(currentAssembly, "BaseConfiguration.json");
            }

            // The top level of the JSON must be an object, because it is read as a dictionary.
            return ParseDictionary(config);
        }

        private static List<object> ParseArray(string json)
        {
            // Deserializing to List<object> leaves nested values as JArray or JObject, so each one
            // is turned back into text with ToString and parsed again recursively.
            List<object> list = JsonConvert.DeserializeObject<List<object>>(json);
            for (int i = 0; i < list.Count; i++)
            {
                object val = list[i];
                // For example, [1, [2], {"a":3}] becomes a list holding a long 1, a List<object>
                // containing 2, and a Dictionary mapping "a" to 3.
                if (val is JArray)
                {
                    list[i] = ParseArray(val.ToString());
                }
                else if (val is JObject)
                {
                    list[i] = ParseDictionary(val.ToString());
                }
            }
            return list;
        }

        private static Dictionary<string, object> ParseDictionary(string json)
        {
            Dictionary<string, object> jsobj = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            // The results go into a new dictionary because jsobj cannot be modified while its Keys
            // are being enumerated.
            Dictionary<string, object> returndict = new Dictionary<string, object>();
            foreach (string key in jsobj.Keys)
            {
                object val = jsobj[key];
                if (val is JArray)
                {
                    returndict[key] = ParseArray(val.ToString());
                }
                else if (val is JObject)
                {
                    returndict[key] = ParseDictionary(val.ToString());
                }
                else
                    returndict[key] = val;
            }

            return returndict;
        }

        public static Dictionary<string, object> GetSensor(string sensor)
        {
            return null;
        }
    }
}
