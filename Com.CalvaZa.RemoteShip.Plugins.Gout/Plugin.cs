/*
 * Adds two file commands and an About box to the host. Export writes host orders to a
 * comma-delimited UTF-8 text file, one row per purchased item. Import reads the first sheet of an
 * .xls workbook and marks the matching orders as shipped. Each command opens a modal form and does
 * its work in that form's Closing handler, so setting Cancel keeps the dialog open after a
 * validation or file error. Import parses rows into UpdateInfo objects, has the host load those
 * orders, changes the loaded copies, and transmits them only when the form asks to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using System.IO;
using NPOI.SS.UserModel;
using Com.CalvaZa.RemoteShip.PluginInterface;
using System.Diagnostics;
using Com.CalvaZa.RemoteShip.Common;
using System.Text;

namespace Com.CalvaZa.RemoteShip.Plugins.Gout
{
    /// <summary>
    /// The commands call into host without a null check, so Host must be set before any of them
    /// runs.
    /// </summary>
    public class Plugin : IPlugin
    {
        /// <summary>
        /// Separates the fields in the export header and in every row; TextQualify wraps text
        /// fields in quotes, so a comma inside a name or address does not split the field.
        /// </summary>
        const char delim = ',';

        List<Command> commands;
        IPluginHost host;
        IconHolder iconHolder;
        /// <summary>
        /// The forms are kept in fields so the Closing handlers can read their results; each
        /// command replaces the field with a new form and disposes it once the dialog returns.
        /// </summary>
        ExportForm exportForm;
        ImportForm importForm;

        public Plugin()
        {
            commands = new List<Command>();

            Command cmdExport = new Command("Export", Export, true, true, false, 0);
            commands.Add(cmdExport);

            Command cmdImport = new Command("Import", Import, true, true, false, 1);
            commands.Add(cmdImport);

            Command cmdAbout = new Command("About", About, true, false, false, 2);
            commands.Add(cmdAbout);

            iconHolder = new IconHolder();
        }

        public string Name
        {
            get { return "Gout Plugin"; }
        }

        public List<Command> Commands
        {
            get { return commands; }
        }

        public IPluginHost Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }
        
        public ImageList IconList
        {
            get { return iconHolder == null ? null : iconHolder.imageList; }
        }

        public void Export(object sender, EventArgs e)
        {
            exportForm = new ExportForm();

            // The handler is attached only for this modal call and removed before Dispose, so the
            // closing logic runs only while this dialog is shown.
            exportForm.Closing += exportForm_Closing;
            exportForm.ShowDialog();
            exportForm.Closing -= exportForm_Closing;
            exportForm.Dispose();
        }

        public void Import(object sender, EventArgs e)
        {
            // Import stops before any form is shown when CheckChangesAndHold returns false.
            if (!host.CheckChangesAndHold())
            {
                return;
            }

            importForm = new ImportForm();

            importForm.Closing += importForm_Closing;
            importForm.ShowDialog();
            importForm.Closing -= importForm_Closing;
            importForm.Dispose();
        }

        void importForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any result other than OK, including closing the window, lets the dialog close
            // without reading a file.
            if (importForm.DialogResult != System.Windows.Forms.DialogResult.OK)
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
                List<UpdateInfo> list = new List<UpdateInfo>();
                // The file is opened read-only; an IOException from opening or reading it is
                // caught below, and Cancel keeps the dialog open.
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook wkb = new HSSFWorkbook(fs);
                    ISheet sheet = wkb.GetSheetAt(0);
                    // A sheet holding only the header row passes this check and is caught later by
                    // the empty-list check.
                    if (sheet == null || sheet.PhysicalNumberOfRows == 0)
                    {
                        host.ShowWarningMessage("There is no data to import", "No data");
                        e.Cancel = true;
                        return;
                    }

                    // Row 0 is treated as the header. The loop runs to the last row number, so
                    // rows after a blank row are read too; GetRow returns null for a blank row,
                    // which is skipped.
                    for (int rowIndex = 1; rowIndex <= sheet.LastRowNum; rowIndex++)
                    {
                        HSSFRow row = (HSSFRow)sheet.GetRow(rowIndex);
                        if (row == null)
                        {
                            continue;
                        }

                        string cellOrderId = ReadCellString(row.GetCell(0));
                        // Only rows whose eighth column reads exactly "N" are imported; the
                        // comparison is case-sensitive, and a missing cell yields null, which
                        // never matches.
                        if (string.IsNullOrEmpty(cellOrderId) || (ReadCellString(row.GetCell(7)) != "N"))
                        {
                            continue;
                        }

                        try
                        {
                            // Column A holds the order id, C the ship date as yyyyMMddHHmmss text,
                            // D the tracking number and E the weight in kilograms; for example a
                            // weight cell of 5 becomes 11.00 pounds. A row whose fields fail to
                            // parse is left out without a message.
                            list.Add(new UpdateInfo
                            {
                                OrderId = int.Parse(cellOrderId),
                                ShipDate = DateTime.ParseExact(ReadCellString(row.GetCell(2)), "yyyyMMddHHmmss", null),
                                TrackingNumber = ReadCellString(row.GetCell(3)),
                                Weight = KilosToPounds(decimal.Parse(ReadCellString(row.GetCell(4))))
                            });
                        }
                        catch
                        {
                        }
                    }

                    fs.Close();
                }

                // Reached when every data row was skipped or failed to parse.
                if (list.Count == 0)
                {
                    host.ShowWarningMessage("The file did not contain any orders", "No orders");
                    e.Cancel = true;
                    return;
                }

                host.ShowSplash("Please wait while the orders are retrieved from the central database...");

                // All ids are loaded in one call before the lookups below; an id the host cannot
                // supply gives a null order, which is skipped.
                host.ReadOrders(list.Select(x => x.OrderId).ToList());

                host.ShowSplash("Please wait while orders are updated with the imported information...");

                // Rows are applied in file order, so when an order id appears twice, the later
                // row's values win.
                foreach (var item in list)
                {
                    Order order = host.GetOriginalRowById(item.OrderId);
                    if (order != null)
                    {
                        // Because && binds tighter than ||, this reads as (Pending or Processed,
                        // and PendingShipOnly) or not PendingShipOnly; with PendingShipOnly
                        // cleared, every found order is updated whatever its status.
                        if (((order.ShipStatusId == ShipStatus.Pending) ||
                            (order.ShipStatusId == ShipStatus.Processed)) && importForm.PendingShipOnly || !importForm.PendingShipOnly)
                        {
                            order.ShipStatusId = ShipStatus.Shipped;
                            order.TrackingNumber = item.TrackingNumber;
                            order.ShippingDateLocal = item.ShipDate;
                            // The file time is kept as local time, and the stored ShippingDate is
                            // shifted by host.TimeOffset; with an offset of five hours, 09:30
                            // becomes 14:30.
                            order.ShippingDate = item.ShipDate.Add(host.TimeOffset);
                            order.ShippingWeightTotal = item.Weight;
                        }
                    }
                }

                host.HideSplash();

                // Without SaveChanges, the edits stay on the orders the host has loaded and are
                // not transmitted here.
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

        public void About(object sender, EventArgs e)
        {
            Assembly assem = Assembly.GetExecutingAssembly();
            AssemblyName assemName = assem.GetName();
            Version ver = assemName.Version;
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assem.Location);
            host.ShowInfoMessage("Gout International Plugin for RemoteShip.\r\nVersion:" + ver.ToString() + "\r\n" + info.LegalCopyright, "About Gout International Plugin");
        }

        void exportForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (exportForm.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            if (string.IsNullOrEmpty(exportForm.FileName))
            {
                host.ShowWarningMessage("Please select a file for export", "Invalid file name");
                e.Cancel = true;
                return;
            }

            List<Order> list = null;
            // ExportFulFillOnly adds a predicate that keeps only Processed orders, and ExportAll
            // chooses the host's filtered list over its selected list; the remaining arguments are
            // the same in all four calls.
            if (exportForm.ExportFulFillOnly)
            {
                if (exportForm.ExportAll)
                {
                    list = host.GetFilteredOrdersList(x => x.ShipStatusId == ShipStatus.Processed, true, new List<byte>() { ShipStatus.Processed }, (byte)PaymentStatus.ApprovedFinal, true);
                }
                else
                {
                    list = host.GetSelectedOrdersList(x => x.ShipStatusId == ShipStatus.Processed, true, new List<byte>() { ShipStatus.Processed }, (byte)PaymentStatus.ApprovedFinal, true);
                }
            }
            else
            {
                if (exportForm.ExportAll)
                {
                    list = host.GetFilteredOrdersList(null, true, new List<byte>() { ShipStatus.Processed }, (byte)PaymentStatus.ApprovedFinal, true);
                }
                else
                {
                    list = host.GetSelectedOrdersList(null, true, new List<byte>() { ShipStatus.Processed }, (byte)PaymentStatus.ApprovedFinal, true);
                }
            }

            // Cancel is not set here, so the dialog closes after this warning.
            if (list == null || list.Count == 0)
            {
                host.ShowWarningMessage("There is no data to export", "No data");
                return;
            }

            exportForm.Hide();
            try
            {
                // FileMode.Create replaces an existing file of the same name.
                using (FileStream fs = new FileStream(exportForm.FileName, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        // The header names sixteen columns, in the order BuildRow writes its
                        // fields.
                        sw.WriteLine("Order Number" + delim + "Custumer Number" + delim + "Company Name" + delim + "Customer Name" + delim + "Address 1" + delim + "Address 2"
                            + delim + "Address 3" + delim + "Post Code" + delim + "City name" + delim + "Country code" + delim + "Telephone #" + delim + "Mobile tele #"
                            + delim + "E-mail Address" + delim + "Qty Ordered" + delim + "Product Ordered" + delim + "shippingMethode");

                        foreach (Order order in list)
                        {
                            // An order with no items writes no rows.
                            if (order.OrderItems != null && order.OrderItems.Count > 0)
                            {
                                var items = order.OrderItems.Where(x => x.ShipType == (byte)ItemType.Purchased);
                                foreach (var item in items)
                                {
                                    // A purchased item that has package items is written as one
                                    // row per purchased package item instead of itself; a bundle
                                    // holding three purchased parts gives three rows.
                                    if (item.PackageItems != null && item.PackageItems.Count > 0)
                                    {
                                        foreach (var subItem in item.PackageItems.Where(x => x.ShipType == (byte)ItemType.Purchased))
                                        {
                                            sw.WriteLine(BuildRow(order, subItem));
                                        }
                                    }
                                    else
                                    {
                                        sw.WriteLine(BuildRow(order, item));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                host.ShowStopMessage("Can't open file. Please make sure the files is not opened by other programs", "File open error");
                // The form is shown again so the user can close the file or pick another.
                exportForm.Show();
                e.Cancel = true;
                return;
            }

            // The count is of orders in the list, not of rows written, so it includes orders that
            // produced no rows.
            host.ShowInfoMessage("Successfully exported " + list.Count + " orders.", "Export Completed");
        }

        /// <summary>
        /// The numeric fields (order id, customer id and quantity) are written unquoted, and the
        /// text fields are quoted. The mobile-phone column is always an empty quoted string.
        /// ShippingCountry is dereferenced, so it must not be null.
        /// </summary>
        string BuildRow(Order order, OrderItem item)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(order.Id.ToString() + delim);
            sb.Append(order.CustomerId.ToString() + delim);
            sb.Append(TextQualify(order.ShippingCompanyName) + delim);
            sb.Append(TextQualify(order.ShippingName) + delim);
            sb.Append(TextQualify(order.ShippingAddressLine1) + delim);
            sb.Append(TextQualify(order.ShippingAddressLine2) + delim);
            sb.Append(TextQualify(order.ShippingAddressLine3) + delim);
            sb.Append(TextQualify(order.ShippingPostalCode) + delim);
            sb.Append(TextQualify(order.ShippingCity) + delim);
            sb.Append(TextQualify(order.ShippingCountry.Code) + delim);
            sb.Append(TextQualify(order.ShippingPhoneNumber) + delim);
            sb.Append(TextQualify(string.Empty) + delim); // cell phone
            sb.Append(TextQualify(order.ShippingEmail) + delim);
            sb.Append(item.Quantity.ToString() + delim);
            sb.Append(TextQualify(item.SKU) + delim);
            sb.Append(TextQualify(order.ShippingCode) + delim);

            return sb.ToString();
        }

        string TextQualify(string value)
        {
            // Doubles any embedded quote and wraps the result in quotes: ab"c becomes "ab""c", and
            // null becomes "".
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        decimal PoundsToKilos(decimal pounds)
        {
            // Divides by 2.2 and rounds to two places: 11 pounds gives 5.00 kilograms.
            decimal poundsPerKilo = 2.2M;
            return Math.Round(pounds / poundsPerKilo, 2);
        }

        decimal KilosToPounds(decimal kilos)
        {
            decimal poundsPerKilo = 2.2M;
            // Math.Round on a decimal rounds a midpoint to the even digit by default; 1.234
            // kilograms times 2.2 is 2.7148, which becomes 2.71 pounds.
            return Math.Round(kilos * poundsPerKilo, 2);
        }

        /// <summary>
        /// Returns null for a missing cell; numeric cells are converted with the current culture,
        /// which affects decimal separators later parsed. A formula cell is read by the type of its
        /// cached result.
        /// </summary>
        string ReadCellString(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }
            else
            {
                // A formula cell is switched on its cached result type, so a formula that yields a
                // number is read through the numeric branch.
                switch (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType)
                {
                    case CellType.Numeric:
                        if (DateUtil.IsCellDateFormatted(cell))
                        {
                            // The date is formatted with the current culture's pattern, so a
                            // date-formatted cell in the ship-date column does not match
                            // yyyyMMddHHmmss and that row is dropped.
                            return cell.DateCellValue.ToString();
                        }
                        else
                        {
                            // A whole number such as 1234 prints as "1234", which int.Parse
                            // accepts for the order id.
                            return cell.NumericCellValue.ToString();
                        }
                    case CellType.Boolean:
                        return cell.BooleanCellValue.ToString();
                    default:
                        // Error cells reach StringCellValue, which throws for them.
                        return cell.StringCellValue;
                }
            }
        }
    }

    /// <summary>
    /// Holds one parsed import row; Weight is already converted to pounds.
    /// </summary>
    class UpdateInfo
    {
        public int OrderId { get; set; }

        public DateTime ShipDate { get; set; }

        public string TrackingNumber { get; set; }

        public decimal Weight { get; set; }
    }
}
