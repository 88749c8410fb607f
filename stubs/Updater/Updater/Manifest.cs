// Stand-in for the updater application block's manifest classes. A manifest is a plain XML file
// of this stand-in's own format (see README, "AppLauncher"):
//   <manifest id="guid" description="text">
//     <application location="folder" startCommand="file" startParameters="args" />
//     <files base="http://host/folder/"> <file source="relative/path" /> ... </files>
//     <activationProcessors> <processor name="n" type="type, assembly" /> ... </activationProcessors>
//   </manifest>
// The files' base defaults to the folder of the manifest's own URI.
namespace Microsoft.ApplicationBlocks.Updater
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Microsoft.ApplicationBlocks.Updater.Configuration;

    public class Manifest
    {
        private readonly XmlDocument document;
        private readonly Guid manifestId;
        private readonly string description;
        private readonly ApplicationManifest application = new ApplicationManifest();
        private readonly FileManifestCollection files = new FileManifestCollection();
        private readonly List<ActivationProcessorProviderData> activationProcessors = new List<ActivationProcessorProviderData>();

        /// <summary>
        /// Reads the manifest from a file or http URI.
        /// </summary>
        public Manifest(Uri location)
        {
            this.document = new XmlDocument();
            this.document.Load(location.AbsoluteUri);
            XmlElement root = this.document.DocumentElement;
            this.manifestId = new Guid(root.GetAttribute("id"));
            this.description = root.GetAttribute("description");
            XmlElement app = root["application"] ?? this.document.CreateElement("application");
            this.application.Location = app.GetAttribute("location");
            this.application.StartCommand = app.GetAttribute("startCommand");
            this.application.StartParameters = app.GetAttribute("startParameters");
            XmlElement filesElement = root["files"] ?? this.document.CreateElement("files");
            if (filesElement.GetAttribute("base").Length == 0)
            {
                // Written back, so a stored copy still names where its files come from.
                filesElement.SetAttribute("base", new Uri(location, ".").AbsoluteUri);
            }
            this.files.Base = filesElement.GetAttribute("base");
            foreach (XmlElement file in filesElement.GetElementsByTagName("file"))
            {
                this.files.Add(new FileManifest(file.GetAttribute("source")));
            }
            foreach (XmlElement processor in root.GetElementsByTagName("processor"))
            {
                this.activationProcessors.Add(new ActivationProcessorProviderData(processor.GetAttribute("name"), Type.GetType(processor.GetAttribute("type"), true)));
            }
        }

        public Guid ManifestId
        {
            get { return this.manifestId; }
        }

        public string Description
        {
            get { return this.description; }
        }

        /// <summary>
        /// Set by the caller for each manifest it wants activated; Activate leaves the others alone.
        /// </summary>
        public bool Apply { get; set; }

        public ApplicationManifest Application
        {
            get { return this.application; }
        }

        public FileManifestCollection Files
        {
            get { return this.files; }
        }

        internal List<ActivationProcessorProviderData> ActivationProcessors
        {
            get { return this.activationProcessors; }
        }

        internal void Save(string path)
        {
            this.document.Save(path);
        }
    }

    /// <summary>
    /// Where the update goes and what starts the application there; a relative location is taken
    /// from the current directory.
    /// </summary>
    public class ApplicationManifest
    {
        public string Location { get; set; }

        public string StartCommand { get; set; }

        public string StartParameters { get; set; }
    }

    public class FileManifestCollection : List<FileManifest>
    {
        /// <summary>
        /// Prefix of every file's URL; a file's source is appended to it.
        /// </summary>
        public string Base { get; set; }
    }

    public class FileManifest
    {
        private readonly string source;

        public FileManifest(string source)
        {
            this.source = source;
        }

        /// <summary>
        /// Path relative to the files' base, to the download folder and to the application folder.
        /// </summary>
        public string Source
        {
            get { return this.source; }
        }
    }
}
