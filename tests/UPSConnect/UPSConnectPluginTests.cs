/*
 * Runs the plugin's export and import commands through the host harness and checks the text file
 * written, the renamed import file and the order statuses. The export test loads the harness's
 * sample data as JSON, edits one order's package items and starts the host on that copy, so the
 * expected records follow from those edits. Each test instance works in its own temporary
 * directory, deleted in Dispose after the test.
 */
namespace Com.CalvaZa.Tests.UPSConnect
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.Tests.Support;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class UPSConnectPluginTests : IDisposable
    {
        private const string Plugin = "UPS Connect";
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "upsc-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        private static Action<Form> Fill(string fileName)
        {
            return f =>
            {
                // The box name is fixed to fileNameTB, and the indexer finds it only among the
                // form's direct children.
                f.Controls["fileNameTB"].Text = fileName;
                f.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void ExportWritesHeaderAndLocalPackageItemRecords()
        {
            // Order 1002's package holds two local items from the SKU table and one non-local item.
            JObject data = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            // Orders sit under the "1" key; this picks the package items of order 1002's first
            // order item, then edits the SKUs, one quantity and one ship type.
            JToken package = data["Orders"]["1"].First(o => (int)o["Id"] == 1002)["OrderItems"][0]["PackageItems"];
            package[0]["SKU"] = "4009";
            package[0]["Quantity"] = 3;
            package[1]["SKU"] = "7001";
            package[2]["ShipType"] = 1;
            // The edited data goes into the test directory and is passed to Start, leaving the
            // shared sample file unchanged.
            string dataFile = Path.Combine(this.dir, "data.json");
            File.WriteAllText(dataFile, data.ToString());
            string export = Path.Combine(this.dir, "Order.txt");

            using (HostHarness h = HostHarness.Start(dataFile))
            {
                h.Select(1002);
                h.Run(Plugin, "UPS Connect Export", Fill(export));

                string[] lines = File.ReadAllLines(export);
                Assert.Equal(2, lines.Length);
                // Counts quoted fields: the header record has exactly 100.
                Assert.Equal(100, Regex.Matches(lines[0], "\"[^\"]*\"").Count);
                Assert.StartsWith("\"H\",\"5\",\"1002\",\"\",\"Boutique Tremblay Inc.\",\"Luc Tremblay\",\"514-555-0199\",\"88 rue Saint-Paul Est\",\"Bureau 300\",\"\",\"CA\",\"Montr?al\",\"H2Y 1G6\",\"QC\",", lines[0]);
                // 2.64 is the edited quantity 3 times the unit value 0.88.
                Assert.Contains(",\"2\",\"4009\",\"3\",\"EA\",\"Watercolour set, 24 colours\",\"\",\"\",\"3304.99\",\"CA\",\"0.88\",\"2.64\",\"MKT1002\",", lines[0]);
                // Quantity 1 at 7.32 gives a line value of 7.32.
                Assert.Equal("\"I\",\"5\",\"7001\",\"1\",\"EA\",\"Brush set, 6 pieces\",\"\",\"\",\"2106.90\",\"CA\",\"7.32\",\"7.32\",\"\",\"\",\"\"", lines[1]);
                Assert.Equal(ShipStatus.PendingShip, h.ReadFromService(1002)[0].ShipStatusId);
            }
        }

        [Fact]
        public void ImportMarksPendingOrdersShippedAndRenamesFile()
        {
            string import = Path.Combine(this.dir, "track.csv");
            // Header F1,F2, then order id and tracking number per row; order 1001 is not pending
            // ship, so its row leaves it unchanged.
            File.WriteAllText(import, "F1,F2\r\n1003,1ZTRACK1003\r\n1005,1ZTRACK1005\r\n1001,1ZTRACK1001\r\n");
            using (HostHarness h = HostHarness.Start())
            {
                h.Run(Plugin, "UPS Connect Import", Fill(import));

                foreach (Order order in h.ReadFromService(1003, 1005))
                {
                    Assert.Equal(ShipStatus.Shipped, order.ShipStatusId);
                    Assert.Equal("1ZTRACK" + order.Id, order.TrackingNumber);
                    // The file has no date, so the shipping date is the day of import.
                    Assert.Equal(DateTime.Today, order.ShippingDate.Value.Date);
                }

                Order other = h.ReadFromService(1001)[0];
                Assert.Equal(ShipStatus.FulFill, other.ShipStatusId);
                Assert.Null(other.TrackingNumber);
                // After import the file is gone and exactly one file ending in _track.csv exists,
                // so it was renamed rather than copied.
                Assert.False(File.Exists(import));
                Assert.Single(Directory.GetFiles(this.dir, "*_track.csv"));
            }
        }
    }
}
