/*
 * Holds one shared settings instance with a single user-scoped string setting, Version, which is
 * stored under the key "Version" through ApplicationSettingsBase.
 */
using System.Configuration;

namespace FM5XXXConfigurator
{
    public sealed class AppConfig : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the type is initialized, so every caller of Instance uses the same
        /// settings object.
        /// </summary>
        static AppConfig _instance = new AppConfig();
        
        public static AppConfig Instance
        {
            get { return _instance; }
        }

        [UserScopedSetting]
        public string Version
        {
            get { return ((string)(this["Version"])); }
            set { this[ "Version" ] = value; }
        }

    }
}
