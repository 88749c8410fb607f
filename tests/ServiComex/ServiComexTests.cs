/*
 * Runs the ServiComex plug-in's Export and Import commands through HostHarness and checks both the
 * files and the orders stored by the order service. Fill answers whichever form opens: it types
 * the file name, sets the form's check box and presses its accept button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.CalvaZa.Tests.Support;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Com.CalvaZa.Tests.ServiComex
{
    public class ServiComexTests : IDisposable
    {
        const string Plugin = "ServiComex Plugin";
        /// <summary>
        /// Gives each test instance a fresh folder, because xunit builds one instance per test and
        /// disposes it afterwards.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "servicomex-" + Guid.NewGuid())).FullName;

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// An ExportForm gets its fulfill-only box set; any other form gets its
        /// do-not-update-shipped box set.
        /// </summary>
        static void Fill(Form form, string file, bool check)
        {
            form.Controls.Find("fileNameTB", true)[0].Text = file;
            ((CheckBox)form.Controls.Find(form is Com.CalvaZa.RemoteShip.Plugins.ServiComex.ExportForm ? "exportFulFillOnlyCheckBox" : "doNotUpdateShippedCheckBox", true)[0]).Checked = check;
            form.AcceptButton.PerformClick();
        }

        [Fact]
        public void Export_FulFillOnly_WritesTheStatus2OrdersAndMovesThemOn()
        {
            string file = Path.Combine(dir, "out.xls");
            using (var h = HostHarness.Start())
            {
                h.Select(1001, 1002);
                h.Run(Plugin, "Export", f => Fill(f, file, true));

                ISheet sheet;
                using (var fs = File.OpenRead(file)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal("SHIPPING COMPANY", sheet.GetRow(0).GetCell(0).StringCellValue);
                // LastRowNum is zero-based, so 2 means the header row plus two order rows.
                Assert.Equal(2, sheet.LastRowNum);
                IRow row = sheet.GetRow(1);
                Assert.Equal(new object[] { "Margaret Okafor", "4127 Lakeshore Boulevard West, Suite 1205 ON", "Toronto", "416-555-0142" },
                    Enumerable.Range(0, 4).Select(i => (object)row.GetCell(i).StringCellValue).ToArray());
                // Cells 4 to 6 are numeric, and the last of them holds the order id 1001.
                Assert.Equal(new[] { 1.2, 110.11, 1001 }, Enumerable.Range(4, 3).Select(i => row.GetCell(i).NumericCellValue).ToArray());
                Assert.Equal("Boutique Tremblay Inc. Luc Tremblay", sheet.GetRow(2).GetCell(0).StringCellValue);
                // Exporting moves both orders from status 2 to status 3.
                Assert.All(h.ReadFromService(1001, 1002), o => Assert.Equal(3, o.ShipStatusId));

                // an order no longer ready to ship is left out
                string other = Path.Combine(dir, "none.xls");
                h.ShowOrders(1, 3);
                h.Select(1003);
                h.Run(Plugin, "Export", f => Fill(f, other, true));
                Assert.Contains(h.Messages, m => m.Contains("There is no data to export"));
                Assert.False(File.Exists(other));
            }
        }

        [Fact]
        public void Import_ShipsListedOrders_SkipsShortLinesAndShippedOnes()
        {
            string data = Path.Combine(dir, "data.json");
            JObject json = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            // In a copy of the sample data, order 1003 is marked as shipped (status 10) with an
            // old tracking number and date; the harness then starts from that copy.
            JToken shipped = json.SelectToken("$.Orders.*[?(@.Id == 1003)]");
            shipped["ShipStatusId"] = 10;
            shipped["ShippingDate"] = "2024-05-01T00:00:00";
            shipped["TrackingNumber"] = "OLD";
            File.WriteAllText(data, json.ToString());
            string file = Path.Combine(dir, "in.txt");
            // Each line has 7 digits, the tracking number padded to 23, an 8-character date and
            // the id padded to 10, then is filled with x up to 673 characters. Cutting the second
            // line to 672 leaves it one character short.
            Func<string, int, string> line = (tracking, id) => ("0000001" + tracking.PadRight(23) + "20240520" + id.ToString().PadRight(10)).PadRight(673, 'x');
            File.WriteAllLines(file, new[] { line("TRK1001", 1001), line("TRK1002", 1002).Substring(0, 672), line("TRK1003", 1003) });
            using (var h = HostHarness.Start(data))
            {
                h.Run(Plugin, "Import", f => Fill(f, file, true));

                var orders = h.ReadFromService(1001, 1002, 1003).ToDictionary(o => o.Id);
                Assert.Equal(10, orders[1001].ShipStatusId);
                Assert.Equal("TRK1001", orders[1001].TrackingNumber);
                // The stored date may be up to a minute either side of midnight on the date given
                // in the line.
                Assert.InRange(orders[1001].ShippingDate.Value, new DateTime(2024, 5, 19, 23, 59, 0), new DateTime(2024, 5, 20, 0, 1, 0));
                // Order 1002 keeps status 2 because its line was short, and 1003 keeps its old
                // values because the do-not-update-shipped box was checked.
                Assert.Equal(2, orders[1002].ShipStatusId);
                Assert.Equal("OLD", orders[1003].TrackingNumber);
                Assert.Equal(new DateTime(2024, 5, 1), orders[1003].ShippingDate);
            }
        }
    }
}
