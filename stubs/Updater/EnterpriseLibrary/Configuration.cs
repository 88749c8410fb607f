// Stand-in for the Enterprise Library configuration types that a provider names: the attribute
// that ties a provider type to its configuration element type, and the configuration source.
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Put on a provider type: names the configuration element type that holds its settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        private readonly Type configurationType;

        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            this.configurationType = configurationType;
        }

        public Type ConfigurationType
        {
            get { return this.configurationType; }
        }
    }

    public interface IConfigurationSource
    {
        object GetSection(string sectionName);
    }

    /// <summary>
    /// The application's own configuration file.
    /// </summary>
    public class SystemConfigurationSource : IConfigurationSource
    {
        public object GetSection(string sectionName)
        {
            return ConfigurationManager.GetSection(sectionName);
        }
    }
}
