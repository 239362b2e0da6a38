/*
 * Labels the kind of network the device is connected to.
 */
namespace LorraVex.Droid.Network;

enum ConnectedNetworkType
{
    WiFi = 0,
    Cellular = 1,
    Unknown = 2
}
