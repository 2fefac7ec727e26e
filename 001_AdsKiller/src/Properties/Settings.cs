using System.Collections.Specialized;
using System.Configuration;

namespace AdsKiller.Properties
{
    /// <summary>
    /// The program's settings. Port and ServerUrl are read from AdsKiller.exe.config, where a user
    /// may change them; the others are the user's own and are saved to user.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private const string EmptyList = "<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />";

        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// ProtectionLevelSlider.ProtectionLevel stored as an int; 3 is High.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public int ProtectionLevel
        {
            get { return (int)this["ProtectionLevel"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(EmptyList)]
        public StringCollection EnabledBrowsers
        {
            get { return (StringCollection)this["EnabledBrowsers"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(EmptyList)]
        public StringCollection Whitelist
        {
            get { return (StringCollection)this["Whitelist"]; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(EmptyList)]
        public StringCollection Statistics
        {
            get { return (StringCollection)this["Statistics"]; }
        }

        /// <summary>
        /// Ticks of the program's first run, the start of the trial; 0 until Utils.BeginOfWorld
        /// records it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public long FirstRun
        {
            get { return (long)this["FirstRun"]; }
        }

        /// <summary>
        /// The proxy's port on 127.0.0.1.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("8080")]
        public int Port
        {
            get { return (int)this["Port"]; }
        }

        /// <summary>
        /// The vendor's licence server.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://www.vendor-site.example/check.php")]
        public string ServerUrl
        {
            get { return (string)this["ServerUrl"]; }
        }
    }
}
