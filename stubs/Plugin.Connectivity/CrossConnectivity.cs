// Stand-in for Plugin.Connectivity (not served): CrossConnectivity.Current answers from this
// machine's real network interfaces and reaches hosts with a real TCP connection.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new Connectivity();
    }

    internal class Connectivity : IConnectivity
    {
        private static IEnumerable<NetworkInterface> UpInterfaces() =>
            NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);

        public bool IsConnected => UpInterfaces().Any();

        /// <summary>
        /// Only WiFi, Desktop or Other come out here, from this machine's interfaces, whereas the
        /// plugin maps the device's own connections, Cellular among them.
        /// </summary>
        public IEnumerable<ConnectionType> ConnectionTypes => UpInterfaces().Select(n =>
            n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionType.WiFi
            : n.NetworkInterfaceType == NetworkInterfaceType.Ethernet ? ConnectionType.Desktop
            : ConnectionType.Other).Distinct().ToList();

        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            var name = host.Contains("://") ? new System.Uri(host).Host : host;
            try
            {
                using (var client = new TcpClient())
                {
                    var connect = client.ConnectAsync(name, port);
                    return await Task.WhenAny(connect, Task.Delay(msTimeout)) == connect && client.Connected;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType
    {
        Cellular,
        WiFi,
        Desktop,
        Wimax,
        Other,
        Bluetooth
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        IEnumerable<ConnectionType> ConnectionTypes { get; }
        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
    }
}
