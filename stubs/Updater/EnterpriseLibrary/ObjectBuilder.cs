// Stand-in for the Enterprise Library / ObjectBuilder types that build a provider from its
// configuration element: the Assembler attribute, IAssembler<,>, the attribute cache and the
// builder context (which carries nothing here: providers are built without a strategy chain).
namespace Microsoft.Practices.ObjectBuilder
{
    public interface IBuilderContext
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.ObjectBuilder;

    /// <summary>
    /// Put on a configuration element type: names the assembler that builds the provider from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class AssemblerAttribute : Attribute
    {
        private readonly Type assemblerType;

        public AssemblerAttribute(Type assemblerType)
        {
            this.assemblerType = assemblerType;
        }

        public Type AssemblerType
        {
            get { return this.assemblerType; }
        }
    }

    public interface IAssembler<TObject, TConfiguration>
    {
        TObject Assemble(IBuilderContext context, TConfiguration objectConfiguration, IConfigurationSource configurationSource, ConfigurationReflectionCache reflectionCache);
    }

    /// <summary>
    /// Remembers the attributes looked up on configuration types.
    /// </summary>
    public class ConfigurationReflectionCache
    {
        private readonly Dictionary<KeyValuePair<Type, Type>, Attribute> attributes = new Dictionary<KeyValuePair<Type, Type>, Attribute>();

        public TAttribute GetCustomAttribute<TAttribute>(Type type) where TAttribute : Attribute
        {
            KeyValuePair<Type, Type> key = new KeyValuePair<Type, Type>(type, typeof(TAttribute));
            lock (this.attributes)
            {
                Attribute attribute;
                if (!this.attributes.TryGetValue(key, out attribute))
                {
                    attribute = Attribute.GetCustomAttribute(type, typeof(TAttribute));
                    this.attributes[key] = attribute;
                }
                return (TAttribute)attribute;
            }
        }
    }
}
