/*
 * Exposes fourteen user-scoped string settings through one shared, synchronized instance. Each
 * property reads and writes the base class's indexer under a key equal to its own name, so the
 * property name, the key and the value stored for each user have to stay in step. Every setting
 * defaults to the empty string. Assigned values stay in memory until the settings object is saved.
 */
using System.Configuration;

namespace Com.CalvaZa.RemoteShip.Plugins.WorldEase.Properties
{
    /// <summary>
    /// The plug-in's user settings: the shipper account and package description written into
    /// every shipment row, and the importer written into every invoice row.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent reads and writes of setting values
        /// are serialized, and all callers share this one wrapper through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The empty default applies whenever no stored value exists for the current user, and the
        /// same holds for every setting below.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ApplicationVersion
        {
            // The first read through the indexer loads the stored user values, and it returns the
            // empty default for any setting that has no saved value.
            get { return (string)this["ApplicationVersion"]; }
            set { this["ApplicationVersion"] = value; }
        }

        /// <summary>
        /// The key string must match the property name exactly, spelling included.
        /// ApplicationSettingsBase finds the setting by that name, and values already saved for
        /// users are stored under it. Renaming only one of the two breaks the lookup or loses those
        /// values.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ShipperAcountNumber
        {
            get { return (string)this["ShipperAcountNumber"]; }
            set { this["ShipperAcountNumber"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string PackageDescription
        {
            get { return (string)this["PackageDescription"]; }
            set { this["PackageDescription"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterCompanyName
        {
            get { return (string)this["ImporterCompanyName"]; }
            set { this["ImporterCompanyName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterAttention
        {
            get { return (string)this["ImporterAttention"]; }
            set { this["ImporterAttention"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterAddress1
        {
            get { return (string)this["ImporterAddress1"]; }
            set { this["ImporterAddress1"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterAddress2
        {
            get { return (string)this["ImporterAddress2"]; }
            set { this["ImporterAddress2"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterAddress3
        {
            get { return (string)this["ImporterAddress3"]; }
            set { this["ImporterAddress3"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterCity
        {
            get { return (string)this["ImporterCity"]; }
            set { this["ImporterCity"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterState
        {
            get { return (string)this["ImporterState"]; }
            set { this["ImporterState"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterZip
        {
            get { return (string)this["ImporterZip"]; }
            set { this["ImporterZip"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterCountry
        {
            get { return (string)this["ImporterCountry"]; }
            set { this["ImporterCountry"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterPhone
        {
            get { return (string)this["ImporterPhone"]; }
            set { this["ImporterPhone"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ImporterAccountNumber
        {
            get { return (string)this["ImporterAccountNumber"]; }
            set { this["ImporterAccountNumber"] = value; }
        }
    }
}
