/*
 * Registers the Android implementations of the platform services in the container that
 * NorsaFen.Bootstrap passes to its callback. Most registrations use PerContainerLifetime, so each
 * of those resolves to one shared instance per container. The scanner, connector, data stream and
 * device service are registered under the name "BLE".
 */
using LightInject;
using LorraVex.Advertisements;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Droid.BLE;
using LorraVex.Droid.Network;
using LorraVex.Droid.Utilities;
using LorraVex.Droid.Utilties;
using LorraVex.Platform;
using LorraVex.Platform.Devices;
using LorraVex.Platform.Network;
using LorraVex.Utilities;
using Application = Android.App.Application;

namespace LorraVex.Droid
{
    public class LorraVexBootstrapper
    {
        public static void Bootstrap()
        {
            NorsaFen.Bootstrap(container => { RegisterNativeServices(container); });
        }

        private static void RegisterNativeServices(IServiceContainer container)
        {
            container.Register<AndroidBLEMediator>(new PerContainerLifetime());
            // With the mock flag set, the native scanner is not registered, yet the device service
            // factory below still resolves an IScanner named "BLE".
            if (!NorsaFen.UseMockBleImplementation)
            {
                container.Register<IScanner, AndroidBLEScanner>("BLE", new PerContainerLifetime());
            }

            container.Register<IConnector, AndroidBLEConnector>("BLE", new PerContainerLifetime());
            container.Register<IDataStream, AndroidBLEDataStream>("BLE", new PerContainerLifetime());
            // A factory builds the device service from the named scanner, connector and data
            // stream plus the logger. Resolving it constructs AndroidBLEScanner when that is
            // registered, and the scanner starts scanning at once if Bluetooth is on.
            container.Register<IDeviceService>(
                factory => new AndroidBLEDeviceService(factory.GetInstance<IScanner>("BLE"), factory.GetInstance<IConnector>("BLE"), factory.GetInstance<IDataStream>("BLE"), factory.GetInstance<Logs.ILogger>()), "BLE");
            container.Register<IUtilityService, UtilityServiceImplementation>(new PerContainerLifetime());
            container.Register<INetworkService, NetworkService>(new PerContainerLifetime());
            container.Register<IPlatformInfo, PlatformInfo>(
                new PerContainerLifetime());
            container.Register<ITimeZoneService, TimeZoneService>(new PerContainerLifetime());
        }
    }
}
