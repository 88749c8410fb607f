namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop.Properties
{
    using System.Configuration;

    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting that still holds its default as an empty value, which then
            // reads back as an empty string (an export reason or currency that the configure form
            // can't select). Each value is set before saving, so that its default is written.
            this.SettingsSaving += (sender, e) =>
            {
                foreach (SettingsPropertyValue value in this.PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            };
        }
    }
}
