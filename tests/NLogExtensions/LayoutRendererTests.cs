/*
 * Checks the NLog layout renderers from the Com.CalvaZa.NLogExtensions assembly. It loads that
 * assembly through an in-memory XML configuration, logs one Info message, and compares the
 * rendered line with a value the test works out itself.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace Com.CalvaZa.Tests.NLogExtensions
{
    public class LayoutRendererTests
    {
        /// <summary>
        /// Returns the only line that the Memory target holds after one Info message; Assert.Single
        /// fails unless there is exactly one.
        /// </summary>
        private static string RenderThroughConfiguration(string layout)
        {
            // The layout goes inside a single-quoted attribute, so it must not contain a single
            // quote.
            string xml = "<nlog><extensions><add assembly='Com.CalvaZa.NLogExtensions'/></extensions>"
                + "<targets><target name='memory' type='Memory' layout='" + layout + "'/></targets>"
                + "<rules><logger name='*' minlevel='Info' writeTo='memory'/></rules></nlog>";
            var factory = new LogFactory(new XmlLoggingConfiguration(XmlReader.Create(new StringReader(xml)), null));
            factory.GetLogger("test").Info("message");
            var target = (MemoryTarget)factory.Configuration.FindTargetByName("memory");
            return Assert.Single(target.Logs);
        }

        [Fact]
        public void AppDomainRendersTheDomainName()
        {
            Assert.Equal(System.AppDomain.CurrentDomain.FriendlyName + "|message", RenderThroughConfiguration("${appdomain}|${message}"));
        }

        [Fact]
        public void ThreadRendersTheThreadName()
        {
            string line = null;
            // The rendering runs on a thread named worker-7, and the Join makes sure line is set
            // before the assert reads it.
            var thread = new Thread(() => line = RenderThroughConfiguration("${thread}|${message}")) { Name = "worker-7" };
            thread.Start();
            thread.Join();
            Assert.Equal("worker-7|message", line);
        }

        [Fact]
        public void IpAddressRendersTheFirstIPv4AddressOfTheHost()
        {
            // Stays empty if the host has no IPv4 address, so the expected line is then just
            // |message.
            string expected = string.Empty;
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    expected = ip.ToString();
                    break;
                }
            }
            Assert.Equal(expected + "|message", RenderThroughConfiguration("${ipaddress}|${message}"));
        }
    }
}
