/*
 * Builds an HttpDownloader when the configuration framework asks for an IDownloader, casting the
 * generic provider data to HttpDownloaderProviderData; the context, source and reflection cache
 * are not used.
 */
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder;
using Microsoft.ApplicationBlocks.Updater.Configuration;
using Microsoft.ApplicationBlocks.Updater;


namespace Com.CalvaZa.UAB.Extensions
{
    public class HttpDownloaderAssembler : IAssembler<IDownloader, DownloaderProviderData>
    {
        
        public IDownloader Assemble(IBuilderContext context, DownloaderProviderData objectConfiguration, IConfigurationSource configurationSource, ConfigurationReflectionCache reflectionCache)
        {
            // The cast throws InvalidCastException if any other provider data type reaches this
            // assembler.
            HttpDownloaderProviderData data = (HttpDownloaderProviderData)objectConfiguration;

            return new HttpDownloader(data);
        }
    }
}
