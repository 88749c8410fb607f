// Stand-in for the updater application block's events that ApplicationUpdaterManager raises.
namespace Microsoft.ApplicationBlocks.Updater
{
    using System;

    public class ManifestEventArgs : EventArgs
    {
        private readonly Manifest manifest;

        public ManifestEventArgs(Manifest manifest)
        {
            this.manifest = manifest;
        }

        public Manifest Manifest
        {
            get { return this.manifest; }
        }
    }

    public class ManifestErrorEventArgs : ManifestEventArgs
    {
        private readonly Exception exception;

        public ManifestErrorEventArgs(Manifest manifest, Exception exception) : base(manifest)
        {
            this.exception = exception;
        }

        public Exception Exception
        {
            get { return this.exception; }
        }
    }

    public class DownloadStartedEventArgs : ManifestEventArgs
    {
        public DownloadStartedEventArgs(Manifest manifest) : base(manifest)
        {
        }
    }

    public class DownloadProgressEventArgs : ManifestEventArgs
    {
        public DownloadProgressEventArgs(Manifest manifest, long bytesTotal, long bytesTransferred, int filesTotal, int filesTransferred) : base(manifest)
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

    public class ActivationCompleteEventArgs : ManifestEventArgs
    {
        public ActivationCompleteEventArgs(Manifest manifest) : base(manifest)
        {
        }
    }

    public class PendingUpdatesDetectedEventArgs : EventArgs
    {
        private readonly Manifest[] manifests;

        public PendingUpdatesDetectedEventArgs(Manifest[] manifests)
        {
            this.manifests = manifests;
        }

        /// <summary>
        /// Manifests downloaded earlier and not yet activated.
        /// </summary>
        public Manifest[] Manifests
        {
            get { return this.manifests; }
        }
    }

    public delegate void DownloadStartedEventHandler(object sender, DownloadStartedEventArgs e);
    public delegate void DownloadProgressEventHandler(object sender, DownloadProgressEventArgs e);
    public delegate void DownloadCompletedEventHandler(object sender, ManifestEventArgs e);
    public delegate void DownloadErrorEventHandler(object sender, ManifestErrorEventArgs e);
    public delegate void ActivationInitializingEventHandler(object sender, ManifestEventArgs e);
    public delegate void ActivationStartedEventHandler(object sender, ManifestEventArgs e);
    public delegate void ActivationInitializationAbortedEventHandler(object sender, ManifestEventArgs e);
    public delegate void ActivationErrorEventHandler(object sender, ManifestErrorEventArgs e);
    public delegate void ActivationCompletedEventHandler(object sender, ActivationCompleteEventArgs e);
    public delegate void PendingUpdatesDetectedEventHandler(object sender, PendingUpdatesDetectedEventArgs e);
}
