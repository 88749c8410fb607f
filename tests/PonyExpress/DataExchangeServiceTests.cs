/*
 * Runs the PonyExpressService executable under mono on a free loopback port and sends one delivery
 * to it through the DataExchangeService client. The PonyExpressStandIn fixture starts the process,
 * takes the service URL from the first line the process prints, and kills the process when
 * disposed. Xunit creates this fixture once for the test class and passes it to each test's
 * constructor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Com.CalvaZa.RemoteShip.Plugins.PonyExpress.PonyExpress;
using Xunit;

namespace Com.CalvaZa.Tests.PonyExpress
{
    // Starts the PonyExpress stand-in (out/stubs/PonyExpressService, under mono) on a free port.
    public sealed class PonyExpressStandIn : IDisposable
    {
        private readonly Process process;

        public PonyExpressStandIn()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped again so the process
            // can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../out/stubs/PonyExpressService/PonyExpressService.exe"));
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the process prints its first line; Url is whatever follows the
            // "Listening on " prefix.
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("Listening on "))
                throw new InvalidOperationException("The PonyExpress stand-in did not start: " + line);
            Url = line.Substring("Listening on ".Length);
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            // Kills the process only if it is still running; Dispose then releases the Process
            // handle in either case.
            if (!process.HasExited)
                process.Kill();
            process.Dispose();
        }
    }

    public class DataExchangeServiceTests : IClassFixture<PonyExpressStandIn>
    {
        private readonly DataExchangeService service;

        public DataExchangeServiceTests(PonyExpressStandIn standIn)
        {
            service = new DataExchangeService { Url = standIn.Url };
        }

        [Fact]
        public void SendDataToPonyAnswersTheWaybillNumberAndAccepted()
        {
            sendDataResponse response = service.sendDataToPony(new sendDataRequest
            {
                delivery_number = "100234",
                delivery_date = new DateTime(2026, 1, 2),
                delivery_dateSpecified = true,
                org_city = "Moscow",
                dest_city = "Omsk",
                weight = 1.5f,
                weightSpecified = true
            });

            // The expected waybill is the delivery number with PX in front, so 100234 gives
            // PX100234.
            Assert.Equal("PX100234", response.pony_number);
            Assert.Equal("accepted", response.status);
        }
    }
}
