namespace Com.CalvaZa.AppLauncher.Properties
{
    using System.Collections.Specialized;
    using System.Configuration;

    /// <summary>
    /// The launcher's settings, application scoped, with their values in App.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The program started when no update is found; a relative path is taken from the current directory.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Com.CalvaZa.RemoteShip.exe")]
        public string StartApplication
        {
            get { return (string)this["StartApplication"]; }
        }

        /// <summary>
        /// Folders whose update.dat files name further manifests.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Plugins</string>\r\n</ArrayOfString>")]
        public StringCollection SearchFolders
        {
            get { return (StringCollection)this["SearchFolders"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("True")]
        public bool CheckInetBeforeStart
        {
            get { return (bool)this["CheckInetBeforeStart"]; }
        }
    }
}
