/*
 * Exercises the plugin's Configure, export and import commands through the host harness, checking
 * the CSV it writes, the log it appends, the orders' ship statuses and the messages it shows. Each
 * test instance gets its own temporary directory, created in the field initializer and removed in
 * Dispose, which xUnit calls after each test. Fill answers a dialog by setting one named text box
 * and clicking OK. The shipper code saved through Configure appears as the export's last column,
 * and clearing it makes the export open Configure instead. Number handling that depends on culture
 * is checked by running dialogs under de-DE.
 */
namespace Com.CalvaZa.Tests.UPS
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.Tests.Support;
    using Xunit;

    public class UPSPluginTests : IDisposable
    {
        private const string Plugin = "UPS";
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ups-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
        }

        /// <summary>Fills the named controls of a dialog and clicks its OK button.</summary>
        private static Action<Form> Fill(string fileName, string box = "fileNameTB")
        {
            return f =>
            {
                // The string indexer searches only the form's direct children, so the box must sit
                // directly on the form.
                f.Controls[box].Text = fileName;
                f.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void ExportWritesFulFillOrdersWithShipperCodeAndWithoutCodeOpensConfigure()
        {
            string export = Path.Combine(this.dir, "ups.csv");
            using (HostHarness h = HostHarness.Start())
            {
                h.Run(Plugin, "Configure", Fill("A1B2C3", "shipperCodeTB"));
                h.Select(1001, 1002);
                // Two orders are selected; with the header that makes three lines.
                h.Run(Plugin, "UPS Export", Fill(export));

                string[] lines = File.ReadAllLines(export);
                Assert.Equal(3, lines.Length);
                Assert.Equal("\"ORDERID\",\"ORDDATE\",\"SNAME\",\"SCOMPANY\",\"SADDR1\",\"SADDR2\",\"SADDR3\",\"SCITY\",\"SREGION\",\"SPOSTALCODE\",\"SCOUNTRY\",\"SPHONE\",\"SEMAIL\",\"SHIPCODE\",\"UPS_1\",\"SHIPWGT\",\"UPS_2\",\"SHIPPER\"", lines[0]);
                // The order date is formatted with the current culture's general "g" pattern, so
                // the expected text is built the same way; the weight 2.65 is unquoted while text
                // fields are quoted.
                Assert.Equal("1001,\"" + string.Format(CultureInfo.CurrentCulture, "{0:g}", new DateTime(2024, 5, 6, 9, 14, 0)) + "\",\"Margaret Okafor\",\"\",\"4127 Lakeshore Boulevard West, Suite 1205\",\"\",\"\",\"Toronto\",\"ON\",\"M8W 1A7\",\"CA\",\"416-555-0142\",\"m.okafor@example.com\",\"EXP\",\"Y\",2.65,\"EMAIL\",\"A1B2C3\"", lines[1]);
                Assert.StartsWith("1002,", lines[2]);
                // Exported orders move to PendingShip.
                Assert.All(h.ReadFromService(1001, 1002), o => Assert.Equal(ShipStatus.PendingShip, o.ShipStatusId));

                // Each row is logged behind a time stamp and a comma.
                string[] log = File.ReadAllLines(Path.Combine(Application.StartupPath, "Logs", "upsexport.log"));
                // Substring(15) drops a 14-character time stamp and its comma; the log's last two
                // lines are this export's two rows.
                Assert.Equal(lines[1], log[log.Length - 2].Substring(15));
                Assert.Equal(lines[2], log[log.Length - 1].Substring(15));

                // Under a comma culture the weight keeps its '.'.
                h.Select(1004);
                // Under de-DE the number 2.9 would format as 2,9, so this shows the weight is
                // written independently of culture.
                h.Run(Plugin, "UPS Export", HostHarness.InCulture("de-DE", Fill(export)));
                Assert.Contains(",\"Y\",2.9,\"EMAIL\",", File.ReadAllLines(export)[1]);

                // Only status-2 orders are taken with ExportFulFillOnly.
                h.ShowOrders(1, ShipStatus.PendingShip);
                h.Run(Plugin, "UPS Export", f =>
                {
                    ((CheckBox)f.Controls["exportAllCheckBox"]).Checked = true;
                    Fill(export)(f);
                });
                Assert.Contains("There is no data to export. Please check the carriers and statuses of the orders.", h.Messages);

                // An empty shipper code makes the next export show the Configure form instead of
                // the file dialog; cancelling it ends the export with the no-shipper message.
                h.Run(Plugin, "Configure", Fill(string.Empty, "shipperCodeTB"));
                h.Run(Plugin, "UPS Export", f =>
                {
                    Assert.Equal("ConfigureForm", f.GetType().Name);
                    f.CancelButton.PerformClick();
                });
                Assert.Contains("There is no shipper specified.", h.Messages);
            }
        }

        [Fact]
        public void ImportMarksPendingOrdersShippedSkippingVoidedAndUnreferencedRows()
        {
            // The second data row is voided (Y) and the third has no package reference, so only
            // order 1003 should change.
            string import = Path.Combine(this.dir, "worldship.csv");
            File.WriteAllText(import, "PackageReference1,ShipmentInformationVoidIndicator,PackageTrackingNumber,ShipmentInformationBillableWeight,ShipmentInformationPickupDate,ShipmentInformationTotalShipmentCharge\r\n"
                + "1003,N,1Z999AA10000000003,4.5,2024-06-03,21.70\r\n1005,Y,1Z999AA10000000005,1,2024-06-03,9\r\n,N,1Z999AA10000000000,1,2024-06-03,9\r\n");
            using (HostHarness h = HostHarness.Start())
            {
                // Under a comma culture the file's '.' decimals still read as such.
                h.Run(Plugin, "UPS Import", HostHarness.InCulture("de-DE", Fill(import)));

                Order order = h.ReadFromService(1003)[0];
                Assert.Equal(ShipStatus.Shipped, order.ShipStatusId);
                Assert.Equal("1Z999AA10000000003", order.TrackingNumber);
                // 4.5 and 21.70 come from the billable weight and total charge columns, read as
                // decimals.
                Assert.Equal(4.5m, order.ShippingWeightTotal);
                Assert.Equal(new DateTime(2024, 6, 3), order.ShippingDate);
                Assert.Equal(21.70m, order.ShippingPriceTotal);
                Order voided = h.ReadFromService(1005)[0];
                // The voided row leaves 1005 pending ship with no tracking number.
                Assert.Equal(ShipStatus.PendingShip, voided.ShipStatusId);
                Assert.Null(voided.TrackingNumber);
            }
        }
    }
}
