/*
 * Supplies NLog's ${ipaddress} layout value by resolving the local host name through DNS and
 * writing one IPv4 address.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using NLog;
using NLog.LayoutRenderers;

namespace Com.CalvaZa.NLogExtensions
{
    [LayoutRenderer("ipaddress")]
    public class IpRenderer : LayoutRenderer
    {
        protected override void Append(StringBuilder builder, LogEventInfo logEvent)
        {
            IPHostEntry host;
            // The lookup runs again for every rendered log event, because nothing is cached.
            host = Dns.GetHostEntry(Dns.GetHostName());
            // Only the first IPv4 entry is written. If the host has none, nothing is appended.
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    builder.Append(ip.ToString());
                    return;
                }
            }
        }
    }
}
