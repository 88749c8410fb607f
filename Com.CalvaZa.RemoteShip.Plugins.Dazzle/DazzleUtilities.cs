/*
 * Maps a shipping batch document to and from XML: DazzleLayout holds the root attributes and a
 * list of packages, and DazzleCustoms describes one customs line. ToXml writes an instance through
 * XmlSerializer as indented text with no XML declaration and no namespace attributes. FromXml
 * parses such text back into a new instance. Most optional YES/NO attributes sit in nullable
 * fields, each paired with a read-only *Specified property, so the serializer writes an attribute
 * only when a value was set, while the getter reports YES when it was not.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    /// <summary>
    /// Every member is nullable or a reference, so a customs line can leave any value unset.
    /// </summary>
    [XmlRoot("Customs")]
    public class DazzleCustoms
    {
        public int? Quantity { get; set; }
        public string Description { get; set; }
        public int? Weight { get; set; }
        public decimal? Value { get; set; }
        public string Country { get; set; }
        public string HarmonizationCode { get; set; }
    }

    [Serializable]
    [XmlRoot("DAZzle")]
    public class DazzleLayout
    {
        #region Local fields...
        /// <summary>
        /// Null in these fields means "never set", which the property getters turn into their
        /// defaults.
        /// </summary>
        YesNo? _prompt;
        YesNo? _abortOnError;
        YesNo? _test;
        StartValue? _startValue;
        YesNo? _skipUnverified;
        YesNo? _autoClose;
        YesNo? _autoPrintCustomsForms;
        #endregion

        #region Attribute Propertyies...
        [XmlAttribute]
        public string Layout { get; set; }
        [XmlAttribute]
        public YesNo Prompt { get { return _prompt == null ? YesNo.YES : (YesNo)_prompt; } set { _prompt = value; } }
        [XmlIgnore]
        public bool PromptSpecified { get { return _prompt != null; } }
        [XmlAttribute]
        public YesNo AbortOnError { get { return _abortOnError == null ? YesNo.YES : (YesNo)_abortOnError; } set { _abortOnError = value; } }
        [XmlIgnore]
        public bool AbortOnErrorSpecified { get { return _abortOnError != null; } }
        [XmlAttribute]
        public YesNo Test { get { return _test == null ? YesNo.YES : (YesNo)_test; } set { _test = value; } }
        [XmlIgnore]
        public bool TestSpecified { get { return _test != null; } }
        /// <summary>
        /// Start has no StartSpecified partner, so the serializer always writes this attribute, as
        /// PRINTING when nothing was assigned.
        /// </summary>
        [XmlAttribute]
        public StartValue Start { get { return _startValue == null ? StartValue.PRINTING : (StartValue)_startValue; } set { _startValue = value; } }
        [XmlAttribute]
        public string OutputFile { get; set; }
        [XmlAttribute]
        public YesNo SkipUnverified { get { return _skipUnverified == null ? YesNo.YES : (YesNo)_skipUnverified; } set { _skipUnverified = value; } }
        [XmlIgnore]
        public bool SkipUnverifiedSpecified { get { return _skipUnverified != null; } }
        [XmlAttribute]
        public YesNo AutoClose { get { return _autoClose == null ? YesNo.YES : (YesNo)_autoClose; } set { _autoClose = value; } }
        [XmlIgnore]
        public bool AutoCloseSpecified { get { return _autoClose != null; } }
        [XmlAttribute]
        public YesNo AutoPrintCustomsForms { get { return _autoPrintCustomsForms == null ? YesNo.YES : (YesNo)_autoPrintCustomsForms; } set { _autoPrintCustomsForms = value; } }
        [XmlIgnore]
        public bool AutoPrintCustomsFormsSpecified { get { return _autoPrintCustomsForms != null; } }
        [XmlAttribute("PartnerID")]
        public string PartnerId { get; set; }
        #endregion

        #region Element Propertyies...
        /// <summary>
        /// Each list entry becomes a repeated &lt;Package&gt; element directly under the root, with
        /// no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "Package", Type = typeof(DazzlePackage))]
        public List<DazzlePackage> Package { get; set; }
        #endregion

        #region Constructor...
        public DazzleLayout()
        {
            // The list exists from construction so AddPackage can count and append at once, and
            // deserialization adds parsed packages to it.
            Package = new List<DazzlePackage>();
        }
        #endregion

        #region Helper Methods...
        /// <summary>
        /// Adds a Package to the xml configuration and returns the newly created Package.
        /// </summary>
        /// <returns>The newly created Package</returns>
        public DazzlePackage AddPackage()
        {
            // The Id is the package's one-based position at creation time, for example a third
            // package added after two gets Id 3.
            DazzlePackage package = new DazzlePackage() { Id = Package.Count + 1 };
            Package.Add(package);
            return package;
        }

        public string ToXml()
        {
            StringBuilder builder = new StringBuilder();

            XmlSerializer serializer = new XmlSerializer(typeof(DazzleLayout));

            // Remove any namespaces
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from adding its
            // default xsi and xsd declarations to the root.
            namespaces.Add("", "");

            XmlWriterSettings settings = new XmlWriterSettings()
            {
                OmitXmlDeclaration = true,
                Encoding = Encoding.UTF8,
                Indent = true
            };

            XmlWriter writer = XmlWriter.Create(builder, settings);
            serializer.Serialize(writer, this, namespaces);
            // Flush pushes the writer's buffered output into the builder, without which the text
            // read next could be incomplete.
            writer.Flush();

            // Encoding to UTF-8 and decoding again gives back the builder's text, except that lone
            // surrogate characters come back as replacement characters.
            return Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(builder.ToString()));
        }

        /// <summary>
        /// Strips the platform newline sequence and then deserializes; malformed XML makes
        /// Deserialize throw, and the as cast yields null for any other result type.
        /// </summary>
        public static DazzleLayout FromXml(string xml)
        {
            // Remove newlines
            xml = xml.Replace(Environment.NewLine, string.Empty);
            XmlSerializer serializer = new XmlSerializer(typeof(DazzleLayout));
            // With DTDs prohibited and no resolver, input containing a DOCTYPE is rejected instead
            // of having entities expanded.
            var readerSettings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            var reader = XmlReader.Create(new StringReader(xml), readerSettings);
            object xmlData = serializer.Deserialize(reader);

            return xmlData as DazzleLayout;
        }
        #endregion
    }


}
