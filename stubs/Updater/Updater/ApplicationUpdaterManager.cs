// Stand-in for the updater application block's ApplicationUpdaterManager: a small working updater.
// It reads the launcher's configuration section (read as XML, see UpdaterSectionHandler):
//   <updaterConfiguration manifestUri="uri or empty" basePath="folder">
//     <downloader name="n" type="downloader type, assembly" setting="value" ... />
//   </updaterConfiguration>
// builds the downloader through its ConfigurationElementType and Assembler attributes, checks
// manifests (file or http URIs), downloads their files into <basePath>/<manifest id>/, and on
// activation copies them into the manifest's application folder and runs its activation
// processors. Applied manifest ids are kept in <basePath>/applied.txt; a downloaded manifest
// waiting for activation is kept as <basePath>/<manifest id>.xml.
namespace Microsoft.ApplicationBlocks.Updater
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using Microsoft.ApplicationBlocks.Updater.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
    using Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder;

    public class ApplicationUpdaterManager
    {
        public const string SectionName = "updaterConfiguration";
        private const string AppliedFileName = "applied.txt";
        private static ApplicationUpdaterManager updater;

        private readonly IConfigurationSource configurationSource = new SystemConfigurationSource();
        private readonly ConfigurationReflectionCache reflectionCache = new ConfigurationReflectionCache();
        private readonly XmlElement settings;
        private readonly string basePath;
        private IDownloader downloader;

        public event DownloadStartedEventHandler DownloadStarted;
        public event DownloadProgressEventHandler DownloadProgress;
        public event DownloadCompletedEventHandler DownloadCompleted;
        public event DownloadErrorEventHandler DownloadError;
        public event ActivationInitializingEventHandler ActivationInitializing;
        public event ActivationStartedEventHandler ActivationStarted;
        public event ActivationInitializationAbortedEventHandler ActivationInitializationAborted;
        public event ActivationErrorEventHandler ActivationError;
        public event ActivationCompletedEventHandler ActivationCompleted;
        public event PendingUpdatesDetectedEventHandler PendingUpdatesDetected;

        private ApplicationUpdaterManager()
        {
            this.settings = (XmlElement)this.configurationSource.GetSection(SectionName);
            if (this.settings == null)
            {
                throw new ApplicationUpdaterException("The configuration has no " + SectionName + " section.");
            }
            // A relative base path is taken from the program's folder.
            this.basePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.settings.GetAttribute("basePath"));
        }

        /// <summary>
        /// The one updater of this application domain.
        /// </summary>
        public static ApplicationUpdaterManager GetUpdater()
        {
            lock (typeof(ApplicationUpdaterManager))
            {
                if (updater == null)
                {
                    updater = new ApplicationUpdaterManager();
                }
                return updater;
            }
        }

        /// <summary>
        /// Checks the configured manifest URI; with none configured there is nothing to check.
        /// </summary>
        public Manifest[] CheckForUpdates()
        {
            string manifestUri = this.settings.GetAttribute("manifestUri");
            return manifestUri.Length == 0 ? new Manifest[0] : this.CheckForUpdates(new Uri(manifestUri));
        }

        /// <summary>
        /// Reads the manifest at the URI and returns it unless it has been applied; raises
        /// PendingUpdatesDetected when earlier downloads still wait for activation.
        /// </summary>
        public Manifest[] CheckForUpdates(Uri manifestUri)
        {
            Manifest manifest = new Manifest(manifestUri);
            Manifest[] pending = this.GetPendingUpdates();
            if (pending.Length > 0 && this.PendingUpdatesDetected != null)
            {
                this.PendingUpdatesDetected(this, new PendingUpdatesDetectedEventArgs(pending));
            }
            return this.IsApplied(manifest.ManifestId) ? new Manifest[0] : new Manifest[] { manifest };
        }

        /// <summary>
        /// Drops the downloads of earlier runs that were never activated.
        /// </summary>
        public void CancelPendingUpdates()
        {
            foreach (Manifest manifest in this.GetPendingUpdates())
            {
                string folder = this.GetDownloadFolder(manifest);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                File.Delete(folder + ".xml");
            }
        }

        /// <summary>
        /// Starts the downloads and returns; the download events report how they go.
        /// </summary>
        public void BeginDownload(Manifest[] manifests)
        {
            IDownloader downloader = this.GetDownloader();
            foreach (Manifest manifest in manifests)
            {
                string folder = this.GetDownloadFolder(manifest);
                Directory.CreateDirectory(folder);
                manifest.Save(folder + ".xml");
                downloader.BeginDownload(new UpdaterTask(manifest, folder));
            }
        }

        /// <summary>
        /// Activates the downloaded manifests marked Apply, one after another.
        /// </summary>
        public void Activate(Manifest[] manifests)
        {
            foreach (Manifest manifest in manifests)
            {
                if (manifest.Apply)
                {
                    this.Activate(manifest);
                }
            }
        }

        private void Activate(Manifest manifest)
        {
            UpdaterTask task = new UpdaterTask(manifest, this.GetDownloadFolder(manifest));
            List<IActivationProcessor> processors = new List<IActivationProcessor>();
            try
            {
                if (this.ActivationInitializing != null)
                {
                    this.ActivationInitializing(this, new ManifestEventArgs(manifest));
                }
                foreach (FileManifest file in manifest.Files)
                {
                    if (!File.Exists(Path.Combine(task.DownloadFilesBase, file.Source)))
                    {
                        // Not fully downloaded: nothing is touched.
                        if (this.ActivationInitializationAborted != null)
                        {
                            this.ActivationInitializationAborted(this, new ManifestEventArgs(manifest));
                        }
                        return;
                    }
                }
                foreach (ActivationProcessorProviderData data in manifest.ActivationProcessors)
                {
                    IActivationProcessor processor = (IActivationProcessor)Activator.CreateInstance(data.Type);
                    processor.Init(data, task);
                    processors.Add(processor);
                    processor.PrepareExecution();
                }
                if (this.ActivationStarted != null)
                {
                    this.ActivationStarted(this, new ManifestEventArgs(manifest));
                }
                foreach (FileManifest file in manifest.Files)
                {
                    string target = Path.GetFullPath(Path.Combine(manifest.Application.Location, file.Source));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(Path.Combine(task.DownloadFilesBase, file.Source), target, true);
                }
                // Recorded before the processors run, so a program they start finds it applied.
                File.AppendAllText(Path.Combine(this.basePath, AppliedFileName), manifest.ManifestId + Environment.NewLine);
                Directory.Delete(task.DownloadFilesBase, true);
                File.Delete(task.DownloadFilesBase + ".xml");
                foreach (IActivationProcessor processor in processors)
                {
                    processor.Execute();
                }
            }
            catch (Exception ex)
            {
                foreach (IActivationProcessor processor in processors)
                {
                    processor.OnError();
                }
                if (this.ActivationError != null)
                {
                    this.ActivationError(this, new ManifestErrorEventArgs(manifest, ex));
                }
                return;
            }
            if (this.ActivationCompleted != null)
            {
                this.ActivationCompleted(this, new ActivationCompleteEventArgs(manifest));
            }
        }

        private string GetDownloadFolder(Manifest manifest)
        {
            return Path.Combine(this.basePath, manifest.ManifestId.ToString());
        }

        private bool IsApplied(Guid manifestId)
        {
            string applied = Path.Combine(this.basePath, AppliedFileName);
            return File.Exists(applied) && Array.IndexOf(File.ReadAllLines(applied), manifestId.ToString()) != -1;
        }

        private Manifest[] GetPendingUpdates()
        {
            List<Manifest> pending = new List<Manifest>();
            if (Directory.Exists(this.basePath))
            {
                foreach (string file in Directory.GetFiles(this.basePath, "*.xml"))
                {
                    Manifest manifest = new Manifest(new Uri(Path.GetFullPath(file)));
                    if (!this.IsApplied(manifest.ManifestId))
                    {
                        pending.Add(manifest);
                    }
                }
            }
            return pending.ToArray();
        }

        /// <summary>
        /// Builds the configured downloader: its ConfigurationElementType attribute names the
        /// settings type, filled from the element's attributes; that type's Assembler attribute
        /// names the assembler that builds the downloader.
        /// </summary>
        private IDownloader GetDownloader()
        {
            lock (this)
            {
                if (this.downloader == null)
                {
                    XmlElement element = this.settings["downloader"];
                    if (element == null)
                    {
                        throw new ApplicationUpdaterException("The " + SectionName + " section names no downloader.");
                    }
                    Type type = Type.GetType(element.GetAttribute("type"), true);
                    Type dataType = this.reflectionCache.GetCustomAttribute<ConfigurationElementTypeAttribute>(type).ConfigurationType;
                    DownloaderProviderData data = (DownloaderProviderData)Activator.CreateInstance(dataType);
                    data.Name = element.GetAttribute("name");
                    data.Type = type;
                    foreach (XmlAttribute attribute in element.Attributes)
                    {
                        if (attribute.Name != "name" && attribute.Name != "type")
                        {
                            SetProperty(data, attribute);
                        }
                    }
                    Type assemblerType = this.reflectionCache.GetCustomAttribute<AssemblerAttribute>(dataType).AssemblerType;
                    IAssembler<IDownloader, DownloaderProviderData> assembler = (IAssembler<IDownloader, DownloaderProviderData>)Activator.CreateInstance(assemblerType);
                    // This stub passes null for the builder context. Under Enterprise Library's
                    // ObjectBuilder, an assembler is called with the context of the build in
                    // progress, so an assembler that reads its context gets nothing here.
                    IDownloader built = assembler.Assemble(null, data, this.configurationSource, this.reflectionCache);
                    built.DownloadStarted += new DownloadTaskStartedEventHandler(this.downloader_DownloadStarted);
                    built.DownloadProgress += new DownloadTaskProgressEventHandler(this.downloader_DownloadProgress);
                    built.DownloadCompleted += new DownloadTaskCompletedEventHandler(this.downloader_DownloadCompleted);
                    built.DownloadError += new DownloadTaskErrorEventHandler(this.downloader_DownloadError);
                    this.downloader = built;
                }
                return this.downloader;
            }
        }

        /// <summary>
        /// Sets the property whose ConfigurationProperty attribute carries the attribute's name,
        /// through its setter, so the setter's own checks run.
        /// </summary>
        private static void SetProperty(object data, XmlAttribute attribute)
        {
            foreach (PropertyInfo property in data.GetType().GetProperties())
            {
                ConfigurationPropertyAttribute name = (ConfigurationPropertyAttribute)Attribute.GetCustomAttribute(property, typeof(ConfigurationPropertyAttribute));
                if (name != null && name.Name == attribute.Name)
                {
                    object value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value);
                    try
                    {
                        // System.Configuration stores a configuration element's attribute values
                        // in the element's property collection without calling the CLR setter. A
                        // setter's checks therefore run here, but they do not run when the
                        // framework fills the same element.
                        property.SetValue(data, value, null);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw new ConfigurationErrorsException(ex.InnerException.Message, attribute);
                    }
                    return;
                }
            }
            throw new ConfigurationErrorsException("Unrecognized attribute '" + attribute.Name + "'.", attribute);
        }

        private void downloader_DownloadStarted(object sender, TaskEventArgs e)
        {
            if (this.DownloadStarted != null)
            {
                this.DownloadStarted(this, new DownloadStartedEventArgs(e.Task.Manifest));
            }
        }

        private void downloader_DownloadProgress(object sender, DownloadTaskProgressEventArgs e)
        {
            if (this.DownloadProgress != null)
            {
                this.DownloadProgress(this, new DownloadProgressEventArgs(e.Task.Manifest, e.BytesTotal, e.BytesTransferred, e.FilesTotal, e.FilesTransferred));
            }
        }

        private void downloader_DownloadCompleted(object sender, TaskEventArgs e)
        {
            if (this.DownloadCompleted != null)
            {
                this.DownloadCompleted(this, new ManifestEventArgs(e.Task.Manifest));
            }
        }

        private void downloader_DownloadError(object sender, DownloadTaskErrorEventArgs e)
        {
            if (this.DownloadError != null)
            {
                this.DownloadError(this, new ManifestErrorEventArgs(e.Task.Manifest, e.Exception));
            }
        }
    }
}
