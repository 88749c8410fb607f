/*
 * Tests the EST Desktop plug-in. Export writes one delivery-request element per selected order to
 * an XML file and adds a customs summary for the order outside Canada. Import reads a reconciled
 * file back and completes the exported orders in it. Configure's rate buttons fill in the exchange
 * rates. The sample data is edited as JSON with Newtonsoft.Json, written into the per-test temp
 * folder and handed to the host. The rates come from CurrencyConverter, which reads
 * currency-rates.txt and returns the cross rate, in units of the target currency per unit of the
 * source.
 */
namespace Com.CalvaZa.Tests.ESTDesktop
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.Tests.Support;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class ESTDesktopPluginTests : IDisposable
    {
        private const string Plugin = "EST Desktop";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, which
        /// Dispose removes.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "est-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        private static Action<Form> FileDialog(string file)
        {
            return f =>
            {
                f.Controls.Find("fileNameTextBox", true)[0].Text = file;
                f.AcceptButton.PerformClick();
            };
        }

        /// <summary>
        /// Builds a minimal reconciled request with weight 1500, an item id that becomes the
        /// tracking number, the order id in customer-ref1, a reconcile date and a due amount of
        /// 12.50.
        /// </summary>
        private static string Request(int orderId, string itemId, string reconcileDate)
        {
            return "<delivery-request><delivery-specification><item-specification><physical-characteristics><weight>1500</weight>"
                + "</physical-characteristics></item-specification><reference><item-id>" + itemId + "</item-id><customer-ref1>" + orderId
                + "</customer-ref1></reference></delivery-specification><reconcile-details><reconcile-date>" + reconcileDate
                + "</reconcile-date></reconcile-details><pricing-result><due-amount>12.50</due-amount></pricing-result></delivery-request>";
        }

        [Fact]
        public void ExportWritesOneRequestPerOrderWithCustomsLinesForTheUsOrder()
        {
            JObject data = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            // 1006 is moved to Canada, so its request must have no customs summary.
            data["Orders"]["2"].First(o => (int)o["Id"] == 1006)["ShippingCountry"] = JObject.FromObject(new Country { Code = "CA", Name = "Canada" });
            string dataFile = Path.Combine(this.dir, "data.json");
            File.WriteAllText(dataFile, data.ToString());
            string export = Path.Combine(this.dir, "requests.xml");

            using (HostHarness h = HostHarness.Start(dataFile))
            {
                h.ShowOrders(2, ShipStatus.Open);
                h.Select(1006, 1007);
                h.Run(Plugin, "Export", FileDialog(export));

                var requests = XElement.Load(export).Elements("delivery-request").ToDictionary(r => (int)r.Descendants("customer-ref1").Single());
                Assert.Equal(2, requests.Count);
                Assert.Empty(requests[1006].Descendants("customs-summary"));
                // The weight is written in grams. 2910 matches 6.40 lb at 2.2 lb per kg (6.40 /
                // 2.2 ≈ 2.909 kg).
                Assert.Equal(2910, (int)requests[1007].Descendants("weight").Single());
                XElement customs = requests[1007].Descendants("customs-summary").Single();
                // 1.365 is the export rate that the converter also gives Configure's rate button.
                Assert.Equal(1.365m, (decimal)customs.Element("cad-conversion-rate"));

                // The kit's shippable contents replace it; the non-shippable item has no line.
                Assert.Equal(new[] { "70101", "70102", "70103" }, customs.Descendants("sku").Select(e => e.Value));
                // One customs line per shippable SKU, each with its own quantity.
                Assert.Equal(new[] { 4, 1, 4 }, customs.Elements("customs-details").Elements().Select(e => (int)e.Element("quantity")));
                Assert.Contains("Successfully exported 2 orders.", h.Messages);
                // Exported orders move to Pending.
                Assert.All(h.ReadFromService(1006, 1007), o => Assert.Equal(ShipStatus.Pending, o.ShipStatusId));
            }
        }

        [Fact]
        public void ImportCompletesExportedOrdersAndReportsAFileThatIsNotEstXml()
        {
            // Order 1004 is given status 10 and its own tracking number. The import must skip it
            // and keep that number.
            JObject data = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            ((JObject)data["Orders"]["1"].First(o => (int)o["Id"] == 1004)).Merge(JObject.FromObject(new { ShipStatusId = 10, TrackingNumber = "7023210039414000" }));
            string dataFile = Path.Combine(this.dir, "data.json");
            File.WriteAllText(dataFile, data.ToString());
            string import = Path.Combine(this.dir, "reconciled.xml");
            // The four requests cover an exported order, a date in day/month/year form, an order
            // not yet exported, and an order already shipped.
            File.WriteAllText(import, "<delivery-requests>" + Request(1003, "7023210039414604", "Tue, 14 May 2024 16:05:00 -0400")
                + Request(1005, "7023210039414605", "14/05/2024") + Request(1001, "7023210039414601", "Tue, 14 May 2024 16:05:00 -0400")
                + Request(1004, "7023210039414606", "Tue, 14 May 2024 16:05:00 -0400") + "</delivery-requests>");
            string other = Path.Combine(this.dir, "other.xml");
            File.WriteAllText(other, "<orders><order id=\"1003\" /></orders>");

            using (HostHarness h = HostHarness.Start(dataFile))
            {
                DateTime start = DateTime.Now;
                h.Run(Plugin, "Import", FileDialog(import));

                Order order = h.ReadFromService(1003)[0];
                // CompletedExternally is cast to byte so it compares with ShipStatusId.
                Assert.Equal((byte)EShipStatus.CompletedExternally, order.ShipStatusId);
                Assert.Equal("7023210039414604", order.TrackingNumber);
                // 1500 g at 2.2 lb per kg gives 3.30 lb.
                Assert.Equal(3.30m, order.ShippingWeightTotal);
                // 12.50 times the reconcile rate 0.7326 gives 9.1575.
                Assert.Equal(9.1575m, order.ShippingPriceTotal);
                // The expected date is the file's time in local time plus the host's TimeOffset,
                // with five seconds of slack either way.
                DateTime shipped = new DateTimeOffset(2024, 5, 14, 16, 5, 0, TimeSpan.FromHours(-4)).LocalDateTime + h.Host.TimeOffset;
                Assert.InRange(order.ShippingDate.Value, shipped.AddSeconds(-5), shipped.AddSeconds(5));

                // A reconcile date that doesn't parse leaves today's; an order not yet exported or already shipped is skipped.
                order = h.ReadFromService(1005)[0];
                Assert.Equal("7023210039414605", order.TrackingNumber);
                // Once TimeOffset is removed, 1005's date must fall within the time the import
                // ran.
                Assert.InRange(order.ShippingDate.Value - h.Host.TimeOffset, start.AddSeconds(-5), DateTime.Now.AddSeconds(5));
                Assert.Null(h.ReadFromService(1001)[0].TrackingNumber);
                Assert.Equal("7023210039414000", h.ReadFromService(1004)[0].TrackingNumber);

                h.Run(Plugin, "Import", FileDialog(other));
                // A well-formed XML file of a different shape produces a parse error message
                // instead of updates.
                Assert.Contains(h.Messages, m => m.StartsWith("Error Parsing Est file: "));
            }
        }

        [Fact]
        public void ConfigureGetRateFillsRatesFromTheConverter()
        {
            using (HostHarness h = HostHarness.Start())
            {
                h.Run(Plugin, "Configure", f =>
                {
                    ((Button)f.Controls.Find("expExchangeRateBtn", true)[0]).PerformClick();
                    ((Button)f.Controls.Find("reconcileShipPriceBtn", true)[0]).PerformClick();
                    // The export rate is 1.365.
                    Assert.Equal(1.365m, ((NumericUpDown)f.Controls.Find("expExchangeRateUD", true)[0]).Value);
                    // The reconcile rate is the inverse, 1 / 1.365 ≈ 0.73260, and is compared
                    // after rounding to four places.
                    Assert.Equal(0.7326m, Math.Round(((NumericUpDown)f.Controls.Find("reconcileExchangeRateUD", true)[0]).Value, 4));
                    ((Button)f.Controls.Find("buttonOK", true)[0]).PerformClick();
                });
            }
        }
    }
}
