/*
 * Defines the program's settings as user-scoped values stored through the .NET
 * ApplicationSettingsBase, each with a default that applies until the Options dialog saves a
 * value. Main reads UICulture at start-up, and the presenter reads and writes the rest.
 */
namespace Com.CalvaZa.RemoteShip.Properties
{
    using System.Configuration;

    /// <summary>
    /// The program's settings; the Options dialog saves them all, so they are user scoped. Their
    /// defaults are here, not in App.config (see there).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that reads and writes through Default are
        /// serialized, which keeps the shared object usable from any thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The live and demo URLs are both kept; LiveMode picks which one the log-on uses, and the
        /// defaults differ only by port, 8802 for live and 8801 for demo.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8802/")]
        public string ConnectionStringLive
        {
            get { return (string)this["ConnectionStringLive"]; }
            set { this["ConnectionStringLive"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8801/")]
        public string ConnectionStringDemo
        {
            get { return (string)this["ConnectionStringDemo"]; }
            set { this["ConnectionStringDemo"] = value; }
        }

        /// <summary>
        /// The default text "False" is converted to the bool type, so a new user starts in demo
        /// mode.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LiveMode
        {
            get { return (bool)this["LiveMode"]; }
            set { this["LiveMode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowLocalTime
        {
            get { return (bool)this["ShowLocalTime"]; }
            set { this["ShowLocalTime"] = value; }
        }

        /// <summary>
        /// An empty culture makes Main leave the thread's UI culture unchanged; a saved value takes
        /// effect only at the next start.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UICulture
        {
            get { return (string)this["UICulture"]; }
            set { this["UICulture"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PackSlipId
        {
            get { return (string)this["PackSlipId"]; }
            set { this["PackSlipId"] = value; }
        }
    }
}
