/*
 * Exposes the app's persisted settings as static properties over the Plugin.Settings store from
 * CrossSettings.Current. Per-device passwords and account credentials come instead from an
 * ISecureStorage resolved from the Bootstrapper container. Simple values map one key, the property
 * name, to a typed default. Lists and dashboards are stored as JSON strings, and on UWP the config
 * queue and dashboards are also gzip-compressed and Base64-encoded through
 * StringCompressionService. Connected devices are cached in a static field after the first read,
 * while groups, filters and order-by items are deserialized again on each get. Some setters
 * publish an ApplicationSettingsChangedMessage naming the property that changed.
 */
using LightInject;
using Newtonsoft.Json;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.BL.Models;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Models;
using NordeTor.UI.ViewModels.Dashboard;
using LorraVex;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;


namespace NordeTor.UI.Utilities
{
    public class Preferences
    {
        /// <summary>
        /// Holds the deserialized device list after the first ConnectedDevices read, and null means
        /// not yet loaded. Only the ConnectedDevices setter refreshes it, so a value written under
        /// that key any other way is not seen while the cache is set.
        /// </summary>
        private static List<KnownDevice> cachedConnectedDevices;
        /// <summary>
        /// Fallback for UploadDataChunkSize when no value has been stored.
        /// </summary>
        public const int DefaultUploadDataChunkSize = 100000;

        /// <summary>
        /// Every property reads and writes through this store with nameof as the key, so renaming a
        /// property orphans its saved value.
        /// </summary>
        protected static ISettings AppSettings
        {
            get => CrossSettings.Current;
        }


        public static int RunCount
        {
            get => AppSettings.GetValueOrDefault(nameof(RunCount), 0);
            set => AppSettings.AddOrUpdateValue(nameof(RunCount), value);
        }

        public static List<KnownDevice> ConnectedDevices
        {
            get
            {
                // The first read loads from the store: a missing or empty string gives an empty
                // list, otherwise the JSON is deserialized. Later reads return the same list
                // instance, so in-place changes to it are not persisted until the list is assigned
                // back through the setter.
                if (cachedConnectedDevices == null)
                {
                    var knownDevices = AppSettings.GetValueOrDefault(nameof(ConnectedDevices), string.Empty);

                    if (string.IsNullOrEmpty(knownDevices))
                    {
                        cachedConnectedDevices = new List<KnownDevice>();
                    }
                    else
                        cachedConnectedDevices = JsonConvert.DeserializeObject<List<KnownDevice>>(knownDevices);
                }

                return cachedConnectedDevices;
            }
            // Updates the cache, writes the JSON, then notifies listeners, so subscribers that
            // read ConnectedDevices already see the new list.
            set
            {
                cachedConnectedDevices = value;
                AppSettings.AddOrUpdateValue(nameof(ConnectedDevices), JsonConvert.SerializeObject(value));
                GalraLio.AppMessenger.Publish(new ApplicationSettingsChangedMessage(nameof(ConnectedDevices)));
            }
        }


        public static List<string> Groups
        {
            get
            {
                // Nothing is cached here. Each get deserializes a fresh list, so edits to a
                // returned list are lost unless it is assigned back.
                List<string> groups = null;
                var groupsAsJSONString = AppSettings.GetValueOrDefault(nameof(Groups), string.Empty);
                if (string.IsNullOrEmpty(groupsAsJSONString))
                {
                    groups = new List<string>();
                }
                else
                    groups = JsonConvert.DeserializeObject<List<string>>(groupsAsJSONString);
                return groups;
            }
            set
            {
                AppSettings.AddOrUpdateValue(nameof(Groups), JsonConvert.SerializeObject(value));
            }
        }

        /// <summary>
        /// Returns the GroupName of the first connected device whose SerialNumber equals deviceSN,
        /// or null when none matches.
        /// </summary>
        public static string GroupNameFor(string deviceSN)
        {
            var devices = Preferences.ConnectedDevices;
            if (devices.Any (c => {return c.SerialNumber == deviceSN;}))
                return devices.First(c => {return c.SerialNumber == deviceSN;}).GroupName;
            return null;
        }
 
        public static List<string> AddGroupName(string groupName)
        {
            var groups = Groups;
            // Null, empty and already present names cause no write. For example, with stored
            // ["A"], adding "A" returns ["A"] unchanged, while adding "B" stores and returns
            // ["A","B"].
            if (String.IsNullOrEmpty(groupName) || groups.Contains(groupName))
                return Groups;

            groups.Add(groupName);
            Groups = groups;
            // Reads the list back from the store, so callers see what was actually persisted.
            return Groups;
        }

        public static List<string> RemoveGroupName(string groupName)
        {
            var groups = Groups;
            // List.Remove drops only the first occurrence and does nothing when the name is
            // absent, but the list is written back either way.
            groups.Remove(groupName);
            Groups = groups;
            return Groups;
        }


        /// <summary>
        /// Per-device passwords in secure storage, keyed by device serial number and accessed as
        /// LoggerPassword[serial].
        /// </summary>
        public static LoggerPasswords LoggerPassword { get; private set; } = new LoggerPasswords();

        public class LoggerPasswords
        {
            public string this[string DeviceSN]
            {
                get {
                    // Blocks on the asynchronous read by taking Result. A stored "~" is returned
                    // as an empty string.
                    var password = Bootstrapper.Container.GetInstance<ISecureStorage>().GetAsync(DeviceSN).Result;
                    return password == "~" ? string.Empty : password;
                }
                set {
                    // Assigning null deletes the entry, while any other value, including an empty
                    // string, is stored as given.
                    if (value == null)
                        Bootstrapper.Container.GetInstance<ISecureStorage>().Remove(DeviceSN);
                    else
                        Bootstrapper.Container.GetInstance<ISecureStorage>().SetAsync(DeviceSN, value);
                }
            }
        }



        public static string Username
        {
            get {
                // Null and empty stored values both come back as an empty string, so callers never
                // get null. Password below follows the same rule under its own key.
                var username = Bootstrapper.Container.GetInstance<ISecureStorage>().GetAsync("Username").Result;
                if (string.IsNullOrEmpty(username))
                    return string.Empty;
                else
                    return username;
            }
            set => Bootstrapper.Container.GetInstance<ISecureStorage>().SetAsync("Username", value);
        }

        public static string Password
        {
            get {
                var password = Bootstrapper.Container.GetInstance<ISecureStorage>().GetAsync("Password").Result;
                if (string.IsNullOrEmpty(password))
                    return string.Empty;
                else
                    return password;
            }
            set => Bootstrapper.Container.GetInstance<ISecureStorage>().SetAsync("Password", value);
        }

        public static bool UploadData
        {
            // Defaults to true when never set. Each write publishes a change message, unlike
            // CompressUploadData, which writes without notifying.
            get => AppSettings.GetValueOrDefault(nameof(UploadData), true);
            set {
                AppSettings.AddOrUpdateValue(nameof(UploadData), value);
                GalraLio.AppMessenger.Publish(new ApplicationSettingsChangedMessage(nameof(UploadData)));
            }
        }

         public static bool CompressUploadData
        {
            get => AppSettings.GetValueOrDefault(nameof(CompressUploadData), true);
            set {
                AppSettings.AddOrUpdateValue(nameof(CompressUploadData), value);
            }
        }
        
        public static bool FilterOutDuplicateData
        {
            get => AppSettings.GetValueOrDefault(nameof(FilterOutDuplicateData), true);
            set => AppSettings.AddOrUpdateValue(nameof(FilterOutDuplicateData), value);
        }

        public static bool UploadInChunks
        {
            get => AppSettings.GetValueOrDefault(nameof(UploadInChunks), true);
            set => AppSettings.AddOrUpdateValue(nameof(UploadInChunks), value);
        }

        public static int UploadDataChunkSize
        {
            // With nothing stored, this returns 100000 from DefaultUploadDataChunkSize.
            get => AppSettings.GetValueOrDefault(nameof(UploadDataChunkSize), DefaultUploadDataChunkSize);
            set => AppSettings.AddOrUpdateValue(nameof(UploadDataChunkSize), value);
        }

        public static int UploadType
        {
            get => AppSettings.GetValueOrDefault(nameof(UploadType), 0);
            set => AppSettings.AddOrUpdateValue(nameof(UploadType), value);
        }

        public static bool WifiOnly
        {
            get => AppSettings.GetValueOrDefault(nameof(WifiOnly), false);
            set => AppSettings.AddOrUpdateValue(nameof(WifiOnly), value);
        }

        public static int Units
        {
            get => AppSettings.GetValueOrDefault(nameof(Units), 1);
            set {
                // Writing the current value does nothing: nothing is stored, published or pushed.
                // A change is saved first, then announced, then passed to NorsaFen.Current cast to
                // SDKUnits.
                if (Units != value)
                {
                    AppSettings.AddOrUpdateValue(nameof(Units), value);
                    GalraLio.AppMessenger.Publish(new ApplicationSettingsChangedMessage(nameof(Units)));
                    NorsaFen.Current.UpdateAppUnits((SDKUnits)value);
                }
            }
        }

        public static bool SetTimeZoneAutomatically
        {
            get => AppSettings.GetValueOrDefault(nameof(SetTimeZoneAutomatically), true);
            set => AppSettings.AddOrUpdateValue(nameof(SetTimeZoneAutomatically), value);
        }

        public static bool ShareDiagnosticsWithTelnotro
        {
            get => AppSettings.GetValueOrDefault(nameof(ShareDiagnosticsWithTelnotro), true);
            set => AppSettings.AddOrUpdateValue(nameof(ShareDiagnosticsWithTelnotro), value);
        }

        public static bool EnableLogging
        {
            get => AppSettings.GetValueOrDefault(nameof(EnableLogging), false);
            set => AppSettings.AddOrUpdateValue(nameof(EnableLogging), value);
        }

        public static string ConfigQueueItems
        {
            get
            {
                if (Device.RuntimePlatform == Device.UWP)
                {
                    // On UWP the value is stored gzip-compressed and Base64-encoded. The default
                    // is therefore the compressed form of an empty queue's JSON, so a first read
                    // still passes through GetUnZippedString and yields the empty-queue JSON.
                    var defaultValue = GetCompressedString(JsonConvert.SerializeObject(new Queue<ConfigQueueItem>()));

                    var compressedString = AppSettings.GetValueOrDefault(nameof(ConfigQueueItems), defaultValue);
                    return GetUnZippedString(compressedString);
                }
                else
                return AppSettings.GetValueOrDefault(nameof(ConfigQueueItems), JsonConvert.SerializeObject(new Queue<ConfigQueueItem>()));
            }
            set
            {
                // The value is expected to be JSON already. The setter only compresses it on UWP
                // and does not check its content.
                if (Device.RuntimePlatform == Device.UWP)
                {
                    var compressedString = GetCompressedString(value);
                    AppSettings.AddOrUpdateValue(nameof(ConfigQueueItems), compressedString);
                }
                else
                    AppSettings.AddOrUpdateValue(nameof(ConfigQueueItems), value);
            }
        }

        public static bool IsDeveloperModeOn
        {
            get => AppSettings.GetValueOrDefault(nameof(IsDeveloperModeOn), false);
            set => AppSettings.AddOrUpdateValue(nameof(IsDeveloperModeOn), value);
        }

        public static bool IsDeveloperModeEnabled
        {
            get => AppSettings.GetValueOrDefault(nameof(IsDeveloperModeEnabled), false);
            set => AppSettings.AddOrUpdateValue(nameof(IsDeveloperModeEnabled), value);
        }

        /// <summary>
        /// PreserveReferencesHandling.All writes $id and $ref metadata, so an object shared within
        /// the dashboard graph is written once and referred to elsewhere.
        /// </summary>
        private static JsonSerializerSettings _dashboardSerializationSetting = new JsonSerializerSettings
        {
            PreserveReferencesHandling = PreserveReferencesHandling.All
        };

        public static IList<DashboardDTO> Dashboards
        {
            get
            {
                // On non-UWP platforms with nothing stored, the empty string deserializes to null
                // and the fallback below runs.
                string dashboards = string.Empty;
                if (Device.RuntimePlatform == Device.UWP)
                {
                    var compressedString = AppSettings.GetValueOrDefault(nameof(Dashboards), string.Empty);
                    dashboards = GetUnZippedString(compressedString);
                }
                else
                    dashboards = AppSettings.GetValueOrDefault(nameof(Dashboards), string.Empty);

                var readDashboards = JsonConvert.DeserializeObject<List<DashboardDTO>>(dashboards);
                // With no stored list, one default DashboardDTO is created and saved immediately,
                // so later reads load it instead of creating another.
                if (readDashboards == null)
                {
                    var preConfiguredDashboard = new DashboardDTO();
                    readDashboards = new List<DashboardDTO> { preConfiguredDashboard };
                    if (Device.RuntimePlatform == Device.UWP)
                    {
                        AddDashboardsToStore(readDashboards);
                    }else
                    AppSettings.AddOrUpdateValue(nameof(Dashboards), JsonConvert.SerializeObject(readDashboards, _dashboardSerializationSetting));
                }
                return readDashboards;
            }
            set {
                // Clears any existing entry, then writes the list in the same format the getter
                // expects for this platform.
                if (AppSettings.Contains(nameof(Dashboards))) {
                    AppSettings.Remove(nameof(Dashboards));
                }
                if (Device.RuntimePlatform == Device.UWP)
                {
                    AddDashboardsToStore(value);
                }else
                    AppSettings.AddOrUpdateValue(nameof(Dashboards), JsonConvert.SerializeObject(value, _dashboardSerializationSetting));
            }
        }

        private static void AddDashboardsToStore(IList<DashboardDTO> value)
        {
            // Uses the same serializer settings as the non-UWP path, so only the outer compression
            // and Base64 layer differs between platforms.
            var zippedJSON = GetCompressedString(JsonConvert.SerializeObject(value, _dashboardSerializationSetting));
            AppSettings.AddOrUpdateValue(nameof(Dashboards), zippedJSON);
        }

        private static string GetCompressedString(string value)
        {
            // The UTF-8 bytes are gzipped, then Base64-encoded, because the settings store holds
            // strings rather than byte arrays.
            byte[] compressedBytes = StringCompressionService.Zip(value);
            return Convert.ToBase64String(compressedBytes);
        }

        private static string GetUnZippedString(string base64String)
        {
         
            // Reverses GetCompressedString. Input that is not valid Base64 makes
            // Convert.FromBase64String throw a FormatException.
            byte[] b = Convert.FromBase64String(base64String);
            return StringCompressionService.Unzip(b);
        }

        public static void SetTimeZoneIdForDevice(string deviceSN, string TimeZoneInfoId)
        {
            // Each device gets its own key made from TimeZone and its serial, so serial 1234 gives
            // the key TimeZone_1234.
            AppSettings.AddOrUpdateValue($"{nameof(TimeZone)}_{deviceSN}", TimeZoneInfoId);
        }

        public static string GetTimeZoneIdForDevice(string deviceSN)
        {
            // A device with no stored id falls back to the local time zone id at the moment of the
            // call.
            return AppSettings.GetValueOrDefault($"{nameof(TimeZone)}_{deviceSN}", TimeZoneInfo.Local.Id);
        }


        /// <summary>
        /// Gives callers the same store for keys not covered by the typed properties.
        /// </summary>
        public static ISettings GetSettingsInstance() => AppSettings;

        public static bool IsFirstLaunch
        {
            get => AppSettings.GetValueOrDefault(nameof(IsFirstLaunch), true);
            set => AppSettings.AddOrUpdateValue(nameof(IsFirstLaunch), value);
        }

        public static bool IsDevelopmentEnvironment
        {
            get => AppSettings.GetValueOrDefault(nameof(IsDevelopmentEnvironment), false);
            set => AppSettings.AddOrUpdateValue(nameof(IsDevelopmentEnvironment), value);
        }

        public static bool IsVerboseLoggingMode
        {
            get => AppSettings.GetValueOrDefault(nameof(IsVerboseLoggingMode), false);
            set => AppSettings.AddOrUpdateValue(nameof(IsVerboseLoggingMode), value);
        }

        public static int CurrentEnvironment
        {
            get => AppSettings.GetValueOrDefault(nameof(CurrentEnvironment), 2);
            set => AppSettings.AddOrUpdateValue(nameof(CurrentEnvironment), value);
        }

        public static string CurrentEnvironmentBaseUrl
        {
            get => AppSettings.GetValueOrDefault(nameof(CurrentEnvironmentBaseUrl), string.Empty);
            set => AppSettings.AddOrUpdateValue(nameof(CurrentEnvironmentBaseUrl), value);
        }

        public static List<SelectableData<Filter>> CurrentFilters
        {
            get
            {
                var currentFilters = AppSettings.GetValueOrDefault(nameof(CurrentFilters), string.Empty);
                // Returns null, not an empty list, when nothing is stored, so callers must handle
                // null. Assigning null stores the text null, which also reads back as null.
                // CurrentOrderByItems follows the same rules.
                if (String.IsNullOrEmpty(currentFilters))
                    return null;
            
                return JsonConvert.DeserializeObject<List<SelectableData<Filter>>>(currentFilters);
            }
            set => AppSettings.AddOrUpdateValue(nameof(CurrentFilters), JsonConvert.SerializeObject(value));
        }

        public static List<SelectableData<OrderByMenuItem>> CurrentOrderByItems
        {
            get
            {
                var currentOrderByItems = AppSettings.GetValueOrDefault(nameof(CurrentOrderByItems), string.Empty);
                if (String.IsNullOrEmpty(currentOrderByItems))
                    return null;

                return JsonConvert.DeserializeObject<List<SelectableData<OrderByMenuItem>>>(currentOrderByItems);
            }
            set => AppSettings.AddOrUpdateValue(nameof(CurrentOrderByItems), JsonConvert.SerializeObject(value));
        }

        public static Theme CurrentTheme
        {
            // Stored as the enum's int value, so an unset key gives the Theme member whose value
            // is 0.
            get => (Theme)AppSettings.GetValueOrDefault(nameof(CurrentTheme), 0);
            set => AppSettings.AddOrUpdateValue(nameof(CurrentTheme), (int)value);
        }

        public static bool UseMockImplementation
        {
            get => AppSettings.GetValueOrDefault(nameof(UseMockImplementation), false);
            set => AppSettings.AddOrUpdateValue(nameof(UseMockImplementation), value);
        }

        public static int NumberOfMockDevices
        {
            get => AppSettings.GetValueOrDefault(nameof(NumberOfMockDevices),100);
            set => AppSettings.AddOrUpdateValue(nameof(NumberOfMockDevices), value);
        }

        public static bool DontShowConfigureHoboLinkPopupForReadout
        {
            get => AppSettings.GetValueOrDefault(nameof(DontShowConfigureHoboLinkPopupForReadout), false);
            set => AppSettings.AddOrUpdateValue(nameof(DontShowConfigureHoboLinkPopupForReadout), value);
        }

        public static bool DontShowConfigureHoboLinkPopupForConfiguration
        {
            get => AppSettings.GetValueOrDefault(nameof(DontShowConfigureHoboLinkPopupForConfiguration), false);
            set => AppSettings.AddOrUpdateValue(nameof(DontShowConfigureHoboLinkPopupForConfiguration), value);
        }


    }
}
