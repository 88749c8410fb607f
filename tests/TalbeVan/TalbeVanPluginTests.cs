/*
 * Drives the TalbeVan plugin's Export, Import and Print TW Invoice commands through a started host
 * harness and checks the files, order states and messages they leave behind. Each test makes a
 * fresh temporary directory with NewDir and deletes it in a finally block, so nothing written
 * there outlives the test. Dialog builds the handler that answers a plugin's file dialog, and both
 * Export and Import use it. Export is preceded by a Configure run so that every exported row
 * carries the customer id. The .xls files are read and written with NPOI's HSSF classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Com.CalvaZa.Tests.Support;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Com.CalvaZa.Tests.TalbeVan
{
    public class TalbeVanPluginTests
    {
        const string Name = "TalbeVan Plugin";

        /// <summary>
        /// Returns a handler that types the path into the control named fileNameTB, searching
        /// nested controls too, and clicks the form's accept button; Find(...)[0] throws
        /// IndexOutOfRangeException if no such control exists.
        /// </summary>
        static Action<Form> Dialog(string fileName)
        {
            return f =>
            {
                f.Controls.Find("fileNameTB", true)[0].Text = fileName;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        static string NewDir()
        {
            // A new GUID in N format (32 hex digits, no dashes) keeps repeated or parallel runs
            // from sharing a directory.
            var dir = Path.Combine(Path.GetTempPath(), "talbevan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Export_WritesHeaderItemRowsAndShippingRowWithInvoiceCheckDigitAndTotals()
        {
            var dir = NewDir();
            try
            {
                using (var h = HostHarness.Start())
                {
                    h.Run(Name, "Configure", f =>
                    {
                        // This customer id is what every data row is later expected to carry in
                        // column 0.
                        f.Controls.Find("customerIdTB", true)[0].Text = "C042";
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    var file = Path.Combine(dir, "edi.xls");
                    // Two orders are selected; at three rows per order that gives the six data
                    // rows asserted below.
                    h.Select(1001, 1004);
                    // The file is open elsewhere at the first OK: the export says so and keeps
                    // its dialog for another try once the file is closed.
                    var held = new FileStream(file, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    // The stream is disposed only inside the second handler, so the lock lasts
                    // across the first OK and is released just before the retry on the same
                    // dialog.
                    h.Run(Name, "Export", Dialog(file), f => { held.Dispose(); ((Button)f.AcceptButton).PerformClick(); });
                    Assert.Contains("Can't open file. Please make sure the files is not opened by other programs", h.Messages);

                    ISheet sheet;
                    using (var fs = File.OpenRead(file))
                    {
                        // The workbook is fully loaded while the stream is open; closing it right
                        // after lets the finally block delete the directory.
                        sheet = new HSSFWorkbook(fs).GetSheet("EDI");
                    }
                    var header = sheet.GetRow(0);
                    // LastCellNum is one past the last cell index, so 64 means columns 0 to 63,
                    // matching the check on cell 63.
                    Assert.Equal(64, header.LastCellNum);
                    Assert.Equal("客戶代號", header.GetCell(0).StringCellValue);
                    Assert.Equal("信用卡", header.GetCell(63).StringCellValue);

                    // Two item rows and a shipping row per order.
                    var rows = Enumerable.Range(1, sheet.LastRowNum).Select(sheet.GetRow).ToList();
                    Assert.Equal(6, rows.Count);
                    Assert.All(rows, r => Assert.Equal("C042", r.GetCell(0).StringCellValue));
                    var order1004 = rows.Where(r => r.GetCell(3).NumericCellValue == 1004).ToList();
                    // Column 19 holds the item code as text; the shipping row has "0" there, which
                    // is why order1004[2] is taken as the shipping row.
                    Assert.Equal(new[] { "40210", "40211", "0" }, order1004.Select(r => r.GetCell(19).StringCellValue));
                    var shipping = order1004[2];
                    Assert.Equal("配送處理費", shipping.GetCell(62).StringCellValue);
                    Assert.Equal(31, shipping.GetCell(56).NumericCellValue);
                    // A ten-character invoice number gets a computed check digit in the next
                    // column, 3 here; compare INV-1001 below, which gets 0.
                    Assert.Equal("AB12345678", shipping.GetCell(44).StringCellValue);
                    Assert.Equal(3, shipping.GetCell(45).NumericCellValue);
                    Assert.Equal(110.5, shipping.GetCell(58).NumericCellValue);
                    Assert.Equal(110.5, shipping.GetCell(60).NumericCellValue);

                    // An invoice number of another length gets check digit 0.
                    var item1001 = rows.Single(r => r.GetCell(19).StringCellValue == "10577");
                    Assert.Equal("INV-1001", item1001.GetCell(44).StringCellValue);
                    Assert.Equal(0, item1001.GetCell(45).NumericCellValue);
                    Assert.Equal(7.5, item1001.GetCell(54).NumericCellValue);

                    // After a successful export both orders read back from the service with ship
                    // status 3.
                    Assert.All(h.ReadFromService(1001, 1004), o => Assert.Equal(3, o.ShipStatusId));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Import_MarksPendingShipOrdersShippedWithTrackingAndDate()
        {
            var dir = NewDir();
            try
            {
                var file = Path.Combine(dir, "import.xls");
                var workbook = new HSSFWorkbook();
                var sheet = workbook.CreateSheet("Sheet1");
                // Column 1 is the order id, column 3 a yyyyMMdd date and column 4 the tracking
                // number; row 0 is a header.
                var rows = new[]
                {
                    new[] { "", "Order", "", "Date", "Tracking" },
                    new[] { "", "1003", "", "20240513", "TV1003" },
                    null, // a blank row between data rows
                    new[] { "", "1001", "", "20240514", "TV1001" },
                    new[] { "", "1005", "", "20240514", "TV1005" }
                };
                for (int r = 0; r < rows.Length; r++)
                {
                    // A null entry leaves that row index uncreated, so the written sheet has a
                    // real gap at row 2 that the import must step over.
                    if (rows[r] == null)
                    {
                        continue;
                    }

                    var row = sheet.CreateRow(r);
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        // Every cell, ids and dates included, is written as a string.
                        row.CreateCell(c).SetCellValue(rows[r][c]);
                    }
                }
                using (var fs = File.Create(file))
                {
                    workbook.Write(fs);
                }

                using (var h = HostHarness.Start())
                {
                    h.Run(Name, "Import", Dialog(file));

                    // ToDictionary keys by order id, so each requested id must come back exactly
                    // once.
                    var orders = h.ReadFromService(1001, 1003, 1005).ToDictionary(o => o.Id);
                    Assert.Equal(10, orders[1003].ShipStatusId);
                    Assert.Equal("TV1003", orders[1003].TrackingNumber);
                    // The date cell is read as yyyyMMdd and compared within one minute of midnight
                    // on that day.
                    Assert.Equal(new DateTime(2024, 5, 13), orders[1003].ShippingDate.Value, TimeSpan.FromMinutes(1));
                    // Order 1005 sits after the blank row, so this shows reading continued past
                    // the gap.
                    Assert.Equal("TV1005", orders[1005].TrackingNumber);
                    // Order 1001 is ready to ship, not pending ship: left alone.
                    Assert.Equal(2, orders[1001].ShipStatusId);
                    Assert.Null(orders[1001].TrackingNumber);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PrintTwInvoice_OpensDemoHostInvoicePageOfSelectedOrder_AndHostSurvivesWithoutBrowser()
        {
            var dir = NewDir();
            // The working directory is saved because the test changes it; finally restores it even
            // if an assertion fails.
            var cwd = Environment.CurrentDirectory;
            try
            {
                using (var h = HostHarness.Start())
                {
                    h.Select(1001);
                    // No browser here: the command throws and the host carries on.
                    h.Run(Name, "Print TW Invoice");

                    // Mono tries the URL as a program path relative to the working directory
                    // first, so a script at that path stands in for the browser.
                    var page = Path.Combine(dir, "http:", "127.0.0.1", "PdfFormsDemo");
                    Directory.CreateDirectory(page);
                    // The script's path must spell out the command's URL character for character,
                    // query included, for the process start to find it.
                    var script = Path.Combine(page, "TWInvoice.aspx?Id=97BFD7FB-F1DE-5FBE-B011-E647293C8B84");
                    // When run, the script creates a marker file named after itself with .opened
                    // appended, the only sign the test gets that the URL was launched.
                    File.WriteAllText(script, "#!/bin/sh\ntouch \"$0.opened\"\n");
                    // chmod +x makes the script runnable; WaitForExit ensures the bit is set
                    // before the command runs.
                    System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
                    // Set only after the first run, so that run finds no script and goes down the
                    // failing path.
                    Environment.CurrentDirectory = dir;
                    h.Run(Name, "Print TW Invoice");
                    // Polls up to 50 times at 100 ms, about five seconds, because the launched
                    // process runs on its own.
                    for (int i = 0; i < 50 && !File.Exists(script + ".opened"); i++)
                    {
                        Thread.Sleep(100);
                    }
                    Assert.True(File.Exists(script + ".opened"));
                }
            }
            finally
            {
                // Restored before the delete, since the directory being removed is the current
                // one.
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
