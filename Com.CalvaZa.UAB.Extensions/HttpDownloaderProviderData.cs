/*
 * Configuration element for the HTTP downloader. It holds the read buffer size and the least
 * milliseconds between progress reports, each checked against a fixed range when assigned through
 * its setter. The assembler attribute names HttpDownloaderAssembler as the class that turns this
 * element into an HttpDownloader.
 */
using System;
using System.Configuration;
using Microsoft.ApplicationBlocks.Updater.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder;

namespace Com.CalvaZa.UAB.Extensions
{
    [AssemblerAttribute(typeof(HttpDownloaderAssembler))]
    public class HttpDownloaderProviderData : DownloaderProviderData
    {
		#region Const
		const string downloadBufferSizeProperty = "downloadBufferSize";
        const string downloadProgressMaximumFrequencyProperty = "downloadProgressMaximumFrequency";
        /// <summary>
        /// Buffer bounds in bytes, inclusive: 256 to 10240.
        /// </summary>
        const int DOWNLOAD_BUFFER_SIZE_MIN = 256;
		const int DOWNLOAD_BUFFER_SIZE_MAX = 10 * 1024;
        /// <summary>
        /// Report gap bounds in milliseconds, inclusive; 0 turns throttling off and 5000 is the
        /// widest gap allowed.
        /// </summary>
        const int DOWNLOAD_PROGRESS_MAXIMUM_FREQUENCY_MIN = 0;
        const int DOWNLOAD_PROGRESS_MAXIMUM_FREQUENCY_MAX = 5000; 
		#endregion

		#region Properties
		/// <summary>
		/// Not required; the constructor assigns 1024, so an entry without this attribute still
		/// yields a usable buffer.
		/// </summary>
		[ConfigurationProperty(downloadBufferSizeProperty, IsRequired=false)]
		public int DownloadBufferSize
		{
			get
			{
				return (int)this[downloadBufferSizeProperty];
			}
			set
			{
				// Values read from the configuration file go into the element's property store
				// directly, so this check guards only assignments made through the setter.
				if (value < DOWNLOAD_BUFFER_SIZE_MIN || value > DOWNLOAD_BUFFER_SIZE_MAX)
				{
					throw new ArgumentException(String.Format("DownloadBufferSize must be between {0} and {1}", DOWNLOAD_BUFFER_SIZE_MIN, DOWNLOAD_BUFFER_SIZE_MAX));
				}
				this[downloadBufferSizeProperty] = value;
			}
		}

        /// <summary>
        /// AsyncDownloader sends a progress report only when more than this many milliseconds have
        /// passed since the last one, or on every chunk when it is 0.
        /// </summary>
        [ConfigurationProperty(downloadProgressMaximumFrequencyProperty, IsRequired = false)]
        public int DownloadProgressMaximumFrequency
        {
            get
            {
                return (int)this[downloadProgressMaximumFrequencyProperty];
            }
            set
            {
                if (value < DOWNLOAD_PROGRESS_MAXIMUM_FREQUENCY_MIN || value > DOWNLOAD_PROGRESS_MAXIMUM_FREQUENCY_MAX)
                {
                    throw new ArgumentException(String.Format("DownloadProgressMaximumFrequency must be between {0} and {1}", DOWNLOAD_PROGRESS_MAXIMUM_FREQUENCY_MIN, DOWNLOAD_PROGRESS_MAXIMUM_FREQUENCY_MAX));
                }
                this[downloadProgressMaximumFrequencyProperty] = value;
            }
        }

        #endregion


        /// <summary>
        /// Goes through the checked setter; 1024 lies inside the 256 to 10240 range.
        /// </summary>
        public HttpDownloaderProviderData()
        {
            this.DownloadBufferSize = 1024;
        }
    }
}
