// Stands in for Xam.Plugins.Settings, which is not served here: string values by key, kept while the app runs.
using System.Collections.Generic;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);

        bool AddOrUpdateValue(string key, string value);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new SettingsImplementation();
    }

    class SettingsImplementation : ISettings
    {
        /// <summary>
        /// Kept in memory only, unlike the plugin, which stores values in the platform's
        /// preferences.
        /// </summary>
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public string GetValueOrDefault(string key, string defaultValue)
        {
            return values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public bool AddOrUpdateValue(string key, string value)
        {
            values[key] = value;
            return true;
        }
    }
}
