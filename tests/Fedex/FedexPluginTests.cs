/*
 * Drives the shipping plug-in's Configure, Export and Import commands through the host harness,
 * then checks the files and service orders they leave behind. Each test gets its own temp folder
 * from the field initializer, and Dispose removes it with its contents. Both tests first set the
 * export and import paths under that folder through Configure, because Export opens the
 * configuration dialog instead when the paths are empty. Both tests also run one step under a
 * comma-decimal culture to check that numbers in the files keep '.' on the way out and on the way
 * in.
 */
namespace Com.CalvaZa.Tests.Fedex
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.Tests.Support;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class FedexPluginTests : IDisposable
    {
        private const string Plugin = "Fedex Ship Manager";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh, uniquely named
        /// folder; the returned FullName is what Dispose deletes.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fedex-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        /// <summary>Sets both paths in the plug-in's Configure dialog and clicks OK.</summary>
        private static void Configure(HostHarness h, string export, string import)
        {
            // The callback gets the Configure form and fills it by control name, so renaming those
            // controls breaks every test here.
            h.Run(Plugin, "Configure", f =>
            {
                f.Controls["exportFileTB"].Text = export;
                f.Controls["importFileTB"].Text = import;
                ((Button)f.Controls["buttonOK"]).PerformClick();
            });
        }

        [Fact]
        public void ExportWritesSelectedOrdersAndWithoutFilesOpensConfigure()
        {
            string export = Path.Combine(this.dir, "export.csv");
            using (HostHarness h = HostHarness.Start())
            {
                Configure(h, export, Path.Combine(this.dir, "import.csv"));
                h.Select(1001, 1002);
                h.Run(Plugin, "Export", f => f.AcceptButton.PerformClick());

                string[] lines = File.ReadAllLines(export);
                // One header line plus one line per selected order: selecting 1001 and 1002 gives
                // 3 lines.
                Assert.Equal(3, lines.Length);
                Assert.Equal("Invoice Number,Address 1,Address 2,City,Company,Contact Name,Country,Phone,Postal Code,State/Province,Weight,Service Type", lines[0]);
                // Text fields are quoted, empty ones as "", while the order number, the weight and
                // the service code are written bare.
                Assert.Equal("1001,\"4127 Lakeshore Boulevard West, Suite 1205\",\"\",\"Toronto\",\"\",\"Margaret Okafor\",\"CA\",\"416-555-0142\",\"M8W 1A7\",\"ON\",2.65,EXP", lines[1]);
                Assert.StartsWith("1002,", lines[2]);
                Assert.Contains("Successfully exported 2 orders.", h.Messages);
                // Exporting also moves both orders to Pending on the service, not only in the
                // window.
                Assert.All(h.ReadFromService(1001, 1002), o => Assert.Equal(ShipStatus.Pending, o.ShipStatusId));

                // Under a comma culture the weight keeps its '.'.
                h.Select(1004);
                h.Run(Plugin, "Export", HostHarness.InCulture("de-DE", f => f.AcceptButton.PerformClick()));
                // A written 2,9 would add a field, since ',' separates the columns; the row must
                // end with the weight 2.9 and then the service code.
                Assert.EndsWith(",2.9,INTL", File.ReadAllLines(export)[1]);

                // With empty paths, Export shows the configuration dialog rather than writing;
                // cancelling it leaves the message checked below.
                Configure(h, string.Empty, string.Empty);
                h.Run(Plugin, "Export", f =>
                {
                    Assert.Equal("ConfigureForm", f.GetType().Name);
                    f.CancelButton.PerformClick();
                });
                Assert.Contains("Please configure export and import files.", h.Messages);
            }
        }

        [Fact]
        public void ImportMarksOrdersShippedSkipsShippedAndDeletesFile()
        {
            JObject data = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            // Orders sit in an array under the "1" key of "Orders"; order 1005 is made already
            // shipped, with a tracking number the import must not overwrite.
            JToken shipped = data["Orders"]["1"].First(o => (int)o["Id"] == 1005);
            shipped["ShipStatusId"] = 10;
            shipped["TrackingNumber"] = "OLD";
            string dataFile = Path.Combine(this.dir, "data.json");
            File.WriteAllText(dataFile, data.ToString());
            string import = Path.Combine(this.dir, "import.csv");
            // The columns are order, tracking, date, weight and price; 1005's row has to be
            // skipped because that order is already shipped.
            File.WriteAllText(import, "Order,Tracking,Date,Weight,Price\r\n1001,794600000001,2024-06-03,3.1,18.45\r\n1005,794600000005,2024-06-03,1,5\r\n");

            using (HostHarness h = HostHarness.Start(dataFile))
            {
                Configure(h, Path.Combine(this.dir, "export.csv"), import);
                // Under a comma culture the file's '.' decimals still read as such.
                h.Run(Plugin, "Import", HostHarness.InCulture("de-DE", f => ((Button)f.Controls["buttonOK"]).PerformClick()));

                Order order = h.ReadFromService(1001)[0];
                Assert.Equal(ShipStatus.Shipped, order.ShipStatusId);
                Assert.Equal("794600000001", order.TrackingNumber);
                Assert.Equal(3.1m, order.ShippingWeightTotal);
                Assert.Equal(18.45m, order.ShippingPriceTotal);
                // The shipping date is checked within a minute either side of midnight of the
                // row's date, rather than for an exact value.
                Assert.InRange(order.ShippingDate.Value, new DateTime(2024, 6, 2, 23, 59, 0), new DateTime(2024, 6, 3, 0, 1, 0));
                Assert.Equal("OLD", h.ReadFromService(1005)[0].TrackingNumber);
                // A successful import deletes its file; the failing case below expects the file to
                // be kept.
                Assert.False(File.Exists(import));

                // A row whose weight does not parse stops the import with a message; nothing is sent, the file stays.
                File.WriteAllText(import, "Order,Tracking,Date,Weight,Price\r\n1002,794600000002,2024-06-03,heavy,5\r\n");
                // This run is in the current culture, so the failure comes from the non-numeric
                // weight and not from the decimal separator.
                h.Run(Plugin, "Import", f => ((Button)f.Controls["buttonOK"]).PerformClick());
                Assert.Contains(h.Messages, m => m.StartsWith("Error reading import file: "));
                Assert.Null(h.ReadFromService(1002)[0].TrackingNumber);
                Assert.True(File.Exists(import));
            }
        }
    }
}
