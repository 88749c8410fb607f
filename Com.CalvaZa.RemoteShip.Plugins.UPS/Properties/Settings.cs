/*
 * Exposes user-scoped settings through one shared instance, backed by the base class's named value
 * store.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.UPS.Properties
{
    /// <summary>
    /// The plug-in's user settings: the shipper code written into every exported row.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once and wrapped by Synchronized, so every caller of Default shares the same
        /// thread-synchronized instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// With an empty default, an unset value reads as an empty string rather than null, and the
        /// indexer key must match the property name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ShipperCode
        {
            get
            {
                return ((string)(this["ShipperCode"]));
            }
            set
            {
                // Assignment only changes the in-memory value; the base class persists it when
                // Save is called.
                this["ShipperCode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationVersion
        {
            get
            {
                return ((string)(this["ApplicationVersion"]));
            }
            set
            {
                this["ApplicationVersion"] = value;
            }
        }
    }
}
