using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NordeTor.UI.Resources;

namespace NordeTor.UI.Utilities
{
    public static class ResourceLoader
    {
        /// <summary>The app's text for this key (AppResources) in the given culture or the app's; null if none.</summary>
        public static string GetResource(string key, CultureInfo culture = null)
        {
            return AppResources.ResourceManager.GetString(key, culture ?? AppResources.Culture);
        }

        /// <summary>
        /// Text of the embedded resource whose name ends with the given file name (resource names
        /// carry the folder path before it); null when the assembly has none.
        /// </summary>
        public static string GetEmbeddedResourceString(Assembly assembly, string resourceFileName)
        {
            var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + resourceFileName) || n == resourceFileName);
            if (resourceName == null)
                return null;
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
