// Stand-in for ServiceStack.DataAnnotations: the request DTOs import the namespace; a member
// marked [Ignore] is left out of what the client sends.
namespace ServiceStack.DataAnnotations
{
    using System;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoreAttribute : Attribute
    {
    }
}
