// Stand-in for Plugin.DeviceInfo (Xam.Plugin.DeviceInfo): CrossDeviceInfo.Current with the version of
// the operating system the app runs on, read from the runtime.
using System;

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        private static readonly Lazy<DeviceInfoImplementation> Implementation = new Lazy<DeviceInfoImplementation>(() => new DeviceInfoImplementation());

        public static DeviceInfoImplementation Current => Implementation.Value;
    }

    public class DeviceInfoImplementation
    {
        /// <summary>Version of the operating system, e.g. "6.8.0.31".</summary>
        public string Version => Environment.OSVersion.Version.ToString();
    }
}
