/*
 * A lazily created shared object that holds the connected device and passes service lookups to
 * NorsaFen.Current.
 */
using NordeTor.BL.Interfaces;
using LorraVex;
using System.Collections.Generic;

namespace NordeTor.BL.Helpers
{
    // Quick note: this is how an Real DeviceInfo for current app will be accessible.
    public class AppSession
    {
        private static AppSession _current;

        private AppSession()
        {
        }

        public static AppSession Current
        {
            get
            {
                if (_current == null)
                    _current = new AppSession();
                return _current;
            }
        }

        /// <summary>
        /// A public field that callers assign; nothing here sets it.
        /// </summary>
        public IDeviceInfo ConnectedDevice;

        /// <summary>
        /// A null or empty serviceName resolves the default registration of T; any other value
        /// resolves the registration with that name.
        /// </summary>
        public T GetSdkServiceInstance<T>(string serviceName = "")
        {
            return string.IsNullOrEmpty(serviceName) ? NorsaFen.Current.GetInstance<T>() : NorsaFen.Current.GetInstance<T>(serviceName);
        }

        public IEnumerable<T> GetSdkServiceInstances<T>()
        {
            return NorsaFen.Current.GetAllInstances<T>();
        }
    }
}
