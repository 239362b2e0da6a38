/*
 * Exposes network state to the shared code by combining a ConnectivityManager callback, registered
 * in the constructor, with Connectivity plugin queries. The callback's connected and lost
 * notifications update the stored network type and raise ConnectivityChanged with true or false.
 */
using Android.App;
using Android.Content;
using Android.Net;
using LorraVex.Platform.Network;
using Plugin.Connectivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace LorraVex.Droid.Network
{
    public class NetworkService : INetworkService
    {
        private ConnectedNetworkType _connectedNetworkType;

        public event EventHandler<bool> ConnectivityChanged;

        /// <summary>
        /// A new list is built on each read by casting every Xamarin.Essentials profile to
        /// NetworkProfile.
        /// </summary>
        public IList<NetworkProfile> ConnectionProfiles
        {
            get
            {
                List<NetworkProfile> profiles = new List<NetworkProfile>();
                foreach (ConnectionProfile connectionProfile in Connectivity.ConnectionProfiles)
                {
                    profiles.Add((NetworkProfile)connectionProfile);
                }

                return profiles;
            }
        }

        public NetworkService()
        {
            Context context = Application.Context;
            ConnectivityManager conMan = (ConnectivityManager) context.GetSystemService(Context.ConnectivityService);
            var networkRequest = new NetworkRequest.Builder();
            conMan.RegisterNetworkCallback(networkRequest.Build(), new NetworkChangedCallback(ConnectivityChanged, OnNetworkConnected, OnNetworkLost));
        }

        private void OnNetworkLost()
        {
            ConnectivityChanged?.Invoke(this, false);
        }

        /// <summary>
        /// Type names other than WIFI and MOBILE leave the stored type unchanged, but the event
        /// still reports true.
        /// </summary>
        private void OnNetworkConnected(string networkType)
        {
            if (networkType.Equals("WIFI"))
            {
                _connectedNetworkType = ConnectedNetworkType.WiFi;
            }
            else if (networkType.Equals("MOBILE"))
            {
                _connectedNetworkType = ConnectedNetworkType.Cellular;
            }
            ConnectivityChanged?.Invoke(this, true);
        }

        public bool HasNetworkAccess()
        {
            return CrossConnectivity.Current.IsConnected;
        }

        /// <summary>
        /// The check always uses port 80, whatever scheme the url has.
        /// </summary>
        public async Task<bool> IsReachable(string url = "https://www.google.com", int msTimeout = 5000)
        {
            return await CrossConnectivity.Current.IsRemoteReachable(url, 80, msTimeout);
        }

        /// <summary>
        /// Returns true when no connection type other than Cellular is present. [Cellular] gives
        /// true, [WiFi, Cellular] gives false, and an empty list gives true.
        /// </summary>
        public bool IsCellularOnly()
        {
            var cellularOnly = CrossConnectivity.Current.ConnectionTypes.Any(c => c != Plugin.Connectivity.Abstractions.ConnectionType.Cellular);
            return !cellularOnly;
        }
    }
}
