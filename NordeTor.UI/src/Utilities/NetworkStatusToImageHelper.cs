/*
 * Maps a gateway network status to a one-character string from the Unicode private-use range,
 * through an indexer on the shared NetworkHelperInstance. ACTIVE, LOST_CONNECTION and SCANNING
 * share one character, IDLE uses another, and any status not in the map gets the same character as
 * IDLE.
 */
using LorraVex.Devices.States;
using System.Collections.Generic;

namespace NordeTor.UI.Utilities
{
    public class NetworkStatusToImageHelper
    {
        public Dictionary<GATEWAY_NETWORK_STATUS, string> NetworkStatusDictionary;
        
        public NetworkStatusToImageHelper()
        {
            NetworkStatusDictionary = new Dictionary<GATEWAY_NETWORK_STATUS, string>();
            NetworkStatusDictionary.Add(GATEWAY_NETWORK_STATUS.ACTIVE, "\uE915");
            NetworkStatusDictionary.Add(GATEWAY_NETWORK_STATUS.LOST_CONNECTION, "\uE915");
            NetworkStatusDictionary.Add(GATEWAY_NETWORK_STATUS.SCANNING, "\uE915");
            NetworkStatusDictionary.Add(GATEWAY_NETWORK_STATUS.IDLE, "\uE917");
        }
        /// <summary>
        /// Initialized with the type, so every caller using this field shares one dictionary.
        /// </summary>
        public static NetworkStatusToImageHelper NetworkHelperInstance = new NetworkStatusToImageHelper();

        public object this[GATEWAY_NETWORK_STATUS status]
        {
            get
            {
                // Default returned for a status that has no dictionary entry.
                string retVal = "\uE917";

                if (NetworkStatusDictionary.ContainsKey(status))
                {
                    NetworkStatusDictionary.TryGetValue(status, out retVal);
                }

                return retVal;
            }
        }
    }
}
