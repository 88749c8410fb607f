/*
 * Exercises the plug-in's Export and Import against the host harness with real files. Export
 * writes a CSV from the selected orders, and Import reads back an .xls sheet built with NPOI and
 * turns its rows into order updates. Dialog fills either dialog the way a user would, so both
 * tests depend on the control names it looks up. Each test makes its own temp folder through
 * NewDir and deletes it in a finally block, whether or not its assertions pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.CalvaZa.Tests.Support;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Com.CalvaZa.Tests.Gout
{
    public class GoutPluginTests
    {
        const string Name = "Gout Plugin";

        // Fills the plug-in's export or import dialog as a user does and clicks OK.
        static Action<Form> Dialog(string fileName, params string[] toggle)
        {
            // Find with true also searches nested containers, so the controls may sit inside
            // panels. Each named check box is inverted rather than set, so naming a box twice
            // leaves it as it was.
            return f =>
            {
                f.Controls.Find("fileNameTB", true)[0].Text = fileName;
                foreach (var name in toggle)
                {
                    var box = (CheckBox)f.Controls.Find(name, true)[0];
                    box.Checked = !box.Checked;
                }
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        /// <summary>
        /// The GUID in the name keeps repeated or parallel runs from sharing a folder.
        /// </summary>
        static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "gout-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Export_WritesQuotedRowPerPurchasedSubItem_AndMovesOrderOn()
        {
            var dir = NewDir();
            try
            {
                using (var h = HostHarness.Start())
                {
                    var file = Path.Combine(dir, "gout.csv");
                    h.Select(1002);
                    // The file is open elsewhere at the first OK: the export says so and keeps
                    // its dialog for another try once the file is closed.
                    var held = new FileStream(file, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    // The first callback clicks OK while the stream holds the file with
                    // FileShare.None, so the export cannot open it. The second callback releases
                    // the file and clicks OK again, on the dialog the failed export kept open.
                    h.Run(Name, "Export", Dialog(file), f => { held.Dispose(); ((Button)f.AcceptButton).PerformClick(); });
                    Assert.Contains("Can't open file. Please make sure the files is not opened by other programs", h.Messages);

                    // The package's three sub-items each get a row; the package line and the
                    // gift wrapping (not a purchased item) do not.
                    const string head = "1002,302,\"Boutique Tremblay Inc.\",\"Luc Tremblay\",\"88 rue Saint-Paul Est\",\"Bureau 300\",\"\",\"H2Y 1G6\",\"Montréal\",\"CA\",\"514-555-0199\",\"\",\"luc@tremblay.example\",";
                    // The header has 16 columns. Each row repeats the order's customer and address
                    // block, then gives the quantity, the quoted product code, the quoted shipping
                    // method and an empty last field, hence the trailing comma.
                    Assert.Equal(new[]
                    {
                        "Order Number,Custumer Number,Company Name,Customer Name,Address 1,Address 2,Address 3,Post Code,City name,Country code,Telephone #,Mobile tele #,E-mail Address,Qty Ordered,Product Ordered,shippingMethode",
                        head + "1,\"20011\",\"STD\",",
                        head + "1,\"20012\",\"STD\",",
                        head + "2,\"20013\",\"STD\","
                    }, File.ReadAllLines(file));
                    // After the export the order moves on to status 3 on the service.
                    Assert.Equal(3, h.ReadFromService(1002)[0].ShipStatusId);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Import_MarksFlaggedRowsShipped_SkipsOtherFlagsAndOtherStatuses()
        {
            var dir = NewDir();
            try
            {
                // Order 1006 is made "New" (1): neither pending nor processed.
                var data = Path.Combine(dir, "data.json");
                var json = File.ReadAllText(HostHarness.SampleData);
                // Editing the raw JSON relies on the sample's exact compact text. The NotEqual
                // check makes a format change fail here, instead of leaving 1006 at 2 and the last
                // assertions passing for the wrong reason.
                var edited = json.Replace("\"Id\":1006,\"ShipStatusId\":2,", "\"Id\":1006,\"ShipStatusId\":1,");
                Assert.NotEqual(json, edited);
                File.WriteAllText(data, edited);

                var file = Path.Combine(dir, "report.xls");
                var workbook = new HSSFWorkbook();
                var sheet = workbook.CreateSheet("Report");
                // Columns used are 0 order, 2 date-time as 14 digits, 3 tracking, 4 kilos and 7
                // flag; the others stay empty. Row 0 is the header.
                var rows = new[]
                {
                    new[] { "Order", "", "Date", "Tracking", "Kilos", "", "", "Flag" },
                    new[] { "1001", "", "20240510143000", "GT1001", "2.5", "", "", "N" },
                    null, // a blank row between data rows
                    new[] { "1005", "", "20240511090000", "GT1005", "1", "", "", "Y" },
                    new[] { "1006", "", "20240511090000", "GT1006", "1", "", "", "N" },
                    new[] { "1003", "", "20240511090000", "GT1003", "1", "", "", "N" }
                };
                // The sheet row index follows the array index, so the null entry leaves sheet row
                // 2 undefined rather than empty; the import must step over it to reach 1005 and
                // the rows after it.
                for (int r = 0; r < rows.Length; r++)
                {
                    if (rows[r] == null)
                    {
                        continue;
                    }

                    var row = sheet.CreateRow(r);
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        // Every cell is a string cell, numbers included, so the import has to
                        // parse weight and date from text.
                        row.CreateCell(c).SetCellValue(rows[r][c]);
                    }
                }
                // HSSF writes the older binary .xls format, which matches the file name.
                using (var fs = File.Create(file))
                {
                    workbook.Write(fs);
                }

                using (var h = HostHarness.Start(data))
                {
                    h.Run(Name, "Import", Dialog(file));

                    var orders = h.ReadFromService(1001, 1003, 1005, 1006).ToDictionary(o => o.Id);
                    // Flag N ships orders at status 2 (1001) and at status 3 (1003) alike, as
                    // status 10.
                    Assert.Equal(10, orders[1001].ShipStatusId);
                    Assert.Equal("GT1001", orders[1001].TrackingNumber);
                    // The 14-digit text must come back as that date and time, to within a minute.
                    Assert.Equal(new DateTime(2024, 5, 10, 14, 30, 0), orders[1001].ShippingDate.Value, TimeSpan.FromMinutes(1));
                    // The expected 5.5 and 2.2 differ from the sheet's 2.5 and 1, so the stored
                    // weight is not a plain copy of the kilos cell.
                    Assert.Equal(5.5m, orders[1001].ShippingWeightTotal);
                    Assert.Equal(10, orders[1003].ShipStatusId);
                    Assert.Equal("GT1003", orders[1003].TrackingNumber);
                    Assert.Equal(2.2m, orders[1003].ShippingWeightTotal);
                    // 1005 has flag Y and 1006 is at status 1: both are left as they were, with no
                    // tracking number.
                    Assert.Equal(3, orders[1005].ShipStatusId);
                    Assert.Null(orders[1005].TrackingNumber);
                    Assert.Equal(1, orders[1006].ShipStatusId);
                    Assert.Null(orders[1006].TrackingNumber);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
