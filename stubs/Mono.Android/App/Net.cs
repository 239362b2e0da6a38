// Stand-in of the Android platform (Mono.Android): android.net, answered from this machine's network
// interfaces (System.Net.NetworkInformation): a wired or wireless link that is up counts as the active network.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Net {
	/// <summary>A URI reference, kept as written.</summary>
	public sealed partial class Uri : Java.Lang.Object {
		readonly string text;
		Uri (string text) { this.text = text; }
		public static Uri Parse (string uriString) => new Uri (uriString);
		public override string ToString () => text;
	}

	public partial class Network : Java.Lang.Object {
		internal Network (string name) { Name = name; }
		internal string Name { get; }
		public override string ToString () => Name;
	}

	public partial class NetworkInfo : Java.Lang.Object {
		internal NetworkInfo (string typeName) { TypeName = typeName; }
		/// <summary>"WIFI", "MOBILE" or "ETHERNET".</summary>
		public string TypeName { get; }
		public bool IsConnected => true;
	}

	public partial class NetworkRequest : Java.Lang.Object {
		public partial class Builder : Java.Lang.Object {
			public NetworkRequest Build () => new NetworkRequest ();
		}
	}

	/// <summary>The state of the machine's networks, and callbacks when a network comes or goes.</summary>
	public partial class ConnectivityManager : Java.Lang.Object {
		readonly List<NetworkCallback> callbacks = new List<NetworkCallback> ();
		bool watching;

		static NetworkInterface ActiveInterface ()
		{
			try {
				return NetworkInterface.GetAllNetworkInterfaces ()
					.Where (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					.OrderBy (n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? 0 : 1)
					.FirstOrDefault ();
			} catch (NetworkInformationException) {
				return null;
			}
		}

		/// <summary>The network in use, or null when the machine has none.</summary>
		public NetworkInfo ActiveNetworkInfo {
			get {
				var active = ActiveInterface ();
				if (active == null)
					return null;
				return new NetworkInfo (active.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? "WIFI"
					: active.NetworkInterfaceType == NetworkInterfaceType.Wwanpp || active.NetworkInterfaceType == NetworkInterfaceType.Wwanpp2 ? "MOBILE" : "ETHERNET");
			}
		}

		/// <summary>Calls OnAvailable at once when a network is up, then on each change of availability.</summary>
		public void RegisterNetworkCallback (NetworkRequest request, NetworkCallback networkCallback)
		{
			lock (callbacks) {
				callbacks.Add (networkCallback);
				if (!watching) {
					watching = true;
					NetworkChange.NetworkAvailabilityChanged += (sender, e) => {
						NetworkCallback[] all;
						lock (callbacks)
							all = callbacks.ToArray ();
						var network = new Network (ActiveInterface ()?.Name ?? "none");
						foreach (var callback in all)
							if (e.IsAvailable)
								callback.OnAvailable (network);
							else
								callback.OnLost (network);
					};
				}
			}
			var active = ActiveInterface ();
			if (active != null)
				networkCallback.OnAvailable (new Network (active.Name));
		}

		public void UnregisterNetworkCallback (NetworkCallback networkCallback)
		{
			lock (callbacks)
				callbacks.Remove (networkCallback);
		}

		public partial class NetworkCallback : Java.Lang.Object {
			public virtual void OnAvailable (Network network) { }
			public virtual void OnLost (Network network) { }
		}
	}
}
