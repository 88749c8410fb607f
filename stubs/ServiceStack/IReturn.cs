// Stand-in for ServiceStack's request marker (ServiceStack.ServiceHost.IReturn<T>), which the
// order service's request DTOs implement to name their response type.
namespace ServiceStack.ServiceHost
{
    public interface IReturn
    {
    }

    public interface IReturn<T> : IReturn
    {
    }
}
