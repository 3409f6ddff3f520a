/*
 * Exposes three read-only application-scoped string settings through one shared instance, which
 * callers reach through Default.
 */
namespace BraneLin.Properties
{
    /// <summary>
    /// Application settings. The licence key is left empty: no key ships with the program.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance created on first use of the class, so reads from
        /// several threads go through a lock.
        /// </summary>
        private static Settings defaultInstance = (Settings)System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application scope gives no setter; the attribute default applies when the configuration
        /// file supplies no value.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("BraneLinSettings.xml")]
        public string TheSettings
        {
            // The indexer key must match the property name exactly, or the lookup throws.
            get { return (string)this["TheSettings"]; }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("Standard")]
        public string AppEditions
        {
            get { return (string)this["AppEditions"]; }
        }

        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string SecretPrivateDescryptionKey
        {
            get { return (string)this["SecretPrivateDescryptionKey"]; }
        }
    }
}
