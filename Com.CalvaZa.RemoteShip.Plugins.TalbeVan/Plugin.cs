/*
 * Exports paid, captured orders from a host application to an Excel .xls sheet and imports ship
 * dates and tracking numbers back from one, using NPOI. The constructor registers five commands
 * whose handlers are the public methods below. Host must be set before any command runs, because
 * the handlers call it without a null check. Export and Import open a modal form and do their real
 * work in that form's Closing handler, where setting Cancel keeps the dialog open after bad input.
 * BuildRow writes one sheet row per order item, and the check-digit helpers compute one of its
 * cells from the invoice number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.Common;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using Com.CalvaZa.RemoteShip.Plugins.TalbeVan.Properties;

namespace Com.CalvaZa.RemoteShip.Plugins.TalbeVan
{
    /// <summary>
    /// Plugin entry point that the host reads through IPlugin: Name, Commands, Host and IconList,
    /// plus the command handlers that those Command objects point to.
    /// </summary>
    public class Plugin : IPlugin
    {
        /// <summary>
        /// Built once in the constructor and returned as the same list instance by Commands, so
        /// anything the host adds or removes changes this plugin's list.
        /// </summary>
        private List<Command> commands;
        private IPluginHost host;
        private IconHolder iconHolder;
        /// <summary>
        /// The dialog fields are kept at class level because the Closing handlers have to read
        /// DialogResult, FileName and the option flags from the form that is currently open. Each
        /// field is replaced when its command runs again.
        /// </summary>
        private ExportForm exportForm;
        private ConfigureForm confForm;
        private ImportForm importForm;

        public Plugin()
        {
            commands = new List<Command>();
            Command cmd;

            // Each command pairs a caption with its handler. The last argument counts up from 0 to
            // 4 in the same order the commands are added.
            cmd = new Command("Export", new EventHandler(Export), true, true, false, 0);
            commands.Add(cmd);

            cmd = new Command("Import", new EventHandler(Import), true, true, false, 1);
            commands.Add(cmd);

            cmd = new Command("Print TW Invoice", new EventHandler(PrintInvoices), false, false, true, 2);
            commands.Add(cmd);

            cmd = new Command("Configure", new EventHandler(Configure), true, false, false, 3);
            commands.Add(cmd);

            cmd = new Command("About", new EventHandler(About), true, false, false, 4);
            commands.Add(cmd);

            iconHolder = new IconHolder();

            // Check to see if the stored application version is the current version. If not, update it. 
            string currentVer = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // ApplicationSettingsBase.Upgrade copies user settings from the previous assembly
            // version's config. The stored version is then set to the current one and saved, so
            // the upgrade runs only once per new version.
            if (Settings.Default.ApplicationVersion != currentVer)
            {
                Settings.Default.Upgrade();
                Settings.Default.ApplicationVersion = currentVer;
                Settings.Default.Save();
            }
        }

    #region IPlugin Members

        /// <summary>
        /// Gets the name of this plugin.
        /// </summary>
        public string Name
        {
			get{return "TalbeVan Plugin";}
        }
        /// <summary>
        /// Gets the commands exposed by this plugin.
        /// </summary>
        public List<Command> Commands
        {
            get{return commands;}
        }
        /// <summary>
        /// Gets or sets an IPluginHost instance.
        /// </summary>
        public IPluginHost Host
        {
            get{return host;}
            set{host = value;}
        }
        /// <summary>
        /// Icons that are displayed for menu items, toolbar buttons etc.
        /// </summary>
		public ImageList IconList
        {
            // Returns null when no icon holder exists, so the host has to accept a plugin without
            // icons.
            get
            {
                if (iconHolder != null)
                {
                    return iconHolder.imageList;
                }
                return null;
            }
        }

    #endregion

        #region Commands
        /// <summary>
        /// The default file name is Settings.FilePrefix followed by today's date as eight digits,
        /// yyyyMMdd. The Closing handler is attached only while the dialog is shown and is removed
        /// before the form is disposed.
        /// </summary>
        public void Export(object sender, EventArgs e)
        {
            exportForm = new ExportForm();
            exportForm.FileName = Settings.Default.FilePrefix + DateTime.Today.ToString("yyyyMMdd");
            exportForm.Closing += new CancelEventHandler(exportForm_Closing);
            exportForm.ShowDialog();
            exportForm.Closing -= new CancelEventHandler(exportForm_Closing);
            exportForm.Dispose();
        }

        /// <summary>
        /// Same pattern as Export. All of the reading and updating happens in importForm_Closing
        /// before the dialog is allowed to close.
        /// </summary>
        public void Import(object sender, EventArgs e)
        {
            importForm = new ImportForm();
            importForm.Closing += new CancelEventHandler(importForm_Closing);
            importForm.ShowDialog();
            importForm.Closing -= new CancelEventHandler(importForm_Closing);
            importForm.Dispose();
        }

        /// <summary>
        /// Reads the first sheet of the chosen .xls file, collects one UpdateInfo per order id,
        /// loads those orders from the host, marks them shipped, and transmits the changes if
        /// SaveChanges is set. Cancelling or closing without OK skips all of it. Every warning path
        /// sets e.Cancel, so the dialog stays open for another try.
        /// </summary>
        private void importForm_Closing(object sender, CancelEventArgs e)
        {
            if (importForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            string fileName = importForm.FileName;
            if (string.IsNullOrEmpty(fileName))
            {
                host.ShowWarningMessage("Please select a file", "Invalid file name");
                e.Cancel = true;
                return;
            }
            try
            {
                // Keyed by order id, so when the same id appears on several rows, only the first
                // row with a valid id and date is kept.
                var updateInfo = new Dictionary<int, UpdateInfo>();
                // read from excel file and build input object
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(fs);
                    ISheet sheet = workbook.GetSheetAt(0);
                    // PhysicalNumberOfRows counts rows that physically exist, so a sheet holding
                    // only the header row gets past this check and is then caught by the
                    // empty-dictionary check below.
                    if (sheet == null || sheet.PhysicalNumberOfRows == 0)
                    {
                        host.ShowWarningMessage("There is no data to import", "No data");
                        e.Cancel = true;
                        return;
                    }

                    // Row 0 is treated as a header row. The loop runs to the last row number, so
                    // rows after a blank row are read too; GetRow returns null for a blank row,
                    // which is skipped.
                    for (int i = 1; i <= sheet.LastRowNum; i++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(i);
                        if (row == null)
                        {
                            continue;
                        }
                        // The expected layout is order id in column 1, ship date in column 3 and
                        // tracking number in column 4, all zero-based. Rows with an empty id are
                        // ignored.
                        var orderId = ReadCellString(row.GetCell(1));
                        if (!string.IsNullOrEmpty(orderId))
                        {
                            try
                            {
                                var shippingDate = ReadCellString(row.GetCell(3));
                                var trackingNumber = ReadCellString(row.GetCell(4));
                                // Int32.Parse or ParseExact throw on a bad id or date, for example
                                // "1001.5" or a date not in yyyyMMdd form. The empty catch below
                                // then drops just that row and the import continues.
                                var info = new UpdateInfo
                                    {
                                        OrderId = Int32.Parse(orderId),
                                        ShipDate = DateTime.ParseExact(shippingDate, "yyyyMMdd", null),
                                        TrackingNumber = trackingNumber
                                    };
                                if (!updateInfo.ContainsKey(info.OrderId))
                                {
                                    updateInfo.Add(info.OrderId, info);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    fs.Close();
                }

                if (updateInfo.Count == 0)
                {
                    host.ShowWarningMessage("The file did not contain any orders", "No orders");
                    e.Cancel = true;
                    return;
                }

                // read from central database
                host.ShowSplash("Please wait while the orders are retrieved from the central database...");
                // Loads the orders into the host before the loop, so that GetOriginalRowById can
                // find them. Ids that the database does not return come back as null and are
                // skipped.
                host.ReadOrders(updateInfo.Keys.ToList());

                host.ShowSplash("Please wait while orders are updated with the imported information...");
                foreach (var item in updateInfo)
                {
                    var order = host.GetOriginalRowById(item.Key);
                    if (order != null)
                    {
                        // In pending-only mode, only pending-ship orders are updated. Otherwise
                        // every order that was found is marked as shipped, even one that was
                        // already shipped.
                        if (order.ShipStatusId == ShipStatus.PendingShip && importForm.PendingShipOnly || !importForm.PendingShipOnly)
                        {
                            order.ShipStatusId = ShipStatus.Shipped;
                            order.TrackingNumber = item.Value.TrackingNumber;
                            order.ShippingDateLocal = item.Value.ShipDate;
                            // ShippingDateLocal keeps the date exactly as imported, and
                            // ShippingDate is that value shifted by the host's TimeOffset.
                            order.ShippingDate = item.Value.ShipDate.Add(host.TimeOffset);
                        }
                    }
                }

                host.HideSplash();
                // Without SaveChanges, the orders are changed only inside the host and nothing is
                // transmitted.
                if (importForm.SaveChanges)
                {
                    host.TransmitUpdates();
                }
            }
            catch (IOException)
            {
                host.ShowStopMessage("Can't open file. Please make sure the files is not opened by other programs", "File open error");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Turns any cell into text so ids and dates can be parsed the same way whether they were
        /// typed as numbers or as text. A null cell gives null, which the caller treats as empty.
        /// For example, a numeric id cell holding 1001 comes back as "1001".
        /// </summary>
        private string ReadCellString(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }

            switch (cell.CellType)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        // A date-formatted cell becomes text in the yyyyMMdd form that the ship
                        // date column is parsed with.
                        return cell.DateCellValue.ToString("yyyyMMdd");
                    }
                    else
                    {
                        return cell.NumericCellValue.ToString();
                    }
                default:
                    // Every non-numeric type, not only text, is read through StringCellValue.
                    return cell.StringCellValue;
            }
        }

        /// <summary>
        /// Collects the orders, builds the EDI sheet and writes it to the chosen file. The no-data
        /// return leaves e.Cancel unset, so the dialog closes after the warning.
        /// </summary>
        private void exportForm_Closing(object sender, CancelEventArgs e)
        {
            if(exportForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            string fileName = exportForm.FileName;
            if (string.IsNullOrEmpty(fileName))
            {
                host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                e.Cancel = true;
                return;
            }

            List<Order> orders = null;
            // ExportAll takes the host's filtered list, and otherwise only the selected orders.
            // Both are restricted to the Paid ship status and the Captured payment status.
            if (exportForm.ExportAll)
            {
                orders = host.GetFilteredOrdersList(null, true, new List<byte>(){ShipStatus.Paid}, (byte)PaymentStatus.Captured, true);

            }
            else
            {
                orders = host.GetSelectedOrdersList(null, true, new List<byte>(){ShipStatus.Paid}, (byte)PaymentStatus.Captured, true);
            }

            if (orders == null || orders.Count == 0)
            {
                host.ShowWarningMessage("There is no data to export", "No data");
                return;
            }

            // The dialog is hidden while the workbook is built and written, so it is out of the
            // way during that work and during the messages that follow.
            exportForm.Hide();

            // set heading
            List<string> headerList = new List<string>();
            // Header order sets the column positions: BuildRow writes each value at the zero-based
            // index of its header here, and columns it never writes stay blank.
            headerList.Add("客戶代號");
            headerList.Add("訂單類型");
            headerList.Add("批次單號");
            headerList.Add("內部訂單號碼");
            headerList.Add("網購訂單號碼");
            headerList.Add("送貨單號");
            headerList.Add("其它單號");
            headerList.Add("訂單日期");
            headerList.Add("指送日期");
            headerList.Add("指送時間");
            headerList.Add("會員代號");
            headerList.Add("會員名稱");
            headerList.Add("收貨人代號");
            headerList.Add("收貨人名稱");
            headerList.Add("收貨人電話");
            headerList.Add("郵遞區號");
            headerList.Add("收貨人地址");
            headerList.Add("備註");
            headerList.Add("產品序號");
            headerList.Add("產品料號");
            headerList.Add("數量");
            headerList.Add("總項次");
            headerList.Add("總數量");
            headerList.Add("產品狀況");
            headerList.Add("屬性一");
            headerList.Add("屬性二");
            headerList.Add("屬性三");
            headerList.Add("屬性四");
            headerList.Add("屬性五");
            headerList.Add("屬性六");
            headerList.Add("屬性七");
            headerList.Add("屬性八");
            headerList.Add("公司編號");
            headerList.Add("公司名稱");
            headerList.Add("公司電話");
            headerList.Add("業務員代號");
            headerList.Add("業務員名稱");
            headerList.Add("發票客戶代號");
            headerList.Add("發票客戶名稱");
            headerList.Add("發票統一編號");
            headerList.Add("身分證字號");
            headerList.Add("發票地址");
            headerList.Add("發票備註");
            headerList.Add("發票日期");
            headerList.Add("發票號碼");
            headerList.Add("檢查號碼");
            headerList.Add("應稅");
            headerList.Add("零稅率");
            headerList.Add("免稅");
            headerList.Add("發票聯數");
            headerList.Add("發票類型");
            headerList.Add("列印人");
            headerList.Add("發票品號");
            headerList.Add("營業稅率");
            headerList.Add("產品單價");
            headerList.Add("單價列印");
            headerList.Add("發票金額");
            headerList.Add("發票稅額");
            headerList.Add("銷售額合計");
            headerList.Add("發票稅額合計");
            headerList.Add("發票總計");
            headerList.Add("代印發票");
            headerList.Add("產品名稱");
            headerList.Add("信用卡");

            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("EDI");
            IRow row = sheet.CreateRow(0);
            for (int j = 0; j < headerList.Count; j++)
            {
                row.CreateCell(j).SetCellValue(headerList[j]);
            }

            // Row 0 holds the header. Each item gets its own row, followed by one shipping row per
            // order. For example, an order with two items fills rows 1, 2 and 3, and the next
            // order starts at row 4. Orders without items produce no rows at all.
            int currentRow = 1;
            foreach (var order in orders)
            {
                if (order.OrderItems != null && order.OrderItems.Count > 0)
                {
                    foreach (var item in order.OrderItems)
                    {
                        BuildRow(order, item, sheet, currentRow);
                        currentRow++;
                    }

                    // add shipping 
                    OrderItem shipping = new OrderItem(){ SKU = "0", Description = "配送處理費", Quantity = 1, PriceLocal = order.ShippingTotalLocal, DiscountSumLocal = 0.00m, TaxAmountLocal = order.ShippingTaxLocal};
                    BuildRow(order, shipping, sheet, currentRow);
                    currentRow++;
                }
            }

            // Sizes the columns from index 0 through 62, matching the header positions.
            for (int i = 0; i < 63; i++)
            {
                sheet.AutoSizeColumn(i);
            }

            // Write out the workbook and close it
            try
            {
                // FileMode.Create overwrites any existing file with the same name.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    workbook.Write(fs);
                    fs.Close();
                }
            }
            catch (IOException)
            {
                host.ShowStopMessage("Can't open file. Please make sure the files is not opened by other programs", "File open error");
                // The dialog was hidden above; it is shown again so the user can close the file or
                // pick another.
                exportForm.Show();
                e.Cancel = true;
                return;
            }
            // The count is of orders, not of sheet rows, which also include the shipping lines.
            host.ShowInfoMessage("Successfully exported " + orders.Count + " orders.", "Export completed");
        }

        /// <summary>
        /// Fills one sheet row for a single item of an order. Order-level values such as names,
        /// address, invoice data and totals repeat on every row of that order, and the item-level
        /// values are the SKU, quantity, prices, tax and description.
        /// </summary>
        private void BuildRow(Order order, OrderItem item, ISheet sheet, int rowIdx)
        {
            IRow row = sheet.CreateRow(rowIdx);
            row.CreateCell(0).SetCellValue(Settings.Default.CustomerId);
            row.CreateCell(2).SetCellValue(Settings.Default.BatchId);
            row.CreateCell(3).SetCellValue(order.Id);
            row.CreateCell(5).SetCellValue(order.Id);
            row.CreateCell(7).SetCellValue(order.Date.ToString("yyyyMMdd"));
            row.CreateCell(10).SetCellValue(order.CustomerId);
            row.CreateCell(11).SetCellValue(order.BillingName);
            row.CreateCell(12).SetCellValue(order.CustomerId);
            row.CreateCell(13).SetCellValue(order.ShippingName);
            row.CreateCell(14).SetCellValue(order.ShippingPhoneNumber);
            // The postal code and first address line are joined with a space. The same text is
            // reused for the invoice address in column 41.
            string zipAddr = order.ShippingPostalCode + " " + order.ShippingAddressLine1;
            row.CreateCell(16).SetCellValue(zipAddr);

            row.CreateCell(19).SetCellValue(item.SKU);
            int quantity = item.Quantity;
            row.CreateCell(20).SetCellValue(quantity);

            // Column 23 always gets the constant 1, even on the shipping row.
            row.CreateCell(23).SetCellValue(1);

            row.CreateCell(32).SetCellValue(Settings.Default.CompanyId);
            row.CreateCell(33).SetCellValue(Settings.Default.CompanyName);
            row.CreateCell(34).SetCellValue(Settings.Default.CompanyPhone);
            row.CreateCell(38).SetCellValue(order.Customer.Name);
            // Only one of the two columns is written: the company tax id goes in column 39 when it
            // is present, and otherwise the customer's TaxId goes in column 40.
            if (!string.IsNullOrEmpty(order.Customer.CompanyTaxId))
            {
                row.CreateCell(39).SetCellValue(order.Customer.CompanyTaxId);
            }
            else
            {
                row.CreateCell(40).SetCellValue(order.Customer.TaxId);
            }
            

            row.CreateCell(41).SetCellValue(zipAddr);

            if (order.InvoiceDateLocal != null)
            {
                row.CreateCell(43).SetCellValue(order.InvoiceDateLocal.Value.ToString("yyyyMMdd"));
            }
            // The check digit in column 45 is written only together with an invoice number.
            // GetInvoiceCheckDigit yields 0 for any number that is not exactly ten characters
            // long.
            if (!string.IsNullOrEmpty(order.InvoiceNumber))
            {
                row.CreateCell(44).SetCellValue(order.InvoiceNumber);
                row.CreateCell(45).SetCellValue(GetInvoiceCheckDigit(order.InvoiceNumber));
            }

            row.CreateCell(46).SetCellValue("Y");
            row.CreateCell(47).SetCellValue("N");
            row.CreateCell(48).SetCellValue("N");
            row.CreateCell(49).SetCellValue(Settings.Default.InvoiceCopy);
            row.CreateCell(50).SetCellValue(Settings.Default.InvoiceType);
            row.CreateCell(51).SetCellValue(Settings.Default.PrintedBy);

            row.CreateCell(53).SetCellValue(Convert.ToDouble(Settings.Default.SaleTax));
            // The price plus the discount sum is treated as the line amount before discount.
            // Column 54 divides it by the quantity, and column 56 keeps the whole amount. For
            // example, a price of 180, a discount sum of 20 and a quantity of 2 give 100 in column
            // 54 and 200 in column 56.
            decimal unitPrice = item.PriceLocal + item.DiscountSumLocal;
            row.CreateCell(54).SetCellValue(Convert.ToDouble(unitPrice / quantity));
            if (Settings.Default.PrintUnitPrice)
            {
                row.CreateCell(55).SetCellValue("Y");
            }
            else
            {
                row.CreateCell(55).SetCellValue("N");
            }
            row.CreateCell(56).SetCellValue(Convert.ToDouble(unitPrice));
            row.CreateCell(57).SetCellValue(Convert.ToDouble(item.TaxAmountLocal));
            // Column 58 is the order subtotal plus shipping, and columns 59 and 60 are the order's
            // tax and grand totals, so these three are the same on every row of one order.
            row.CreateCell(58).SetCellValue(Convert.ToDouble(order.SubTotalLocal + order.ShippingTotalLocal));
            row.CreateCell(59).SetCellValue(Convert.ToDouble(order.TaxTotalLocal));
            row.CreateCell(60).SetCellValue(Convert.ToDouble(order.OrderTotalLocal));
            // Column 61 is "Y" only when the PrintInvoiceOnly setting is on and the order total is
            // above zero. Zero-total orders always get "N".
            if (Settings.Default.PrintInvoiceOnly && order.OrderTotalLocal > 0)
            {
                row.CreateCell(61).SetCellValue("Y");
            }
            else
            {
                row.CreateCell(61).SetCellValue("N");
            }

            row.CreateCell(62).SetCellValue(item.Description);

            // The card number comes only from the first transaction in the order.
            if (order.OrderTransactions != null && order.OrderTransactions.Count > 0)
            {
                row.CreateCell(63).SetCellValue(order.OrderTransactions[0].CardNumber);
            }
        }

        /// <summary>
        /// Opens the settings dialog modally. Whatever it saves is read from Settings.Default the
        /// next time an export runs.
        /// </summary>
        public void Configure(object sender, EventArgs e)
        {
            confForm = new ConfigureForm();
            confForm.ShowDialog();
            confForm.Dispose();
        }

        /// <summary>
        /// Opens the invoice page for the first selected order only, even when several are
        /// selected. The page is taken from the live or demo site according to the host's mode.
        /// </summary>
        public void PrintInvoices(object sender, EventArgs e)
        {
            List<Order> list = host.GetSelectedOrdersList(null, false, null, (byte)PaymentStatus.None, false);
            if (list == null || list.Count == 0)
            {
                host.ShowWarningMessage("Please select an order", "No orders selected");
                return;
            }

            // SecureId is sent in upper case as the Id query value, for example
            // "…/PdfForms/TWInvoice.aspx?Id=" followed by that id.
            string secureId = list[0].SecureId.ToString().ToUpper();
            string dir;
            string domain;
            if (host.LiveModeActive)
            {
                dir = "PdfForms";
                domain = ParseDomain(host.ConnectionStringLive);
            }
            else
            {
                dir = "PdfFormsDemo";
                domain = ParseDomain(host.ConnectionStringDemo);
            }
            string url = "http://" + domain + "/" + dir + "/TWInvoice.aspx?Id=" + secureId;
            // Starting a process with a URL opens it in the system's default browser.
            Process.Start(url);
        }

        /// <summary>
        /// Keeps only the host name of an absolute URI. A connection string that is not an absolute
        /// URI makes the Uri constructor throw UriFormatException.
        /// </summary>
        private string ParseDomain(string url)
        {
            return new Uri(url).Host;
        }

        /// <summary>
        /// Shows the assembly version and the LegalCopyright attribute read from the assembly file.
        /// </summary>
        public void About(object sender, EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            host.ShowInfoMessage(
                string.Format("TalbeVan Plugin for RemoteShip.\r\nVersion:{0}\r\n{1}", 
                    assembly.GetName().Version.ToString(), 
                    FileVersionInfo.GetVersionInfo(assembly.Location).LegalCopyright
                ),
                "About TalbeVan Plugin");
        }
    #endregion

        #region Helpers
        /// <summary>
        /// Computes one check digit for a ten-character invoice number; any other length, or null,
        /// returns 0. Each character's value is multiplied by a fixed weight for its position. At
        /// odd positions only the first digit of that product is kept, and only when the product
        /// has two or more digits; otherwise it counts as 0. At even positions everything after the
        /// first digit is kept, and a one-digit product stays as it is. The last two characters,
        /// read as a number and squared, are added to the sum, and the result is the sum mod 23,
        /// then mod 10.
        /// </summary>
        private int GetInvoiceCheckDigit(string invoice)
        {
            int checkDigit = 0;
            if (invoice != null && invoice.Length == 10)
            {
                char[] chars = invoice.ToCharArray();
                int[] products = new int[chars.Length];

                for (int i = 0; i <= chars.Length - 1; i++)
                {
                    products[i] = GetIntByChar(chars[i]) * GetPositionWeight(i);
                }

                int sum = 0;
                //將值帶入算法，算法是取得十位數＋個位數（剛好相反的位置）

                for (int i = 0; i < products.Length; i++)
                {
                    // Worked example for "1234567890". The products are 1, 4, 15, 12, 30, 30, 7,
                    // 72, 27 and 0, which reduce to 1, 0, 5, 1, 0, 3, 7, 7, 7 and 0, for a sum of
                    // 31. Adding 90 squared gives 8131, and 8131 mod 23 is 12, so the check digit
                    // is 2.
                    string digits = products[i].ToString();

                    if ((i + 1) % 2 == 0)
                    {
                        if (digits.Length > 1)
                        {
                            products[i] = int.Parse(digits.Substring(0, 1));
                        }
                        else
                        {
                            products[i] = 0;
                        }
                    }
                    else
                    {
                        if (digits.Length > 1)
                        {
                            // A letter's value times a weight can reach three digits. In that case
                            // Substring(1) keeps the last two digits, while the odd-position
                            // branch keeps only the first digit.
                            products[i] = int.Parse(digits.Substring(1));
                        }
                    }
                    sum = sum + products[i];
                }

                // The last two characters must parse as an integer, otherwise int.Parse throws a
                // FormatException here.
                int lastTwoDigits = int.Parse(invoice.Substring(8));
                sum = sum + System.Convert.ToInt32(System.Math.Pow(System.Convert.ToDouble(lastTwoDigits), 2));
                checkDigit = sum % 23 % 10;
            }
            return checkDigit;
        }


        /// <summary>
        /// 把大寫轉換成數字
        /// </summary>
        private int GetIntByChar(char val)
        {
            // Uppercase letters map to the fixed values listed below. A digit character maps to
            // its own value. Any other character, including lowercase letters, fails to parse and
            // counts as 0.
            switch (val)
            {
                case 'A': return 22;
                case 'B': return 24;
                case 'C': return 19;
                case 'D': return 27;
                case 'E': return 30;
                case 'F': return 25;
                case 'G': return 37;
                case 'H': return 38;
                case 'I': return 28;
                case 'J': return 35;
                case 'K': return 31;
                case 'L': return 26;
                case 'M': return 32;
                case 'N': return 34;
                case 'O': return 18;
                case 'P': return 29;
                case 'Q': return 15;
                case 'R': return 23;
                case 'S': return 21;
                case 'T': return 36;
                case 'U': return 13;
                case 'V': return 20;
                case 'W': return 16;
                case 'X': return 14;
                case 'Y': return 33;
                case 'Z': return 17;
                default:
                    int digit = 0;
                    try
                    {
                        digit = int.Parse(val.ToString());
                    }
                    catch { }
                    return digit;
            }
        }


        /// <summary>
        /// 反序取得相對應的乘數
        /// </summary>
        private int GetPositionWeight(int position)
        {
            // Gives the weight for each index from 0 to 9. Any other position gets a weight of 1,
            // but the caller only asks for positions below ten.
            switch (position)
            {
                case 0: return 1;
                case 1: return 2;
                case 2: return 5;
                case 3: return 3;
                case 4: return 6;
                case 5: return 5;
                case 6: return 1;
                case 7: return 9;
                case 8: return 3;
                case 9: return 7;
                default: return 1;
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds one parsed import row, keyed by OrderId in importForm_Closing. ShipDate is the date as
    /// imported, and TrackingNumber may be null when its cell is empty.
    /// </summary>
    class UpdateInfo
    {
        public int OrderId { get; set; }
        public DateTime ShipDate { get; set; }
        public string TrackingNumber { get; set; }
    }
}
