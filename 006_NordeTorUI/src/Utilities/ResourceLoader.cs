using System.IO;
using System.Linq;
using System.Reflection;

namespace NordeTor.UI.Utilities
{
    public static class ResourceLoader
    {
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
