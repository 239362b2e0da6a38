/*
 * A plain record naming a device by serial number, with its display name, group and favourites
 * flag.
 */
using LorraVex.Devices;

namespace NordeTor.UI.Models
{
    public class KnownDevice
    {
        public string SerialNumber { get; set; }

        public string Name { get; set; }

        public string GroupName { get; set; }

        public bool IsFavourites { get; set; }
    }
}
