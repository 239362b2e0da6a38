// Stand-in for Plugin.Settings.Abstractions (not served): the key/value settings store the app
// reads and writes, with the value types it uses.
namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        int GetValueOrDefault(string key, int defaultValue);
        bool GetValueOrDefault(string key, bool defaultValue);
        string GetValueOrDefault(string key, string defaultValue);

        bool AddOrUpdateValue(string key, int value);
        bool AddOrUpdateValue(string key, bool value);
        bool AddOrUpdateValue(string key, string value);

        bool Contains(string key);
        void Remove(string key);
    }
}
