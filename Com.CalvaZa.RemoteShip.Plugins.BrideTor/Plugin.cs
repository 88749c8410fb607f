/*
 * Adds order export, ship-date import, invoice printing and an about box to a plugin host,
 * exposing them as four commands bound to handlers in the constructor. Export and Import each open
 * a dialog modally and do their work in the dialog's Closing handler, where setting Cancel keeps
 * the dialog open for another try. Export writes one .xls row per shippable item, or per shippable
 * package item, of the chosen orders using NPOI. Import reads the order ID from column 2 and the
 * ship date from column 13 of such a sheet, loads those orders through the host, marks eligible
 * ones shipped and transmits the updates. Host must be assigned before any command runs, since
 * every handler calls it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.Common;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Reflection;
using System.Diagnostics;

namespace Com.CalvaZa.RemoteShip.Plugins.BrideTor
{
    public class Plugin : IPlugin
    {
        /// <summary>
        /// Built once in the constructor; the Commands property returns this same list, so changes
        /// a caller makes to it are seen here too.
        /// </summary>
        private List<Command> commands;
        IPluginHost host;
        IconHolder iconHolder;
        /// <summary>
        /// The dialogs are kept in fields so the Closing handlers, which receive only sender and
        /// event args, can read their DialogResult and FileName.
        /// </summary>
        ExportForm exportForm;
        ImportForm importForm;


        public Plugin()
        {
            commands = new List<Command>();
            // Each command binds its caption to one of this class's handlers; the final numbers 0
            // to 3 follow the order the commands are added.
            Command cmd = new Command("Export", new EventHandler(Export), true, true, false, 0);
            commands.Add(cmd);
            cmd = new Command("Import", new EventHandler(Import), true, true, false, 1);
            commands.Add(cmd);
            cmd = new Command("Print TH Invoice", new EventHandler(PrintInvoices), true, true, true, 2);
            commands.Add(cmd);
            cmd = new Command("About", new EventHandler(About), true, false, false, 3);
            commands.Add(cmd);

            iconHolder = new IconHolder();
        }

        public string Name
        {
            get { return "TH Logistics Plugin"; }
        }

        public List<Command> Commands
        {
            get { return commands; }
        }

        public IPluginHost Host
        {
            get { return host; }
            set { host = value; }
        }


        public ImageList IconList
        {
            get
            {
                if (iconHolder != null)
                    return iconHolder.imageList;
                return null;
            }
        }

        public void Export(object sender, EventArgs e)
        {
            // A new form is created for each run and disposed after ShowDialog returns, so no
            // dialog state carries over between exports; the handler is detached before disposing.
            exportForm = new ExportForm();
            exportForm.Closing += new System.ComponentModel.CancelEventHandler(exportForm_Closing);

            exportForm.ShowDialog();
            exportForm.Closing -= new System.ComponentModel.CancelEventHandler(exportForm_Closing);
            exportForm.Dispose();
        }

        public void Import(object sender, EventArgs e)
        {
            importForm = new ImportForm();
            importForm.Closing += new System.ComponentModel.CancelEventHandler(importForm_Closing);

            importForm.ShowDialog();
            importForm.Closing -= new System.ComponentModel.CancelEventHandler(importForm_Closing);
            importForm.Dispose();
        }

        #region Export

        void exportForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Closing without OK returns without setting Cancel, so the dialog simply closes.
                if (exportForm.DialogResult != DialogResult.OK)
                    return;

                string filename = exportForm.FileName;
                if (string.IsNullOrEmpty(filename))
                {
                    host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                    // Cancel keeps the dialog open so a file can be chosen; from the Hide call
                    // onward no path cancels, so the dialog closes after the export whether it
                    // succeeded or failed.
                    e.Cancel = true;
                    return;
                }

                exportForm.Hide();


                #region NASW-51639 get all orders shipped + fulfillment only
                List<Order> rows = null;

                System.Linq.Expressions.Expression<Func<Order, bool>> expression = null;
                // With fulfilment-only chosen, builds the predicate x => (int)x.ShipStatusId ==
                // (int)ShipStatus.FulFill, taking the getter from OrderUpdate by reflection;
                // otherwise the expression stays null and is passed to the host as null.
                if (exportForm.ExportFulFillOnly)
                {
                    var parameter = System.Linq.Expressions.Expression.Parameter(typeof(Order), "x");
                    expression = System.Linq.Expressions.Expression.Lambda<Func<Order, bool>>(
                        System.Linq.Expressions.Expression.Equal(
                            System.Linq.Expressions.Expression.Convert(
                                System.Linq.Expressions.Expression.Property(parameter,
                                    typeof(OrderUpdate).GetMethod("get_ShipStatusId", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null)),
                                typeof(int)),
                            System.Linq.Expressions.Expression.Constant((int)ShipStatus.FulFill, typeof(int))),
                        new System.Linq.Expressions.ParameterExpression[] { parameter });
                }
                // ExportAll chooses between the host's filtered order list and only the selected
                // orders; both calls take the same arguments.
                if (exportForm.ExportAll)
                    rows = host.GetFilteredOrdersList(expression, true, new List<Byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
                else
                    rows = host.GetSelectedOrdersList(expression, true, new List<Byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
                #endregion


                if (rows == null || rows.Count == 0)
                {
                    host.ShowWarningMessage("There is no data to export. Please check the carriers and statuses of the orders.", "No data");
                    return;
                }

                #region NASW-51639 new csv layout
                // Eighteen headers; their positions are the column indexes WriteRow fills, and
                // Import reads Order ID at index 2 and Ship Date at index 13 from the same layout.
                var headerCollection = new List<string>()
                {
                    "S No", "Distributor ID","Order ID","Order date","Ship-to Name","Add1","Add2","City","Region","Postal Code","Country","Tel No","Status",
                    "Ship Date", "Carrier", "SKU","Description", "Pcs"
                };
                #endregion


                // HSSFWorkbook produces the binary .xls format, which Import opens with the same
                // class.
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet();

                IRow headerRow = sheet.CreateRow(0);
                for (int i = 0; i < headerCollection.Count; i++)
                    headerRow.CreateCell(i).SetCellValue(headerCollection[i]);


                // Data rows start at 1 below the header, and counter serves both as the sheet row
                // index and as the S No value.
                int counter = 1;
                foreach (var row in rows)
                {
                    // Only shippable items are written. An item with package items is replaced by
                    // its shippable ones: an order with a kit of three shippable parts plus one
                    // plain shippable item gives four rows and none for the kit itself. A kit with
                    // no shippable parts gives no row.
                    if (row.OrderItems != null && row.OrderItems.Count > 0)
                    {
                        foreach (var item in row.OrderItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                        {
                            if (item.PackageItems != null && item.PackageItems.Count > 0)
                            {
                                foreach (var childItem in item.PackageItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                                {
                                    WriteRow(row, childItem, sheet, counter);
                                    counter++;
                                }
                            }
                            else
                            {
                                WriteRow(row, item, sheet, counter);
                                counter++;
                            }
                        }
                    }
                }

                #region NASW-51639 new csv layout
                // The 18 matches the header count; autosizing after all rows exist lets the widths
                // fit the data.
                for (int i = 0; i < 18; i++)
                #endregion
                    sheet.AutoSizeColumn(i);

                // FileMode.Create overwrites an existing file of that name.
                using (FileStream fs = new FileStream(filename, FileMode.Create))
                {
                    workbook.Write(fs);
                    fs.Close();
                }


                // The message counts orders, not sheet rows, so three orders with two items each
                // report 3.
                host.ShowInfoMessage(
                    "Successfully exported " + rows.Count.ToString() + " orders."
                    , "Export completed");
            }
            catch (Exception ex)
            {
                host.ShowWarningMessage(ex.Message, "Export Error");
            }

        }

        /// <summary>
        /// Order fields go into columns 1 to 11, a fixed Pending Ship status into 12, and carrier
        /// and item details into 14 to 17, with the country written as its code. No cell is created
        /// at 13, so Ship Date stays blank to be filled in before import.
        /// </summary>
        private void WriteRow(Order order, OrderItem item, ISheet sheet, int rowIndex)
        {
            IRow row = sheet.CreateRow(rowIndex);

            row.CreateCell(0).SetCellValue(rowIndex);
            row.CreateCell(1).SetCellValue(order.CustomerId);
            row.CreateCell(2).SetCellValue(order.Id);
            row.CreateCell(3).SetCellValue(order.Date.ToString());
            row.CreateCell(4).SetCellValue(order.ShippingName);
            row.CreateCell(5).SetCellValue(order.ShippingAddressLine1);
            row.CreateCell(6).SetCellValue(order.ShippingAddressLine2);
            row.CreateCell(7).SetCellValue(order.ShippingCity);
            row.CreateCell(8).SetCellValue(order.ShippingRegion);
            row.CreateCell(9).SetCellValue(order.ShippingPostalCode);
            row.CreateCell(10).SetCellValue(order.ShippingCountry.Code);
            row.CreateCell(11).SetCellValue(order.ShippingPhoneNumber);
            row.CreateCell(12).SetCellValue("Pending Ship");
            row.CreateCell(14).SetCellValue(order.CarrierServiceType.Carrier);
            row.CreateCell(15).SetCellValue(item.SKU);
            row.CreateCell(16).SetCellValue(item.Description);
            row.CreateCell(17).SetCellValue(item.Quantity);
        }

        #endregion

        #region Import

        void importForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // As in export, closing without OK ends here and lets the dialog close.
            if (importForm.DialogResult != DialogResult.OK)
                return;

            string filename = importForm.FileName;
            if (string.IsNullOrEmpty(filename))
            {
                host.ShowWarningMessage("Please select a file", "Invalid file name");
                e.Cancel = true;
                return;
            }

            try
            {
                // Keyed by order ID so each ID is taken once: when an ID appears on several rows,
                // the first row with a valid ID and date wins.
                Dictionary<int, UpdateInfo> ids = new Dictionary<int, UpdateInfo>();

                using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(fileStream);
                    ISheet sheet = workbook.GetSheetAt(0);
                    // Only the first sheet is read.
                    if (sheet == null || sheet.PhysicalNumberOfRows == 0)
                    {
                        host.ShowWarningMessage("There is no data to import", "No data");
                        e.Cancel = true;
                        return;
                    }

                    // Row 0 is the header and is skipped. The loop runs to the last row number,
                    // so rows after a blank row are read too; GetRow returns null for a blank row,
                    // which is skipped.
                    for (int i = 1; i <= sheet.LastRowNum; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        if (row == null)
                            continue;
                        // Both cells go through ReadCellString, so numeric, date and text cells
                        // all arrive as strings before parsing.
                        string idString = ReadCellString(row.GetCell(2));
                        string shipDateString = ReadCellString(row.GetCell(13));

                        if (!string.IsNullOrEmpty(idString) && !string.IsNullOrEmpty(shipDateString))
                        {
                            // A row whose ID is not an integer, or whose date DateTime.Parse
                            // rejects in the current culture, is dropped by the empty catch, as is
                            // an ID of 0. A numeric ID cell of 12345 reads as "12345" and parses,
                            // while 12.5 reads as "12.5" and makes int.Parse throw.
                            try
                            {
                                int id = int.Parse(idString);
                                DateTime? shipDate = DateTime.Parse(shipDateString);

                                if (id != 0 && shipDate != null && !ids.ContainsKey(id))
                                {
                                    UpdateInfo info = new UpdateInfo() { OrderId = id, ShipDate = shipDate.Value };
                                    ids.Add(id, info);
                                }
                            }
                            catch { }
                        }
                    }

                    fileStream.Close();
                }

                // Cancel keeps the dialog open here too, as it does for an empty sheet.
                if (ids.Count == 0)
                {
                    host.ShowWarningMessage("The file did not contain any orders", "No orders");
                    e.Cancel = true;
                    return;
                }

                host.ShowSplash("Please wait while the orders are retrieved from the central database...");
                // Orders are loaded by ID before the loop so GetOriginalRowById can find them; an
                // ID the host does not return gives null and is skipped.
                host.ReadOrders(ids.Keys.ToList());

                host.ShowSplash("Please wait while orders are updated with the imported information...");

                foreach (KeyValuePair<int, UpdateInfo> kp in ids)
                {
                    Order row = host.GetOriginalRowById(kp.Key);

                    if (row != null)
                    {
                        // Only orders still Pending Ship or FulFill move to Shipped; orders in any
                        // other status keep their status and dates.
                        if (row.ShipStatusId == ShipStatus.PendingShip || row.ShipStatusId == ShipStatus.FulFill)
                        {
                            row.ShipStatusId = ShipStatus.Shipped;
                            DateTime shipDate = kp.Value.ShipDate;
                            row.ShippingDateLocal = shipDate;
                            // The local date is stored as read and ShippingDate adds
                            // host.TimeOffset; with an offset of two hours, a sheet date of 10:00
                            // gives a ShippingDate of 12:00.
                            row.ShippingDate = shipDate.Add(host.TimeOffset);
                        }
                    }
                }

                host.HideSplash();
                // Changes are made to the host's rows in memory and sent in one TransmitUpdates
                // call once the splash is hidden.
                host.TransmitUpdates();
            }
            catch (IOException)
            {
                // Only IOException is handled here, such as a file held open by another program;
                // Cancel keeps the dialog open so the import can be retried.
                host.ShowStopMessage("Can't open file. Please make sure the files is not opened by other programs", "File open error");
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Turns a cell into text for parsing; a missing cell gives null, which the import loop
        /// treats like an empty value.
        /// </summary>
        private string ReadCellString(ICell cell)
        {
            if (cell == null)
                return null;

            // A formula cell is read by the type of its cached result.
            switch (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType)
            {
                case CellType.Numeric:
                    // Date-formatted numbers come back as DateTime text in the current culture,
                    // which DateTime.Parse in the import loop reads in that same culture; other
                    // numbers use double.ToString.
                    if (DateUtil.IsCellDateFormatted(cell))
                        return cell.DateCellValue.ToString();
                    else
                        return cell.NumericCellValue.ToString();
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                default:
                    // Every other cell type goes through StringCellValue, which throws for an
                    // error cell.
                    return cell.StringCellValue;
            }
        }

        #endregion

        public void About(object sender, EventArgs e)
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();

            #region NASW-51639 amended
            host.ShowInfoMessage(String.Format("TH Logistics Plugin for RemoteShip." +
                                               "\r\n" + 
                                               "Version:{0}" +
                                               "\r\n" +
                                               "{1}",
                assembly.GetName().Version.ToString(), 
                System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location).LegalCopyright),
                "About TH Logistics Plugin");
            #endregion

        }



        public void PrintInvoices(object sender, EventArgs e)
        {
            // The selection is read with no expression or status arguments, so orders are not
            // narrowed by status here.
            List<Order> orders = host.GetSelectedOrdersList(null, false, null, 0, false);
            if (orders == null || orders.Count == 0)
            {
                host.ShowWarningMessage("Please select an order", "No orders selected");
                return;
            }
            // At most 50 orders go into one request; above that nothing is opened.
            if (orders.Count > 50)
            {
                host.ShowWarningMessage("You have selected more then 50 orders." + 
                    "Only 50 orders can be printed at a time. ", "Too many orders selected");
                return;
            }

            // Uppercased SecureIds are joined with commas and no trailing comma, so three orders
            // give three IDs separated by two commas.
            string ids = string.Empty;
            for (int i = 0; i < orders.Count; i++)
            {
                ids = ids + orders[i].SecureId.ToString().ToUpper();
                if (i < orders.Count - 1)
                    ids = ids + ",";
            }

            string baseFolder, domain;
            // The mode picks the folder and the connection string together, so the invoice page
            // comes from the host named in the active mode's connection string.
            if (host.LiveModeActive)
            {
                baseFolder = "PdfForms";
                domain = ParseDomain(host.ConnectionStringLive);
            }
            else
            {
                baseFolder = "PdfFormsDemo";
                domain = ParseDomain(host.ConnectionStringDemo);
            }


            // The URL is passed to Process.Start, which opens it through the shell; the IDs are
            // appended to the query without encoding.
            Process.Start("http://" + domain + "/" + baseFolder + "/THInvoice.aspx?Id=" + ids);
        }

        private string ParseDomain(string url)
        {
            // Only the host part of the parsed URI is kept, so any scheme, port or path in the
            // string is dropped.
            Uri uri = new Uri(url);

            return uri.Host;
        }
    }

    /// <summary>
    /// Holds one parsed import row; OrderId repeats the dictionary key it is stored under.
    /// </summary>
    class UpdateInfo
    {
        public int OrderId { get; set; }
        public DateTime ShipDate { get; set; }
    }
}
