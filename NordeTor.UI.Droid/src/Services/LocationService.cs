using LorraVex.Utilities;

namespace NordeTor.UI.Droid.Services
{
    /// <summary>
    /// The platform location service that readout uploads are handed; the interface asks for no
    /// members yet.
    /// </summary>
    public class LocationService : ILocationService
    {
    }
}
