/*
 * Drives the TH Logistics plug-in's Export, Import and Print TH Invoice commands through a started
 * host, and checks the files they write and the order data the host reads back from its service.
 * Each file command gets its dialog filled by Fill, which types the path and presses the form's
 * accept button. Export is checked by reading the written .xls back with NPOI. Import is fed a
 * sheet built with NPOI. The invoice command is checked through a script that records being run.
 * xUnit makes a new instance for each test, so each test gets its own temp folder, which Dispose
 * deletes with its contents.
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

namespace Com.CalvaZa.Tests.BrideTor
{
    public class BrideTorTests : IDisposable
    {
        const string Plugin = "TH Logistics Plugin";
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bridetor-" + Guid.NewGuid())).FullName;

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// The returned action fills whichever form the command shows. Only the export form has the
        /// fulfil-only check box, so only that form gets it set, and the import form gets just the
        /// file name.
        /// </summary>
        static Action<Form> Fill(string file, bool fulFillOnly = false)
        {
            return form =>
            {
                form.Controls.Find("fileNameTB", true)[0].Text = file;
                if (form is Com.CalvaZa.RemoteShip.Plugins.BrideTor.ExportForm)
                    ((CheckBox)form.Controls.Find("exportFulFillOnlyCheckBox", true)[0]).Checked = fulFillOnly;
                form.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void Export_WritesOneRowPerShippableItemOfAPackage()
        {
            string file = Path.Combine(dir, "out.xls");
            using (var h = HostHarness.Start())
            {
                h.Select(1002);
                h.Run(Plugin, "Export", Fill(file));

                ISheet sheet;
                // NPOI's LastCellNum is one past the last cell index, so 18 means columns 0 to 17.
                // The data rows run from 1 to LastRowNum, and order 1002 gets one row for each of
                // its three shippable items.
                using (var fs = File.OpenRead(file)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal(18, sheet.GetRow(0).LastCellNum);
                Assert.Equal("Carrier", sheet.GetRow(0).GetCell(14).StringCellValue);
                Assert.Equal(new[] { "20011", "20012", "20013" }, Enumerable.Range(1, sheet.LastRowNum).Select(i => sheet.GetRow(i).GetCell(15).StringCellValue).ToArray());
                IRow row = sheet.GetRow(3);
                // Row 3, the last item's row, has numbers in cells 0, 1, 2 and 17 and text in
                // cells 10, 12 and 14. Cell 2 holds the order id 1002.
                Assert.Equal(new[] { 3, 302, 1002, 2 }, new[] { 0, 1, 2, 17 }.Select(i => (int)row.GetCell(i).NumericCellValue).ToArray());
                Assert.Equal(new[] { "CA", "Canpar", "Pending Ship" }, new[] { 10, 14, 12 }.Select(i => row.GetCell(i).StringCellValue).ToArray());
                // Exporting also moves the order to status 3 in the service.
                Assert.Equal(3, h.ReadFromService(1002)[0].ShipStatusId);
            }
        }

        [Fact]
        public void Import_ShipsStatus2And3OrdersWithTheDate_LeavesOthers()
        {
            JObject json = JObject.Parse(File.ReadAllText(HostHarness.SampleData));
            // Order 1005 is set to status 20. The sheet lists it, but the import must leave its
            // status and date alone.
            json.SelectToken("$.Orders.*[?(@.Id == 1005)]")["ShipStatusId"] = 20;
            string data = Path.Combine(dir, "data.json");
            File.WriteAllText(data, json.ToString());

            string file = Path.Combine(dir, "in.xls");
            var book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet();
            sheet.CreateRow(0).CreateCell(2).SetCellValue("Order ID");
            int[] ids = { 1001, 0, 1005, 1003 }; // 0: a blank row between data rows
            for (int r = 1; r <= ids.Length; r++)
            {
                // The skipped entry leaves sheet row 2 uncreated, so the import must pass over
                // that empty row to reach 1005 in row 3 and 1003 in row 4.
                if (ids[r - 1] == 0)
                    continue;
                IRow row = sheet.CreateRow(r);
                row.CreateCell(2).SetCellValue(ids[r - 1]);
                // Column 13 holds the shipping date as text. Only this column and column 2, headed
                // "Order ID", are filled.
                row.CreateCell(13).SetCellValue("2024-05-20 10:00");
            }
            using (var fs = File.Create(file)) book.Write(fs);

            using (var h = HostHarness.Start(data))
            {
                h.Run(Plugin, "Import", Fill(file));

                var orders = h.ReadFromService(1001, 1003, 1005).ToDictionary(o => o.Id);
                foreach (int id in new[] { 1001, 1003 })
                {
                    Assert.Equal(10, orders[id].ShipStatusId);
                    // Orders 1001 and 1003 both end at status 10, with the sheet's time accepted
                    // to within a minute either way.
                    Assert.InRange(orders[id].ShippingDate.Value, new DateTime(2024, 5, 20, 9, 59, 0), new DateTime(2024, 5, 20, 10, 1, 0));
                }
                Assert.Equal(20, orders[1005].ShipStatusId);
                Assert.Null(orders[1005].ShippingDate);
            }
        }

        [Fact]
        public void PrintInvoice_FormsTheAddressFromTheDemoService()
        {
            // Mono tries the URL as a program path relative to the working directory first, so a
            // script at that path stands in for the browser.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string page = Path.Combine(dir, "http:", "127.0.0.1", "PdfFormsDemo");
            // The file name is the URL's last segment with its query. It must match, character for
            // character, the Id list the command builds for the two selected orders.
            string script = Path.Combine(page, "THInvoice.aspx?Id=97BFD7FB-F1DE-5FBE-B011-E647293C8B84,BC8346E0-81E6-5C14-B6B5-0F55F274F7BE");
            string cwd = Environment.CurrentDirectory;
            Directory.CreateDirectory(page);
            // The script only touches a marker named after itself, so if the marker appears, this
            // exact path was launched.
            File.WriteAllText(script, "#!/bin/sh\ntouch \"$0.opened\"\n");
            // chmod sets the execute bit. Without it the launch fails and no marker appears.
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            try
            {
                using (var h = HostHarness.Start())
                {
                    h.Select(1001, 1002);
                    // Set just before the command, so the URL read as a relative path resolves
                    // inside dir. The working directory is process-wide, which is why the finally
                    // block restores it.
                    Environment.CurrentDirectory = dir;
                    h.Run(Plugin, "Print TH Invoice");
                    // The launch runs on its own, so the marker is polled up to 50 times at 100
                    // ms, about five seconds, before the assertion.
                    for (int i = 0; i < 50 && !File.Exists(script + ".opened"); i++)
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                    Assert.True(File.Exists(script + ".opened"));
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
