using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Com.CalvaZa.RemoteShip.Plugins.Comando;
using Com.CalvaZa.Tests.Support;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Com.CalvaZa.Tests.Comando
{
    public class ComandoTests : IDisposable
    {
        const string Plugin = "Comando";
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "comando-" + Guid.NewGuid())).FullName;

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Searches nested controls and takes the first match. A name that does not exist throws
        /// instead of returning null.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static Action<Form> Configure(string account, bool useFixed, decimal weight)
        {
            return form =>
            {
                Find<TextBox>(form, "accountNumberTB").Text = account;
                Find<CheckBox>(form, "useFixedWeightCheckBox").Checked = useFixed;
                Find<NumericUpDown>(form, "fixedWeightNUD").Value = weight;
                form.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void Export_WritesAddressLabelAndItemFiles()
        {
            string[] files = { Path.Combine(dir, "addr.txt"), Path.Combine(dir, "label.txt"), Path.Combine(dir, "items.txt") };
            Action<Form> export = form =>
            {
                Find<TextBox>(form, "exportFileTB").Text = files[0];
                Find<TextBox>(form, "printFileTB").Text = files[1];
                Find<TextBox>(form, "itemFileTB").Text = files[2];
                form.AcceptButton.PerformClick();
            };
            using (var h = HostHarness.Start())
            {
                h.Run(Plugin, "Configure", Configure("123456", false, 5m));
                h.Select(1001, 1002);
                h.Run(Plugin, "Export", export);

                // Read as code page 1252, the encoding the "Montréal" check depends on.
                string[] addresses = File.ReadAllLines(files[0], Encoding.GetEncoding(1252));
                // The one address line is split over two fields here, at a space, in front of
                // "West, Suite 1205".
                Assert.StartsWith("301|Margaret Okafor|m.okafor@example.com|CA|Margaret Okafor|4127 Lakeshore Boulevard|West, Suite 1205||M8W 1A7|416-555-0142||Toronto|ON|", addresses.Single(l => l.StartsWith("301|")));
                Assert.Contains("|Montréal|QC|", addresses.Single(l => l.StartsWith("302|")));
                string[] labels = File.ReadAllLines(files[1]);
                // The first line of the label file is a header that carries the account number.
                Assert.Equal("#123456|T||DATAMAX|PDF", labels[0]);
                // With the fixed weight off, the label takes the order's own weight of 1.2, the
                // same as the 1.20 that CanShip Plus writes for order 1001.
                Assert.Contains("78|1.2|P|||F|SUPLEMENTO ALIMENTICIO||1001|301|DRAVEREX|301|NOR||||1", labels);
                Assert.Equal(new[] { "1002|20010|Starter craft bundle|1", "1002|20011|Watercolour set, 24 colours|1", "1002|20012|Brush set, 6 pieces|1", "1002|20013|Sketch pad A4|2" },
                    File.ReadAllLines(files[2]).Where(l => l.StartsWith("1002|")).ToArray());
                Assert.All(h.ReadFromService(1001, 1002), o => Assert.Equal(3, o.ShipStatusId));

                h.Run(Plugin, "Configure", Configure("123456", true, 3.5m));
                h.Run(Plugin, "Export", export);
                Assert.StartsWith("78|3.5|P|", File.ReadAllLines(files[1])[1]);
            }
        }

        [Fact]
        public void Import_SetsTrackingNumbers_ShipsPendingOrders_KeepsShippedDate()
        {
            JObject json = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            JToken shipped = json.SelectToken("$.Orders.*[?(@.Id == 1005)]");
            shipped["ShipStatusId"] = 10;
            // Order 1005 is already shipped with a date, which the import must keep.
            shipped["ShippingDate"] = "2024-05-01T00:00:00";
            string data = Path.Combine(dir, "data.json");
            File.WriteAllText(data, json.ToString());
            string file = Path.Combine(dir, "in.csv");
            // The import drops the dashes: 7-001-002 becomes 7001002.
            File.WriteAllText(file, "7-001-002,1003\n7-005-005,1005\n");

            Func<string, Action<Form>> pick = name => form =>
            {
                Find<TextBox>(form, "fileNameTB").Text = name;
                form.AcceptButton.PerformClick();
            };

            using (var h = HostHarness.Start(data))
            {
                // A file that does not exist is reported and the dialog stays open for another.
                h.Run(Plugin, "Import", pick(Path.Combine(dir, "missing.csv")), pick(file));
                Assert.Contains(h.Messages, m => m.StartsWith("Cannot read the file: "));

                var orders = h.ReadFromService(1003, 1005).ToDictionary(o => o.Id);
                Assert.Equal("7001002", orders[1003].TrackingNumber);
                Assert.Equal(10, orders[1003].ShipStatusId);
                // Order 1003 was pending, so it gets the current time. The window allows five
                // minutes back and one ahead.
                Assert.InRange(orders[1003].ShippingDate.Value, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
                Assert.Equal("7005005", orders[1005].TrackingNumber);
                Assert.Equal(10, orders[1005].ShipStatusId);
                Assert.Equal(new DateTime(2024, 5, 1), orders[1005].ShippingDate);
            }
        }

        [Fact]
        public void Export_WithoutAccountNumber_OpensConfigureInstead()
        {
            using (var h = HostHarness.Start())
            {
                // An empty account number is what sends Export to the Configure form.
                h.Run(Plugin, "Configure", Configure("", false, 5m));
                h.Select(1001);
                Form shown = null;
                h.Run(Plugin, "Export", form => { shown = form; form.CancelButton.PerformClick(); });

                Assert.IsType<ConfigureForm>(shown);
                Assert.Contains(h.Messages, m => m.Contains("Please specify account number"));
                // The order keeps status 2, because nothing was exported.
                Assert.Equal(2, h.ReadFromService(1001)[0].ShipStatusId);
            }
        }
    }
}
