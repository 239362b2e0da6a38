/*
 * A plain pair of a network SSID and its password, with no change handling.
 */
namespace NordeTor.UI.Models
{
    public class WIFINetwork
    {
        public string SSID { get; set; }

        public string Password { get; set; }

    }
}
