/*
 * Receives Android network callbacks and turns them into two delegates. One is given the type name
 * of the active network when a network becomes available. The other is called when a network is
 * lost and no other network stays connected.
 */
using Android.App;
using Android.Content;
using System;
namespace LorraVex.Droid.Network
{
    using Android.Net;

    internal class NetworkChangedCallback : ConnectivityManager.NetworkCallback
    {
        private readonly Action<string> _onNetworkConnected;
        private readonly Action _onNetworkLost;

        public NetworkChangedCallback(EventHandler<bool> eventHandler, Action<string>  onNetworkConnected, Action onNetworkLost)
        {
            _onNetworkConnected = onNetworkConnected;
            _onNetworkLost = onNetworkLost;
        }

        /// <summary>
        /// Reads the system's active network instead of the network argument, so the reported type
        /// is whatever is active at that moment; nothing is reported when no network is active.
        /// </summary>
        public override void OnAvailable(Network network)
        {
            base.OnAvailable(network);
            Context context = Application.Context;
            ConnectivityManager conMan = (ConnectivityManager) context.GetSystemService(Context.ConnectivityService);
            if (conMan.ActiveNetworkInfo == null)
            {
                return;
            }

            var networkType = conMan.ActiveNetworkInfo.TypeName;
            _onNetworkConnected?.Invoke(networkType);
        }

        /// <summary>
        /// Fires for each lost network; the loss is reported only when no other network stays
        /// connected.
        /// </summary>
        public override void OnLost(Network network)
        {
            base.OnLost(network);
            Context context = Application.Context;
            ConnectivityManager conMan = (ConnectivityManager) context.GetSystemService(Context.ConnectivityService);
            if (conMan.ActiveNetworkInfo != null && conMan.ActiveNetworkInfo.IsConnected)
            {
                return;
            }

            _onNetworkLost();
        }
    }
}
