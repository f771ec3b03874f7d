/*
 * Exposes app-wide string values that persist between runs, each property reading and writing one
 * fixed key in the settings store from the Plugin.Settings library. The class caches no state:
 * every get and set goes straight to CrossSettings.Current, so a value written anywhere is seen by
 * the next read anywhere. A key that was never written falls back to a per-property default, which
 * for most properties is SettingsDefault.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace solveto
{
    public static class Settings
    {
        /// <summary>
        /// Looked up on each access rather than kept in a field, so no store instance is held
        /// between calls.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        #region Setting Constants

        private const string SettingsKey = "settings_key";
        /// <summary>
        /// Shared fallback for every property except UserName and Password.
        /// </summary>
        private static readonly string SettingsDefault = string.Empty;
        private const string UserNameDefault = "admin";
        private const string PasswordDefault = "112233";

        #endregion

        /// <summary>
        /// The key literal is what ties a property to its saved value: changing it leaves values
        /// saved under the old key unreachable through this property.
        /// </summary>
        public static string LanguageBtn
        {
            get
            {
                return AppSettings.GetValueOrDefault("languagebtn", SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("languagebtn", value);
            }
        }


        public static string Test
        {
            get
            {
                return AppSettings.GetValueOrDefault("test", SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("test", value);
            }
        }

        public static string AccessToken
        {
            get
            {
                return AppSettings.GetValueOrDefault("accesstoken", SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("accesstoken", value);
            }
        }


        public static string UserAutho
        {
            get
            {
                return AppSettings.GetValueOrDefault("UserAutho", SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("UserAutho", value);
            }
        }

        public static string Start
        {
            get
            {
                return AppSettings.GetValueOrDefault("Start", SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("Start", value);
            }
        }

        /// <summary>
        /// Unlike most properties here, an unset value yields UserNameDefault; Password likewise
        /// yields PasswordDefault.
        /// </summary>
        public static string UserName
        {
            get
            {
                return AppSettings.GetValueOrDefault("username", UserNameDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("username", value);
            }
        }

        public static string Password
        {
            get
            {
                return AppSettings.GetValueOrDefault("password", PasswordDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("password", value);
            }
        }

        /// <summary>
        /// As with every property here, a set overwrites the single value under its key and the
        /// next get returns it.
        /// </summary>
        public static string counter
        {
            get
            {
                return AppSettings.GetValueOrDefault("counter", SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue("counter", value);
            }
        }

    }
}
