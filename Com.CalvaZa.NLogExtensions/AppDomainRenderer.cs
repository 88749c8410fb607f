/*
 * Supplies NLog's ${appdomain} layout value: the friendly name of the application domain in which
 * the log event is rendered.
 */
using System;
using System.Net.Sockets;
using System.Text;
using NLog;
using NLog.LayoutRenderers;

namespace Com.CalvaZa.NLogExtensions
{
    [LayoutRenderer("appdomain")]
    public class AppDomainRenderer : LayoutRenderer
    {
        protected override void Append(StringBuilder builder, LogEventInfo logEvent)
        {
            builder.Append(AppDomain.CurrentDomain.FriendlyName);
        }
    }
}
