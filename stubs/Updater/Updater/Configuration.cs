// Stand-in for the updater application block's configuration: the provider data of a downloader
// and of an activation processor, and the handler of the launcher's updater section (read as XML:
// see ApplicationUpdaterManager).
namespace Microsoft.ApplicationBlocks.Updater.Configuration
{
    using System;
    using System.Configuration;
    using System.Xml;

    /// <summary>
    /// Settings of a downloader, a configuration element as in the block; a downloader's own
    /// subclass adds its settings as properties marked with ConfigurationProperty, which the
    /// updater sets from the element's attributes.
    /// </summary>
    public class DownloaderProviderData : ConfigurationElement
    {
        public string Name { get; set; }

        public Type Type { get; set; }
    }

    /// <summary>
    /// An activation processor named by a manifest.
    /// </summary>
    public class ActivationProcessorProviderData
    {
        public ActivationProcessorProviderData(string name, Type type)
        {
            this.Name = name;
            this.Type = type;
        }

        public string Name { get; private set; }

        public Type Type { get; private set; }
    }

    public class UpdaterSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
