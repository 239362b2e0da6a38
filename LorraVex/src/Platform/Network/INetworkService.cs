using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraVex.Platform.Network
{
    /// <summary>
    /// The host's internet connection.
    /// </summary>
    public interface INetworkService
    {
        event EventHandler<bool> ConnectivityChanged;

        IList<NetworkProfile> ConnectionProfiles { get; }
        bool HasNetworkAccess();
        Task<bool> IsReachable(string url = "https://www.google.com", int msTimeout = 5000);
        bool IsCellularOnly();
    }

    /// <summary>
    /// A kind of connection the host has.
    /// </summary>
    public enum NetworkProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }
}
