/*
 * Holds a static Preprocess entry point that takes a device and a device service.
 */
using NordeTor.BL.Interfaces;
using LorraVex.Devices;

namespace NordeTor.BL.Helpers
{
    // Sdk PreProccessor Code .
    public class PreProcessor
    {
        public static void Preprocess(IDevice device, IDeviceService deviceService)
        {
        }
    }
}
