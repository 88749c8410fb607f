// Stand-in for the updater application block's task, downloader and activation contracts that
// downloader and activation plug-ins implement.
namespace Microsoft.ApplicationBlocks.Updater
{
    using System;
    using Microsoft.ApplicationBlocks.Updater.Configuration;

    /// <summary>
    /// One manifest on its way: the downloader puts its files under DownloadFilesBase.
    /// </summary>
    public class UpdaterTask
    {
        private readonly Manifest manifest;
        private readonly string downloadFilesBase;

        public UpdaterTask(Manifest manifest, string downloadFilesBase)
        {
            this.manifest = manifest;
            this.downloadFilesBase = downloadFilesBase;
        }

        public Manifest Manifest
        {
            get { return this.manifest; }
        }

        public string DownloadFilesBase
        {
            get { return this.downloadFilesBase; }
        }
    }

    public class ApplicationUpdaterException : Exception
    {
        public ApplicationUpdaterException(string message) : base(message)
        {
        }
    }

    public class TaskEventArgs : EventArgs
    {
        private readonly UpdaterTask task;

        public TaskEventArgs(UpdaterTask task)
        {
            this.task = task;
        }

        public UpdaterTask Task
        {
            get { return this.task; }
        }
    }

    public class DownloadTaskProgressEventArgs : TaskEventArgs
    {
        public DownloadTaskProgressEventArgs(long bytesTotal, long bytesTransferred, int filesTotal, int filesTransferred, UpdaterTask task) : base(task)
        {
            this.BytesTotal = bytesTotal;
            this.BytesTransferred = bytesTransferred;
            this.FilesTotal = filesTotal;
            this.FilesTransferred = filesTransferred;
        }

        public long BytesTotal { get; private set; }

        public long BytesTransferred { get; private set; }

        public int FilesTotal { get; private set; }

        public int FilesTransferred { get; private set; }
    }

    public class DownloadTaskErrorEventArgs : TaskEventArgs
    {
        private readonly Exception exception;

        public DownloadTaskErrorEventArgs(UpdaterTask task, Exception exception) : base(task)
        {
            this.exception = exception;
        }

        public Exception Exception
        {
            get { return this.exception; }
        }
    }

    public delegate void DownloadTaskStartedEventHandler(object sender, TaskEventArgs e);
    public delegate void DownloadTaskProgressEventHandler(object sender, DownloadTaskProgressEventArgs e);
    public delegate void DownloadTaskCompletedEventHandler(object sender, TaskEventArgs e);
    public delegate void DownloadTaskErrorEventHandler(object sender, DownloadTaskErrorEventArgs e);

    /// <summary>
    /// Fetches a task's files into its download folder, reporting through the events.
    /// </summary>
    public interface IDownloader
    {
        event DownloadTaskStartedEventHandler DownloadStarted;
        event DownloadTaskProgressEventHandler DownloadProgress;
        event DownloadTaskCompletedEventHandler DownloadCompleted;
        event DownloadTaskErrorEventHandler DownloadError;

        void BeginDownload(UpdaterTask task);
    }

    /// <summary>
    /// A step of a manifest's activation: Init and PrepareExecution before any file is copied,
    /// Execute after, OnError when the activation fails.
    /// </summary>
    public interface IActivationProcessor
    {
        void Init(ActivationProcessorProviderData config, UpdaterTask task);

        void PrepareExecution();

        void Execute();

        void OnError();
    }
}
