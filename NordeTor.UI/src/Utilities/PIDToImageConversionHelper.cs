/*
 * Maps a product ID string to an image path under Assets through an indexer on the shared
 * PIDToImageConversionInstance. The dictionary is filled once in the constructor. Most PIDs have
 * their own image, but MX2307 reuses MX2301's image, MX2306 reuses MX2302's, and both MX2800 PIDs
 * share one. A PID that is not in the map gets the default image path.
 */
using LorraVex.Devices.States;
using System.Collections.Generic;
using System.IO;

namespace NordeTor.UI.Utilities
{
    public class PIDToImageConversionHelper
    {
        private Dictionary<string, string> PIDToImageDictionary;

        public PIDToImageConversionHelper()
        {
            // Dictionary.Add throws on a duplicate key, so two constants with the same value would
            // make this constructor fail, and the static instance would fail with it.
            PIDToImageDictionary = new Dictionary<string, string>();
            PIDToImageDictionary.Add(Constants.MX100PID, "MX100.png");
            PIDToImageDictionary.Add(Constants.MX1101PID, "MX1101.png");
            PIDToImageDictionary.Add(Constants.MX1102PID, "MX1102.png");
            PIDToImageDictionary.Add(Constants.MX2001PID, "MX2001.png");
            PIDToImageDictionary.Add(Constants.MX2501PID, "MX2501.png");
            PIDToImageDictionary.Add(Constants.MX2201PID, "MX2201.png");
            PIDToImageDictionary.Add(Constants.MX2202PID, "MX2202.png");
            PIDToImageDictionary.Add(Constants.MX2203PID, "MX2203.png");
            PIDToImageDictionary.Add(Constants.MX2204PID, "MX2204.png");
            PIDToImageDictionary.Add(Constants.MX2301PID, "MX2301.png");
            PIDToImageDictionary.Add(Constants.MX2307PID, "MX2301.png");
            PIDToImageDictionary.Add(Constants.MX2302PID, "MX2302.png");
            PIDToImageDictionary.Add(Constants.MX2306PID, "MX2302.png");
            PIDToImageDictionary.Add(Constants.MX2303PID, "MX2303.png");
            PIDToImageDictionary.Add(Constants.MX2304PID, "MX2304.png");
            PIDToImageDictionary.Add(Constants.MX2305PID, "MX2305.png");
            PIDToImageDictionary.Add(Constants.MXGatewayPID, "MXGateway.png");
            PIDToImageDictionary.Add(Constants.MX1104PID, "MX1104.png");
            PIDToImageDictionary.Add(Constants.MX1105PID, "MX1105.png");
            PIDToImageDictionary.Add(Constants.MX2800PID1, "MX2800.png");
            PIDToImageDictionary.Add(Constants.MX2800PID2, "MX2800.png");

            PIDToImageDictionary.Add(Constants.CX402PID, "CX402.png");
            PIDToImageDictionary.Add(Constants.CX403PID, "CX403.png");
            PIDToImageDictionary.Add(Constants.CX502PID, "CX502.png");
            PIDToImageDictionary.Add(Constants.CX503PID, "CX503.png");
            PIDToImageDictionary.Add(Constants.CX602PID, "CX602.png");
            PIDToImageDictionary.Add(Constants.CX603PID, "CX603.png");
            PIDToImageDictionary.Add(Constants.CX702PID, "CX702.png");
            PIDToImageDictionary.Add(Constants.CX703PID, "CX703.png");
            PIDToImageDictionary.Add(Constants.CX450PID, "CX450.png");
            PIDToImageDictionary.Add(Constants.CX405PID, "CX405.png");

        }
        /// <summary>
        /// Created when the type is initialized, so the dictionary is built once and shared.
        /// </summary>
        public static PIDToImageConversionHelper PIDToImageConversionInstance = new PIDToImageConversionHelper();

        /// <param name="pid">Four digit PID</param>
        public object this[string pid]
        {
            get
            {
                string returnValue = "telnotro_100.png";

                // A null pid makes ContainsKey throw ArgumentNullException.
                if (PIDToImageDictionary.ContainsKey(pid))
                {
                    PIDToImageDictionary.TryGetValue(pid, out returnValue);
                }

                // Path.Combine uses the platform separator, e.g. "Assets/MX1101.png" on Unix-like
                // systems, and the default file name is combined with Assets in the same way.
                return Path.Combine("Assets", returnValue);
            }
        }
    }
}
