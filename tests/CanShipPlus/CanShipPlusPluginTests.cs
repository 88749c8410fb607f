/*
 * Runs the CanShip Plus plug-in's Configure, Export STO and Import Manifest commands in a started
 * host, then checks the CSV lines it writes and the order fields it stores. Each test fills
 * Configure first, because the values set there feed the later commands. The account appears in
 * every exported line, the unit picks pounds or kilograms, and the exchange rate scales the
 * manifest prices. Dialog and Configure return actions that fill the form a command shows and
 * press its accept button. Each test creates its own temp folder and deletes it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.CalvaZa.Tests.Support;
using Xunit;

namespace Com.CalvaZa.Tests.CanShipPlus
{
    public class CanShipPlusPluginTests
    {
        const string Name = "CanShip Plus";

        /// <summary>
        /// Used for both the export and the import file dialogs, since both have a fileNameTB box.
        /// </summary>
        static Action<Form> Dialog(string fileName)
        {
            return f =>
            {
                f.Controls.Find("fileNameTB", true)[0].Text = fileName;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        // Fills the Configure dialog as a user does and clicks OK.
        static Action<Form> Configure(string account, bool pounds, decimal rate)
        {
            return f =>
            {
                f.Controls.Find("accountNumberTB", true)[0].Text = account;
                ((RadioButton)f.Controls.Find(pounds ? "poundsRadioButton" : "kilosRadioButton", true)[0]).Checked = true;
                ((NumericUpDown)f.Controls.Find("exchangeRateNUD", true)[0]).Value = rate;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        /// <summary>
        /// The GUID in "N" form is 32 hex digits with no hyphens, which gives each call its own
        /// folder.
        /// </summary>
        static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "canship-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ExportSto_WritesLinePerOrderInPoundsOrKilos_AndMovesOrdersOn()
        {
            var dir = NewDir();
            try
            {
                using (var h = HostHarness.Start())
                {
                    h.ShowOrders(2, 2);
                    h.Run(Name, "Configure", Configure("ACC42", true, 1));
                    h.Select(1006, 1007);
                    h.Run(Name, "Export STO", Dialog(Path.Combine(dir, "lb.csv")));

                    // The lines are sorted before comparing, so the order in which the two orders
                    // were written does not matter.
                    var lines = File.ReadAllLines(Path.Combine(dir, "lb.csv")).OrderBy(l => l).ToArray();
                    // Without a company the name fills the company column and the contact stays
                    // empty; with one the name goes to the contact column.
                    Assert.Equal(new[]
                    {
                        "306,Karen Whitfield,2810 Elm Street,Apt 4B,,Dallas,TX,75226,,,214-555-0163,ACC42,1006,1006,1,2.45,,,,,,,,,,kwhitfield@example.com,1006",
                        "307,Porter Learning Center LLC,1550 Market Street,Suite 210,Attn: Receiving,Denver,CO,80202,James Porter,,303-555-0127,ACC42,1007,1007,1,6.40,,,,,,,,,,purchasing@porterlearning.example,1007"
                    }, lines);
                    // Both exported orders move to status 3.
                    Assert.All(h.ReadFromService(1006, 1007), o => Assert.Equal(3, o.ShipStatusId));

                    h.Run(Name, "Configure", Configure("ACC42", false, 1));
                    h.Select(1010);
                    h.Run(Name, "Export STO", Dialog(Path.Combine(dir, "kg.csv")));
                    // Field 15 is the weight. With kilograms configured, order 1010 is written as
                    // 2.95.
                    Assert.Equal("2.95", File.ReadAllText(Path.Combine(dir, "kg.csv")).Split(',')[15]);

                    // Under a comma culture: the address with a comma is quoted, the weight keeps its '.'.
                    h.ShowOrders(1, 2);
                    h.Select(1001);
                    // InCulture runs the dialog action under de-DE, where ',' is the decimal
                    // separator. This checks both the quoting and the number format.
                    h.Run(Name, "Export STO", HostHarness.InCulture("de-DE", Dialog(Path.Combine(dir, "de.csv"))));
                    Assert.Equal("301,Margaret Okafor,\"4127 Lakeshore Boulevard West, Suite 1205\",,,Toronto,ON,M8W 1A7,,,416-555-0142,ACC42,1001,1001,1,1.20,,,,,,,,,,m.okafor@example.com,1001",
                        File.ReadAllLines(Path.Combine(dir, "de.csv")).Single());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ImportManifest_MarksOrdersShippedAtExchangeRate_SkippingShipped()
        {
            var dir = NewDir();
            try
            {
                // Order 1001 is already shipped in this copy of the data.
                var data = Path.Combine(dir, "data.json");
                var json = File.ReadAllText(HostHarness.SampleData);
                // Replaces order 1001's exact JSON text. The NotEqual check fails the test if the
                // sample text changes and the replacement no longer matches.
                var edited = json.Replace("\"Id\":1001,\"ShipStatusId\":2,", "\"Id\":1001,\"ShipStatusId\":10,");
                Assert.NotEqual(json, edited);
                File.WriteAllText(data, edited);

                // CanShip Plus manifest: tracking 0, weight 4, order id 11, price 16, date 26.
                Func<string, string, int, string, string> line = (tracking, weight, id, price) =>
                {
                    // Builds a 27-field line with only the five read fields set. The rest stay
                    // null, which string.Join writes as empty fields, and every line gets the same
                    // date.
                    var f = new string[27];
                    f[0] = tracking;
                    f[4] = weight;
                    f[11] = id.ToString();
                    f[16] = price;
                    f[26] = "20240512";
                    return string.Join(",", f);
                };
                var file = Path.Combine(dir, "manifest.csv");
                File.WriteAllLines(file, new[]
                {
                    line("CP1003", "3.40", 1003, "10.00"),
                    line("CP1005", "0.60", 1005, "8.00"),
                    line("CP1001", "2.00", 1001, "9.00")
                });

                using (var h = HostHarness.Start(data))
                {
                    h.Run(Name, "Configure", Configure("ACC42", true, 0.75m));
                    h.Run(Name, "Import Manifest", Dialog(file));

                    var orders = h.ReadFromService(1001, 1003, 1005).ToDictionary(o => o.Id);
                    // 1003 is marked shipped with its tracking number and date. Its price is the
                    // manifest's 10.00 times the configured rate 0.75, which is 7.5.
                    Assert.Equal(10, orders[1003].ShipStatusId);
                    Assert.Equal("CP1003", orders[1003].TrackingNumber);
                    Assert.Equal(new DateTime(2024, 5, 12), orders[1003].ShippingDate.Value, TimeSpan.FromMinutes(1));
                    // Pounds are configured, so the manifest weight of 3.40 is stored unchanged.
                    Assert.Equal(3.40m, orders[1003].ShippingWeightTotal);
                    Assert.Equal(7.5m, orders[1003].ShippingPriceTotal);
                    Assert.Equal("CP1005", orders[1005].TrackingNumber);
                    // The same rate turns 1005's price of 8.00 into 6.
                    Assert.Equal(6m, orders[1005].ShippingPriceTotal);
                    // 1001 is already at status 10 and is skipped. The message counts three
                    // manifest lines, of which two were processed.
                    Assert.Null(orders[1001].TrackingNumber);
                    Assert.Contains("Manifest Orders: 3  Orders processed: 2.", h.Messages);

                    // Under a comma culture, with the account in kilograms: 5.00 kg comes back as 11.00 lb.
                    h.Run(Name, "Configure", Configure("ACC42", false, 0.75m));
                    File.WriteAllLines(file, new[] { line("CP1002", "5.00", 1002, "8.00") });
                    h.Run(Name, "Import Manifest", HostHarness.InCulture("de-DE", Dialog(file)));
                    var order = h.ReadFromService(1002)[0];
                    // 5.00 kg times 2.2 is 11.00 lb. The price, 8.00 × 0.75 = 6, is not affected
                    // by the culture.
                    Assert.Equal(11m, order.ShippingWeightTotal);
                    Assert.Equal(6m, order.ShippingPriceTotal);

                    // A line whose date does not parse stops the import with a message; nothing is sent.
                    File.WriteAllLines(file, new[] { line("CP1004", "1.00", 1004, "5.00").Replace("20240512", "12.05.2024") });
                    h.Run(Name, "Import Manifest", Dialog(file));
                    Assert.Contains(h.Messages, m => m.StartsWith("Error reading the manifest: "));
                    // Order 1004 still has no tracking number, which shows that the bad line
                    // stopped the import before any update was sent.
                    Assert.Null(h.ReadFromService(1004)[0].TrackingNumber);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
