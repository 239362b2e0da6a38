// Stand-in for Plugin.Settings (not served): the app's settings, kept as text in a JSON file in
// the user's local application data folder, one folder per program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        /// <summary>
        /// The plugin keeps Android settings in SharedPreferences. This stub keeps every value as a
        /// string in one JSON file and parses it back when read. A value stored as one type and
        /// read as another, such as a bool read with the int overload, fails TryParse and gives the
        /// default.
        /// </summary>
        private static readonly Lazy<ISettings> _current = new Lazy<ISettings>(() => new FileSettings(DefaultPath));

        public static ISettings Current => _current.Value;

        private static string DefaultPath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
            AppDomain.CurrentDomain.FriendlyName, "settings.json");
    }

    /// <summary>Every change is written to the file at once; the file is read once, on first use.</summary>
    public class FileSettings : ISettings
    {
        private readonly object _lock = new object();
        private readonly string _path;
        private Dictionary<string, string> _values;

        public FileSettings(string path)
        {
            _path = path;
        }

        public int GetValueOrDefault(string key, int defaultValue)
        {
            var text = Read(key);
            return text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
        }

        public bool GetValueOrDefault(string key, bool defaultValue)
        {
            var text = Read(key);
            return text != null && bool.TryParse(text, out var value) ? value : defaultValue;
        }

        public string GetValueOrDefault(string key, string defaultValue)
        {
            return Read(key) ?? defaultValue;
        }

        public bool AddOrUpdateValue(string key, int value) => Write(key, value.ToString(CultureInfo.InvariantCulture));

        public bool AddOrUpdateValue(string key, bool value) => Write(key, value.ToString());

        public bool AddOrUpdateValue(string key, string value) => Write(key, value);

        public bool Contains(string key)
        {
            lock (_lock) return Values.ContainsKey(key);
        }

        public void Remove(string key)
        {
            lock (_lock)
            {
                if (Values.Remove(key)) Save();
            }
        }

        private Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = File.Exists(_path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)) ?? new Dictionary<string, string>()
                        : new Dictionary<string, string>();
                }
                return _values;
            }
        }

        private string Read(string key)
        {
            lock (_lock) return Values.TryGetValue(key, out var text) ? text : null;
        }

        /// <summary>Returns true when the stored value changed.</summary>
        private bool Write(string key, string value)
        {
            lock (_lock)
            {
                if (Values.TryGetValue(key, out var old) && old == value) return false;
                Values[key] = value;
                Save();
                return true;
            }
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            var temp = _path + ".tmp";
            File.WriteAllText(temp, JsonSerializer.Serialize(_values));
            File.Move(temp, _path, true);
        }
    }
}
