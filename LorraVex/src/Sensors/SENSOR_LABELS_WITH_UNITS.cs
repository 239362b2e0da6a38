/*
 * Builds two static tables of sensor display labels by looking up localized resource strings once,
 * when the type is first touched. Each entry is fetched through a resource service resolved from
 * NorsaFen.Current, using the enum member's name as the key. SENSOR_LABELS_WITH_UNITS appends a
 * unit suffix to most entries, while SENSOR_LABELS holds the bare text. Both tables start with an
 * empty string at index 0 and have 27 entries, so callers can use the same index in either one.
 * Most positions use the same resource key in both tables, but indices 1 and 5 use different keys.
 */
using LorraVex.Common;

namespace LorraVex.Sensors
{
    public class SENSOR_LABELS_WITH_UNITS
    {
        /// <summary>
        /// The key is the enum member's name, not its numeric value: OnsetResources.STRING_13213 is
        /// looked up as the text "STRING_13213". The service is resolved again on every call.
        /// </summary>
        private static string GetStringByMesurementResource(OnsetResources measurementType)
        {
            var resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            return resourceService.GetResourceString(measurementType.ToString());
        }
        /// <summary>
        /// Instances carry no state; everything useful lives in the static STRING array.
        /// </summary>
        public SENSOR_LABELS_WITH_UNITS()
        {
        }

        /// <summary>
        /// This is a static field initializer, so all 27 lookups run once, the first time the class
        /// is used. NorsaFen.Current must already be able to supply an IResourceService by then.
        /// The texts are fixed at that moment and are not looked up again later. Each suffix is
        /// joined directly after the resource text: a resource text T at index 2 becomes "T%", and
        /// at index 1 it becomes "T ". Entries with no suffix are the resource text alone.
        /// </summary>
        public static string[] STRING = new string[] { "",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13212)} ",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13213)}%",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13214)}psi",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13215)}%",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13216)}₂",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13218)}lux",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13219)}",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13220)}",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13221)}%",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13222)}amp",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13223)}V",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13224)}ms",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13225)}scf",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13226)}mba",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13227)}psi",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13228)}KW",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13229)}ppm",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13230)}amp",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13231)} ",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13232)} ",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13233)} ",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13198)} ",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13197)}",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13196)}",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13244)}",
                                                       $"{GetStringByMesurementResource(OnsetResources.STRING_13235)}"
                                                     };
    }

    /// <summary>
    /// Mirrors SENSOR_LABELS_WITH_UNITS without the unit suffixes, with its own copy of the lookup
    /// helper.
    /// </summary>
    public class SENSOR_LABELS
    {
        private static string GetStringByMesurementResource(OnsetResources measurementType)
        {
            var resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            return resourceService.GetResourceString(measurementType.ToString());
        }
        public SENSOR_LABELS()
        {
        }

        /// <summary>
        /// The order here must stay in step with SENSOR_LABELS_WITH_UNITS.STRING so one index picks
        /// the same sensor in both tables. Index 1 uses STRING_13191, not STRING_13212, and index 5
        /// uses STRING_13217, not STRING_13216.
        /// </summary>
        public static string[] STRING = new string[] { "",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13191)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13213)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13214)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13215)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13217)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13218)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13219)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13220)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13221)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13222)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13223)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13224)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13225)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13226)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13227)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13228)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13229)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13230)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13231)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13232)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13233)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13198)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13197)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13196)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13244)}",
                                                           $"{GetStringByMesurementResource(OnsetResources.STRING_13235)}"
                                                     };
    }
}
