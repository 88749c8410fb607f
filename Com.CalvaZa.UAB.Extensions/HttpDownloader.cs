/*
 * Downloads every file in an updater task's manifest over HTTP on a background thread, in two
 * passes: HEAD requests add up the content lengths, then GET requests stream each file to disk
 * with progress reports. HttpDownloader exposes the updater's download events plus three static
 * total-size events. It hands its private raise methods as delegates to a nested AsyncDownloader,
 * whose Download method is the thread body and calls back into them. Download starts the thread
 * and polls the worker's IsComplete flag until it finishes or times out, while BeginDownload
 * returns at once. The single _downloaderThread field is replaced by each call and is what
 * CancelDownload aborts.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.ApplicationBlocks.Updater;
using Microsoft.ApplicationBlocks.Updater.Configuration;

namespace Com.CalvaZa.UAB.Extensions
{
    /// <summary>
    /// Names HttpDownloaderProviderData as the configuration data type this provider is built from.
    /// </summary>
    [ConfigurationElementType(typeof(HttpDownloaderProviderData))]
    public sealed class HttpDownloader : IDownloader
    {
        #region Delegates
        /// <summary>
        /// The worker calls these sender-less shapes; each is bound to a private raise method
        /// below, which adds this downloader as the sender.
        /// </summary>
        internal delegate void OnDownloadTotalSizeCalculationStartedEventHandler(TaskEventArgs e);
        internal delegate void OnDownloadTotalSizeCalculationProgressEventHandler(DownloadTotalSizeCalculationProgressEventArgs e);
        internal delegate void OnDownloadTotalSizeCalculationCompletedEventHandler(TaskEventArgs e);
        internal delegate void OnDownloadProgressEventHandler(DownloadTaskProgressEventArgs e);
        internal delegate void OnDownloadCompletedEventHandler(TaskEventArgs e);
        internal delegate void OnDownloadErrorEventHandler(DownloadTaskErrorEventArgs e);
        #endregion

        #region Const
        private const string CONFIGURATION_NAME = "downloader";
        private const string DOWNLOAD_PROVIDER_NAME = "HTTPDownloader";
        #endregion

        #region Properties
        /// <summary>
        /// Always returns the fixed name; assigned values are discarded.
        /// </summary>
        public string ConfigurationName
        {
            get
            {
                return CONFIGURATION_NAME;
            }
            set
            {
            }
        }
        #endregion

        #region Events
        public delegate void DownloadTotalSizeCalculationStartedEventHandler(object sender, TaskEventArgs e);
        /// <summary>
        /// The three total-size events are static, so their handlers are shared by every
        /// HttpDownloader instance and stay attached until removed; the sender tells which instance
        /// raised them.
        /// </summary>
        public static event DownloadTotalSizeCalculationStartedEventHandler DownloadTotalSizeCalculationStarted;

        public delegate void DownloadTotalSizeCalculationProgressEventHandler(object sender, DownloadTotalSizeCalculationProgressEventArgs e);
        public static event DownloadTotalSizeCalculationProgressEventHandler DownloadTotalSizeCalculationProgress;

        public delegate void DownloadTotalSizeCalculationCompletedEventHandler(object sender, TaskEventArgs e);
        public static event DownloadTotalSizeCalculationCompletedEventHandler DownloadTotalSizeCalculationCompleted;

        public event DownloadTaskStartedEventHandler DownloadStarted;
        public event DownloadTaskProgressEventHandler DownloadProgress;
        public event DownloadTaskCompletedEventHandler DownloadCompleted;
        public event DownloadTaskErrorEventHandler DownloadError;

        /// <summary>
        /// Each raise method checks for subscribers first, because invoking an event with no
        /// handlers would throw.
        /// </summary>
        private void OnDownloadTotalSizeCalculationStarted(TaskEventArgs e)
        {
            if (DownloadTotalSizeCalculationStarted != null)
            {
                DownloadTotalSizeCalculationStarted(this, e);
            }
        }

        private void OnDownloadTotalSizeCalculationProgress(DownloadTotalSizeCalculationProgressEventArgs e)
        {
            if (DownloadTotalSizeCalculationProgress != null)
            {
                DownloadTotalSizeCalculationProgress(this, e);
            }
        }

        private void OnDownloadTotalSizeCalculationCompleted(TaskEventArgs e)
        {
            if (DownloadTotalSizeCalculationCompleted != null)
            {
                DownloadTotalSizeCalculationCompleted(this, e);
            }
        }

        private void OnDownloadStarted(TaskEventArgs e)
        {
            if (DownloadStarted != null)
            {
                DownloadStarted(this, e);
            }
        }

        /// <summary>
        /// Only progress is raised under LOCK, so progress handlers for one instance run one at a
        /// time even if called from several threads.
        /// </summary>
        private void OnDownloadProgress(DownloadTaskProgressEventArgs e)
        {
            lock (LOCK)
            {
                if (DownloadProgress != null)
                {
                    DownloadProgress(this, e);
                }
            }
        }

        private void OnDownloadCompleted(TaskEventArgs e)
        {
            if (DownloadCompleted != null)
            {
                DownloadCompleted(this, e);
            }
        }

        private void OnDownloadError(DownloadTaskErrorEventArgs e)
        {
            if (DownloadError != null)
            {
                DownloadError(this, e);
            }
        } 
        #endregion

        #region Fields

        /// <summary>
        /// Holds the most recently created worker thread; a new Download or BeginDownload call
        /// overwrites it.
        /// </summary>
        private Thread _downloaderThread;
        private HttpDownloaderProviderData _configuration;
        private readonly Object LOCK = new Object();

        #endregion

        public HttpDownloader(HttpDownloaderProviderData data)
        {
            this._configuration = data;
        }

        #region IDownloader Members

        /// <summary>
        /// Errors never leave this method: the catch below turns every exception, including the
        /// timeout, into a DownloadError event.
        /// </summary>
        public void Download(UpdaterTask task, TimeSpan maxWaitTime)
        {
            try
            {
                this.OnDownloadStarted(new TaskEventArgs(task));

                // The error delegate is null here, so the worker only stores its exception and
                // this method raises DownloadError once after the wait.
                AsyncDownloader downloader = new AsyncDownloader(
                    task,
                    this._configuration,
                    new OnDownloadProgressEventHandler(this.OnDownloadProgress),
                    new OnDownloadTotalSizeCalculationStartedEventHandler(this.OnDownloadTotalSizeCalculationStarted),
                    new OnDownloadTotalSizeCalculationProgressEventHandler(this.OnDownloadTotalSizeCalculationProgress),
                    new OnDownloadTotalSizeCalculationCompletedEventHandler(this.OnDownloadTotalSizeCalculationCompleted),
                    new OnDownloadCompletedEventHandler(this.OnDownloadCompleted),
                    null);

                this.CreateDownloaderThread(downloader);

                this._downloaderThread.Start();

                // Wait until proccess is complete or until MaximumWaitTime is exceded
                DateTime end = DateTime.Now + maxWaitTime;
                while (end > DateTime.Now && !downloader.IsComplete) Thread.Sleep(100);
                // For example, with a 30-second maxWaitTime the loop polls about 300 times at 100
                // ms. If the worker is still running, it is aborted, and the thrown exception is
                // caught below and becomes a DownloadError event.
                if (!downloader.IsComplete)
                {
                    this._downloaderThread.Abort();
                    throw new ApplicationUpdaterException("Download surpassed time out of " + maxWaitTime);
                }

                // The worker raises DownloadCompleted only when no exception was stored, so at
                // most one of completion or error reaches handlers.
                if (downloader.Exception != null)
                {
                    this.OnDownloadError(new DownloadTaskErrorEventArgs(task, downloader.Exception));
                }
            }
            catch (Exception ex)
            {
                this.OnDownloadError(new DownloadTaskErrorEventArgs(task, ex));
            }
        }
      
        /// <summary>
        /// Returns as soon as the thread starts; completion, errors and progress arrive only
        /// through events.
        /// </summary>
        public void BeginDownload(UpdaterTask task)
        {
            try
            {
                this.OnDownloadStarted(new TaskEventArgs(task));
          
                AsyncDownloader downloader = new AsyncDownloader(
                    task,
                    this._configuration,
                    new OnDownloadProgressEventHandler(this.OnDownloadProgress),
                    new OnDownloadTotalSizeCalculationStartedEventHandler(this.OnDownloadTotalSizeCalculationStarted),
                    new OnDownloadTotalSizeCalculationProgressEventHandler(this.OnDownloadTotalSizeCalculationProgress),
                    new OnDownloadTotalSizeCalculationCompletedEventHandler(this.OnDownloadTotalSizeCalculationCompleted),
                    new OnDownloadCompletedEventHandler(this.OnDownloadCompleted),
                    new OnDownloadErrorEventHandler(this.OnDownloadError));

                this.CreateDownloaderThread(downloader);

                this._downloaderThread.Start();
            }
            catch (Exception ex)
            {
                // Only failures while raising DownloadStarted or creating and starting the thread
                // land here; the worker reports its own failures through the error delegate.
                this.OnDownloadError(new DownloadTaskErrorEventArgs(task, ex));
            }
        }

        /// <summary>
        /// The task argument is ignored; whichever thread was started last is aborted. An aborted
        /// worker raises neither completion nor error, and its IsComplete stays false.
        /// </summary>
        public bool CancelDownload(UpdaterTask task)
        {
            this._downloaderThread.Abort();
            return true;
        }

        #endregion

        /// <summary>
        /// Background, so a download still running does not keep the process alive when it exits.
        /// </summary>
        private void CreateDownloaderThread(AsyncDownloader downloader)
        {
            // Instantiate thread
            this._downloaderThread = new Thread(new ThreadStart(downloader.Download));
            this._downloaderThread.Name = "Downloader";
            this._downloaderThread.IsBackground = true;
        }

        /// <summary>
        /// Per-download worker state. IsComplete and Exception are the only results the waiting
        /// thread reads, and both go through LOCK because they are written on the worker thread.
        /// </summary>
        private class AsyncDownloader
        {
            #region Fields

            private UpdaterTask _task;
            private HttpDownloaderProviderData _configuration;
            /// <summary>
            /// Starts at MinValue, so the first chunk always passes the throttle check.
            /// </summary>
            private DateTime _lastProgressReport;
            private HttpDownloader.OnDownloadProgressEventHandler _progressDelegate;
            private HttpDownloader.OnDownloadTotalSizeCalculationStartedEventHandler _totalSizeStarted;
            private HttpDownloader.OnDownloadTotalSizeCalculationProgressEventHandler _totalSizeProgress;
            private HttpDownloader.OnDownloadTotalSizeCalculationCompletedEventHandler _totalSizeCompleted;
            private HttpDownloader.OnDownloadCompletedEventHandler _downloadCompleted;
            private HttpDownloader.OnDownloadErrorEventHandler _downloadError;
            /// <summary>
            /// Sized once from DownloadBufferSize and reused for every read of every file.
            /// </summary>
            private byte[] _buffer;
            private bool _isComplete;
            private Exception _exception;

            private readonly Object LOCK = new Object();
            #endregion

            #region Properties

            internal bool IsComplete
            {
                get
                {
                    lock (LOCK)
                    {
                        return this._isComplete;
                    }
                }
                set
                {
                    lock (LOCK)
                    {
                        this._isComplete = value;
                    }
                }
            }

            internal Exception Exception
            {
                get
                {
                    lock (LOCK)
                    {
                        return this._exception;
                    }
                }
                set
                {
                    lock (LOCK)
                    {
                        this._exception = value;
                    }
                }
            } 
            #endregion

            internal AsyncDownloader(
                UpdaterTask task,
                HttpDownloaderProviderData configuration,
                HttpDownloader.OnDownloadProgressEventHandler progressDelegate,
                HttpDownloader.OnDownloadTotalSizeCalculationStartedEventHandler totalSizeStarted,
                HttpDownloader.OnDownloadTotalSizeCalculationProgressEventHandler totalSizeProgress,
                HttpDownloader.OnDownloadTotalSizeCalculationCompletedEventHandler totalSizeCompleted,
                HttpDownloader.OnDownloadCompletedEventHandler downloadCompleted,
                HttpDownloader.OnDownloadErrorEventHandler downloadError)
            {
                this._task = task;
                this._configuration = configuration;
                this._progressDelegate = progressDelegate;
                this._totalSizeStarted = totalSizeStarted;
                this._totalSizeProgress = totalSizeProgress;
                this._totalSizeCompleted = totalSizeCompleted;
                this._downloadCompleted = downloadCompleted;
                this._downloadError = downloadError;
                this._buffer = new byte[this._configuration.DownloadBufferSize];
                this._lastProgressReport = DateTime.MinValue;
            }

            /// <summary>
            /// Raises total-size started, one total-size progress per file, total-size completed,
            /// then download progress per chunk, and finally completion or error. IsComplete is set
            /// last, so a polling caller sees the outcome only after that event has been raised.
            /// </summary>
            internal void Download()
            {
                long totalBytesToReceive = 0;
                long totalBytesReceived = 0;

                // A proxy with no address, carrying the process's default credentials; it is
                // assigned to every request in both passes.
                WebProxy proxy = new WebProxy();
                if (proxy != null)
                {
                    proxy.Credentials = CredentialCache.DefaultCredentials;
                }
                try
                {
                    this._totalSizeStarted(new TaskEventArgs(this._task));

                    // Calculate Total Size
                    for (int i = 0; i < this._task.Manifest.Files.Count; i++)
                    {
                        FileManifest file = this._task.Manifest.Files[i];

                        string uri = this.GetUri(file);
                        WebRequest req = WebRequest.Create(uri);
                        req.Proxy = proxy;
                        req.Method = "HEAD"; // send as head to get less data

                        WebResponse resp = req.GetResponse();
                        // A response without a length header reports -1 here, and that value is
                        // added as it is.
                        totalBytesToReceive += resp.ContentLength;

                        resp.Close();

                        // With 4 files, the third HEAD response produces (4, 3).
                        this._totalSizeProgress(new DownloadTotalSizeCalculationProgressEventArgs(this._task.Manifest.Files.Count, i+1));
                    }

                    this._totalSizeCompleted(new TaskEventArgs(this._task));

                    // Download files
                    for (int x = 0; x < this._task.Manifest.Files.Count; x++)
                    {
                        FileManifest file = this._task.Manifest.Files[x];

                        string uri = this.GetUri(file); 
                        WebRequest req = WebRequest.Create(uri);
                        req.Proxy = proxy;

                        string path = this.GetLocalPath(file);
                        int count = 0;

                        // Create directories if it does not exist
                        if (!Directory.Exists(Path.GetDirectoryName(path)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                        }

                        // Opened only now, so a rejected path or folder leaves no response open;
                        // from here the using of its stream closes it on any error.
                        WebResponse resp = req.GetResponse();

                        using (Stream responseStream = resp.GetResponseStream())
                        {
                            using (Stream destFile = new FileStream(path, FileMode.Create, FileAccess.Write))
                            {
                                // Read returns 0 only at end of stream, and a chunk may be smaller
                                // than the buffer, so only count bytes are written. After the
                                // loop, an unthrottled report with x + 1 marks the file as done.
                                while ((count = responseStream.Read(this._buffer, 0, this._buffer.Length)) != 0)
                                {
                                    totalBytesReceived += count;
                                    destFile.Write(this._buffer, 0, count);

                                    // Report intermediate progress
                                    TimeSpan timeSpan = DateTime.Now - this._lastProgressReport;
                                    // The setting is the least number of milliseconds between
                                    // reports, and 0 reports every chunk. At 500 with chunks 200
                                    // ms apart, a report goes out every third chunk, 600 ms apart.
                                    // x is the zero-based index of the file in progress.
                                    if (this._configuration.DownloadProgressMaximumFrequency == 0 || timeSpan.TotalMilliseconds > this._configuration.DownloadProgressMaximumFrequency)
                                    {
                                        this._lastProgressReport = DateTime.Now;
                                        this._progressDelegate(
                                            new DownloadTaskProgressEventArgs(totalBytesToReceive, totalBytesReceived, this._task.Manifest.Files.Count, x, this._task));
                                    }
                                }

                                // Report up to date progress info
                                this._progressDelegate(
                                    new DownloadTaskProgressEventArgs(totalBytesToReceive, totalBytesReceived, this._task.Manifest.Files.Count, x + 1, this._task));
                            }
                        }

                        resp.Close();
                    }
                }
                catch (Exception ex)
                {
                    // An abort is not recorded as an error. The runtime rethrows it at the end of
                    // this catch, so the events and IsComplete below never run for an aborted
                    // worker.
                    if (!(ex is ThreadAbortException))
                    {
                        this.Exception = ex;
                    }
                }
                // A failure in either pass stops all remaining files, and files already written
                // stay on disk.
                if (this.Exception == null)
                {
                    this._downloadCompleted(new TaskEventArgs(this._task));
                }
                else if (this._downloadError != null)
                {
                    // BeginDownload hears of the error only here; Download raises it itself.
                    this._downloadError(new DownloadTaskErrorEventArgs(this._task, this.Exception));
                }
                this.IsComplete = true;
            }

            /// <summary>
            /// Plain concatenation, so the manifest base needs its own trailing slash for the
            /// source to be appended as a path segment.
            /// </summary>
            private string GetUri(FileManifest file)
            {
                return String.Format("{0}{1}", this._task.Manifest.Files.Base, file.Source);
            }

            private string GetLocalPath(FileManifest file)
            {
                // Combining with "." and calling GetFullPath turns the folder into an absolute
                // path; a null DownloadFilesBase resolves to the current directory.
                string baseFolder = Path.GetFullPath(Path.Combine(this._task.DownloadFilesBase ?? String.Empty, "."));
                // The trailing separator stops a sibling folder such as "files2" from passing the
                // prefix check against "files".
                if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseFolder += Path.DirectorySeparatorChar;
                }
                string path = Path.GetFullPath(Path.Combine(baseFolder, file.Source));
                // A source such as "..\x.dll" resolves to the folder's parent, fails this
                // case-insensitive prefix check and throws before any response is opened.
                if (!path.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ApplicationUpdaterException("File source is outside of the download folder: " + file.Source);
                }
                return path;
            }
        }
    }
}
