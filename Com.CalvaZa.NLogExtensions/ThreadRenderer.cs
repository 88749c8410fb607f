/*
 * Supplies NLog's ${thread} layout value: the name of the thread rendering the log event.
 */
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NLog;
using NLog.LayoutRenderers;

namespace Com.CalvaZa.NLogExtensions
{
    [LayoutRenderer("thread")]
    public class ThreadRenderer : LayoutRenderer
    {
        protected override void Append(StringBuilder builder, LogEventInfo logEvent)
        {
            // An unnamed thread has a null Name, so nothing is appended.
            builder.Append(Thread.CurrentThread.Name);
        }
    }
}
