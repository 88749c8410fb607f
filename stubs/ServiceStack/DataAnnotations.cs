// Stand-in for the ServiceStack.DataAnnotations namespace, which the request DTOs import; it
// holds the one attribute type that the namespace needs to exist.
namespace ServiceStack.DataAnnotations
{
    using System;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoreAttribute : Attribute
    {
    }
}
