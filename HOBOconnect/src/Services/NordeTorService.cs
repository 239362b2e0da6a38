/*
 * Supplies fixed, app-specific settings to shared code through INordeTorService: the application
 * name, folder names, SDK mode, version, mock device count, a list of supported device identifiers
 * and the pages linked from the about screen. Values are filled once when the object is built,
 * from the platform, the dependency container and stored preferences. They are read-only
 * afterwards.
 */
using System.Collections.Generic;
using LightInject;
using NordeTor.UI.Utilities;
using NordeTor.UI.Interfaces;
using LorraVex.Common;
using NordeTor.BL.Interfaces;
using LorraVex;
using Xamarin.Forms;

namespace HOBOconnect.Services
{
    public class NordeTorService : INordeTorService
    {
        public string ApplicationName { get; private set; }

        public SDKMode RequiredSdkMode { get; private set; }

        public string LogFolderName { get; private set; }

        public string RootFolderName { get; private set; }
 
        public string AppVersion { get; private set; }

        public int NumberOfMockDevices { get; private set; }
        /// <summary>
        /// Everything is read at construction, so a later change to Preferences.NumberOfMockDevices
        /// is not seen by this instance. The root folder name differs only on UWP.
        /// </summary>
        public NordeTorService()
        {
            var appVersion = Bootstrapper.Container.GetInstance<IAppVersion>();
            ApplicationName = "HOBOconnect";
            RootFolderName = Device.RuntimePlatform == Device.UWP ? "HOBOconnect" : "Vendor";
            LogFolderName = ".Logs";
            RequiredSdkMode = SDKMode.Connect;
            AppVersion = appVersion.GetVersion();
            NumberOfMockDevices = Preferences.NumberOfMockDevices;
        }

        /// <summary>
        /// Builds identifiers as short values and formats them with ToString, so the strings are
        /// decimal, not hex: 0x2504 becomes "9476". Order follows the assignments. Any new
        /// identifier must fit in a signed 16-bit short, that is, at most 0x7FFF.
        /// </summary>
        public IEnumerable<string> GetSupportedDevices()
        {
            var result = new List<string>();
            short temp = 0x2504;
            result.Add(temp.ToString());
            temp = 0x5001;
            result.Add(temp.ToString());
            temp = 0x2402;
            result.Add(temp.ToString());
            temp = 0x2403;
            result.Add(temp.ToString());
            temp = 0x2406;
            result.Add(temp.ToString());
            temp = 0x2407;
            result.Add(temp.ToString());
            temp = 0x2408;
            result.Add(temp.ToString());
            temp = 0x2409;
            result.Add(temp.ToString());
            temp = 0x2201;
            result.Add(temp.ToString());
            temp = 0x2202;
            result.Add(temp.ToString());
            temp = 0x2203;
            result.Add(temp.ToString());
            temp = 0x2204;
            result.Add(temp.ToString());
            temp = 0x2500;
            result.Add(temp.ToString());
            temp = 0x2301;
            result.Add(temp.ToString());
            temp = 0x2302;
            result.Add(temp.ToString());
            temp = 0x2303;
            result.Add(temp.ToString());
            temp = 0x2304;
            result.Add(temp.ToString());
            temp = 0x2305;
            result.Add(temp.ToString());
            temp = 0x2306;
            result.Add(temp.ToString());
            temp = 0x2307;
            result.Add(temp.ToString());
            temp = 0x1104;
            result.Add(temp.ToString());
            temp = 0x1105;
            result.Add(temp.ToString());
            return result;
        }

        public Dictionary<string, string> GetAboutPageUrls()
        {
            // Each key maps to itself. The collection initializer adds entries one by one, so a
            // repeated key would throw ArgumentException on every call.
            return new Dictionary<string, string>
            {
                {"http://www.vendor.example/hoboconnect/", "http://www.vendor.example/hoboconnect/" },
                {"http://www.vendor.example/corporate/legal/software-license-agreement", "http://www.vendor.example/corporate/legal/software-license-agreement" },
                {"http://www.vendor.example/corporate/legal/privacy-policy", "http://www.vendor.example/corporate/legal/privacy-policy" }
            };
        }
    }
}
