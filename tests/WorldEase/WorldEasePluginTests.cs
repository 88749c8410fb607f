/*
 * Covers the plugin's Configure, two-file export, import and landing-confirmation commands, run
 * through the host harness on the sample data or an edited copy of it. Data parses the sample
 * JSON, lets a test change the orders under key "1" by position, and writes the result into the
 * test directory for Start to load. Fill takes alternating box names and values, so one handler
 * can fill several fields, such as the shipment and invoice file names, before clicking OK. The
 * export checks cover a failing path, equal file names, skipped incomplete orders and decimal
 * points under de-DE.
 */
namespace Com.CalvaZa.Tests.WorldEase
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.Tests.Support;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class WorldEasePluginTests : IDisposable
    {
        private const string Plugin = "WorldEase";
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "we-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        /// <summary>Puts the values into the dialog's boxes, named box, value, ..., and clicks OK.</summary>
        private static Action<Form> Fill(params string[] boxesAndValues)
        {
            return f =>
            {
                // Names and values are read in pairs; an odd count would index past the end and
                // throw.
                for (int i = 0; i < boxesAndValues.Length; i += 2)
                {
                    f.Controls[boxesAndValues[i]].Text = boxesAndValues[i + 1];
                }

                f.AcceptButton.PerformClick();
            };
        }

        private string Data(Action<JToken[]> edit)
        {
            JObject data = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            // The edit receives the orders as an array, so o[3] is the fourth order in file order,
            // not the order with id 3.
            edit(data["Orders"]["1"].ToArray());
            string file = Path.Combine(this.dir, "data.json");
            File.WriteAllText(file, data.ToString());
            return file;
        }

        [Fact]
        public void ExportWritesCompleteOrdersOnlyAndNeedsTwoFileNames()
        {
            // Order 1004 lacks an item's harmonization code; 1002's item that doesn't ship has none either.
            string dataFile = this.Data(o =>
            {
                o[3]["OrderItems"][1]["HarmonizationCode"] = null;
                o[1]["OrderItems"][1]["HarmonizationCode"] = null;
            });
            string ship = Path.Combine(this.dir, "ship.csv");
            string inv = Path.Combine(this.dir, "inv.csv");
            CultureInfo german = new CultureInfo("de-DE");
            using (HostHarness h = HostHarness.Start(dataFile))
            {
                h.Run(Plugin, "Configure", Fill("ShipperAcountNumber", "WE123", "PackageDescription", "Toys", "ImporterCompanyName", "Importer Co"));
                h.Select(1001, 1002, 1004);
                // A ship file in a directory that doesn't exist makes the export fail with a
                // message starting "The export failed: ".
                h.Run(Plugin, "WorldEase Export", Fill("shipFileNameTB", Path.Combine(this.dir, "no", "ship.csv"), "invFileNameTB", inv));
                Assert.Contains(h.Messages, m => m.StartsWith("The export failed: "));

                // Numbers keep their '.' on a machine whose culture writes a decimal comma.
                h.Run(Plugin, "WorldEase Export", Fill("shipFileNameTB", ship, "invFileNameTB", ship), HostHarness.InCulture("de-DE", Fill("invFileNameTB", inv)));

                Assert.Contains("File names should be different", h.Messages);
                // Three orders selected with one skipped for its missing code gives 2 exported.
                Assert.Contains("Exported only 2 orders. Please verify harmozition data.", h.Messages);
                string[] lines = File.ReadAllLines(ship);
                // Header plus the two exported orders.
                Assert.Equal(3, lines.Length);
                // The date uses the German "g" pattern because the export ran under de-DE, while
                // 2.65 and 110.11 keep their points.
                Assert.Equal("1001,\"" + string.Format(german, "{0:g}", new DateTime(2024, 5, 6, 9, 14, 0)) + "\",\"Margaret Okafor\",\"\",\"4127 Lakeshore Boulevard West, Suite 1205\",\"\",\"\",\"Toronto\",\"ON\",\"M8W 1A7\",\"CA\",\"416-555-0142\",\"m.okafor@example.com\",\"EXP\",\"Y\",2.65,\"EMAIL\",\"WE123\",\"Toys\",301,110.11", lines[1]);
                lines = File.ReadAllLines(inv);
                // Header plus five item lines from the two exported orders.
                Assert.Equal(6, lines.Length);
                Assert.DoesNotContain(lines, l => l.Contains(",90001,"));
                Assert.Equal("1001,\"Importer Co\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"N\",\"Wooden train set, 42 pieces\",CA,1,Each,64.99,10412,,950300,\"\",\"USD\"", lines[1]);
                Assert.StartsWith("1001,", lines[2]);
                // Read through the host's original rows via OnUi rather than from the service:
                // 1001 is Pending while the skipped 1004 stays Open.
                Assert.Equal(ShipStatus.Pending, h.OnUi(() => h.Host.GetOriginalRowById(1001).ShipStatusId));
                Assert.Equal(ShipStatus.Open, h.OnUi(() => h.Host.GetOriginalRowById(1004).ShipStatusId));
            }
        }

        [Fact]
        public void ImportMarksPendingOrdersShippedSkippingVoidedRows()
        {
            string import = Path.Combine(this.dir, "worldship.csv");
            File.WriteAllText(import, "PackageReference1,ShipmentInformationVoidIndicator,PackageTrackingNumber,ShipmentInformationBillableWeight,ShipmentInformationPickupDate,ShipmentInformationTotalShipmentCharge\r\n"
                + "1003,N,1Z999AA10000000003,4.5,2024-06-03,21.70\r\n1005,Y,1Z999AA10000000005,1,2024-06-03,9\r\n");
            using (HostHarness h = HostHarness.Start())
            {
                h.Run(Plugin, "WorldEase Import", Fill("fileNameTB", import));

                Order order = h.ReadFromService(1003)[0];
                Assert.Equal(ShipStatus.Shipped, order.ShipStatusId);
                Assert.Equal("1Z999AA10000000003", order.TrackingNumber);
                Assert.Equal(4.5m, order.ShippingWeightTotal);
                Assert.Equal(new DateTime(2024, 6, 3), order.ShippingDate);
                Assert.Equal(21.70m, order.ShippingPriceTotal);
                Assert.Equal(ShipStatus.PendingShip, h.ReadFromService(1005)[0].ShipStatusId);
            }
        }

        [Fact]
        public void LandingConfirmationShipsOrdersWhoseTrackingNumberMatches()
        {
            string dataFile = this.Data(o =>
            {
                // Tracking numbers are set on the third and fifth orders in the sample; the
                // landing rows below refer to 1003 and 1005.
                o[2]["TrackingNumber"] = "1ZLAND1003";
                o[4]["TrackingNumber"] = "1ZLAND1005";
            });
            string landing = Path.Combine(this.dir, "landing.csv");
            // The 1003 row matches its tracking number and has a date; of the 1005 rows one has
            // another tracking number and the other no date, so 1005 stays pending.
            File.WriteAllText(landing, "RecordType,PackageReferenceNumberValue1,TrackingNumber,PackageActivityDate,PackageActivityTime\r\n"
                + "D2,1003,1ZLAND1003,20240105,143007\r\nD2,1005,1ZOTHER,20240105,143007\r\nD2,1005,1ZLAND1005,,143007\r\n");
            using (HostHarness h = HostHarness.Start(dataFile))
            {
                h.Run(Plugin, "Landing Confirmation", Fill("fileNameTB", landing));

                Order order = h.ReadFromService(1003)[0];
                Assert.Equal(ShipStatus.Shipped, order.ShipStatusId);
                // The yyyyMMdd date and HHmmss time columns combine into one timestamp, so 143007
                // becomes 14:30:07.
                Assert.Equal(new DateTime(2024, 1, 5, 14, 30, 7), order.ShippingDate);
                order = h.ReadFromService(1005)[0];
                Assert.Equal(ShipStatus.PendingShip, order.ShipStatusId);
                Assert.Null(order.ShippingDate);
            }
        }
    }
}
