/*
 * Maps each mail class to a layout file name, stored in settings through SerializableDictionary's
 * XML form.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    public class LayoutSettings : SerializableDictionary<MailClassValue, string>
    {
        public LayoutSettings()
        { }
    }
}
