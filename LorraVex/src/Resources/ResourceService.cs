/*
 * Builds, once per process through static initialization, a ResourceManager for each table in
 * Tables whose compiled resources are embedded in this assembly, skipping any table absent from
 * the manifest; GetResourceString then asks them in that order and returns the first string found.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace LorraVex.Common
{
    /// <summary>
    /// IResourceService over the SDK's string tables (TelnotroResources, OnsetResources and
    /// ZenreMex). A key that no table holds gives null.
    /// </summary>
    public class ResourceService : IResourceService
    {
        private static readonly string[] Tables = { nameof(TelnotroResources), nameof(OnsetResources), nameof(ZenreMex) };

        private static readonly ResourceManager[] Managers = LoadManagers();

        private static ResourceManager[] LoadManagers()
        {
            var assembly = typeof(ResourceService).GetTypeInfo().Assembly;
            var names = assembly.GetManifestResourceNames();
            // A manifest name such as Some.Namespace.OnsetResources.resources loses its .resources
            // suffix, leaving the base name that ResourceManager expects.
            return Tables
                .Select(table => names.FirstOrDefault(n => n.EndsWith("." + table + ".resources")))
                .Where(n => n != null)
                .Select(n => new ResourceManager(n.Substring(0, n.Length - ".resources".Length), assembly))
                .ToArray();
        }

        public string GetResourceString(string key, CultureInfo culture = null)
        {
            foreach (var manager in Managers)
            {
                // An earlier table wins when two tables hold the same key.
                var value = manager.GetString(key, culture);
                if (value != null)
                    return value;
            }
            return null;
        }
    }
}
