/*
 * Exports orders to a quoted, comma-separated order file and imports a shipment CSV that marks
 * orders shipped with tracking numbers. The host application calls the two registered commands,
 * Export and Import. Each opens a modal form, and the work happens in that form's Closing handler.
 * Setting e.Cancel in the handler keeps the dialog open after bad input. The handlers get orders,
 * messages, the splash screen and transmission from the IPluginHost set in Host, so Host must be
 * assigned before either command runs. After an import, the source file is renamed with a
 * timestamp prefix.
 */
using Com.CalvaZa.RemoteShip.Common;
using Com.CalvaZa.RemoteShip.Common.Util;
using Com.CalvaZa.RemoteShip.PluginInterface;
using CsvHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.UPSConnect
{
    public class UPSConnectPlugin : IPlugin
    {
        /// <summary>
        /// Built once in the constructor and returned as is by Commands.
        /// </summary>
        private List<Command> commands;
        private IPluginHost host;
        private IconHolder iconHolder;
        /// <summary>
        /// The current form is kept in a field because the Closing handlers read its properties
        /// (file name, options, DialogResult) rather than the sender argument.
        /// </summary>
        private ExportForm exportForm;
        private ImportForm importForm;        
        /// <summary>
        /// Registers exactly two commands, wired to Export and Import, and creates the icon holder
        /// behind IconList.
        /// </summary>
        public UPSConnectPlugin()
        {
            this.commands = new List<Command>();
            Command cmd = new Command("UPS Connect Export", new EventHandler(Export), true, true, false, 0);
            this.commands.Add(cmd);
            cmd = new Command("UPS Connect Import", new EventHandler(Import), true, true, false, 1);
            this.commands.Add(cmd);
            this.iconHolder = new IconHolder();
        }
       
        // IPlugin Members
        public string Name
        {
            get { return "UPS Connect"; }
        }
        public List<Command> Commands
        {
            get { return commands; }
        }
        public IPluginHost Host
        {
            get
            {
                return this.host;
            }
            set
            {
                this.host = value;
            }
        }
        /// <summary>
        /// Returns null only when iconHolder is null; the constructor always creates one.
        /// </summary>
        public ImageList IconList
        {
            get
            {
                return this.iconHolder == null ? null : this.iconHolder.imageList;
            }
        }
        /// <summary>
        /// ShowDialog blocks until the form closes, so all export work runs inside
        /// exportForm_Closing. The handler is detached afterwards so a later form never shares it.
        /// </summary>
        public void Export(object sender, EventArgs e)
        {
            exportForm = new ExportForm();
            exportForm.FileName = "Order.txt";
            exportForm.Closing += new CancelEventHandler(exportForm_Closing);
            exportForm.ShowDialog();
            exportForm.Closing -= new CancelEventHandler(exportForm_Closing);
        }
        /// <summary>
        /// The import dialog opens only when the host's CheckChangesAndHold returns true; otherwise
        /// nothing happens.
        /// </summary>
        public void Import(object sender, EventArgs e)
        {
            if (this.host.CheckChangesAndHold())
            {
                importForm = new ImportForm();
                importForm.Closing += new CancelEventHandler(importForm_Closing);
                importForm.ShowDialog();
                importForm.Closing -= new CancelEventHandler(importForm_Closing);
            }
        }

        /// <summary>
        /// Does nothing unless the user confirmed with OK. An empty file name cancels the close so
        /// the user can correct it. Once the name is valid, the form is hidden and the file is
        /// written while the dialog is still technically closing.
        /// </summary>
        private void exportForm_Closing(object sender, CancelEventArgs e)
        {
            if (exportForm.DialogResult == DialogResult.OK)
            {
                if (exportForm.FileName != null && exportForm.FileName.Length > 0)
                {
                    // Hiding first keeps the dialog off screen while orders are fetched and
                    // written, without ending ShowDialog.
                    exportForm.Hide();
                    List<Order> orders = null;

                    // Stays null unless fulfil-only is ticked, in which case only orders whose
                    // ShipStatusId equals ShipStatus.FulFill pass.
                    Expression<Func<Order, bool>> filter = null;

                    if (exportForm.ExportFulFillOnly)
                    {
                        filter = x => x.ShipStatusId == ShipStatus.FulFill;
                    }

                    // ExportAll chooses between all filtered orders and only the orders selected
                    // in the host. Both calls pass the same filter, a list holding FulFill and the
                    // PendingShip status.
                    if (exportForm.ExportAll)
                    {
                        orders = this.host.GetFilteredOrdersList(filter, true, new List<byte>(new byte[] { ShipStatus.FulFill }), ShipStatus.PendingShip, true);
                    }
                    else
                    {
                        orders = this.host.GetSelectedOrdersList(filter, true, new List<byte>(new byte[] { ShipStatus.FulFill }), ShipStatus.PendingShip, true);
                    }
                    // A null or empty result shows a warning and lets the dialog close without
                    // writing a file.
                    if (orders != null && orders.Count > 0)
                    {
                        FileStream fs = null;
                        StreamWriter sw = null;

                        CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                        try
                        {
                            // Weights are written with a '.' decimal point whatever the machine's
                            // culture; the culture is restored below.
                            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                            fs = new FileStream(exportForm.FileName, FileMode.Create, FileAccess.Write);
                            // ASCII encoding means any character outside the ASCII range in names,
                            // addresses or descriptions is written as '?'.
                            sw = new StreamWriter(fs, Encoding.ASCII);

                            string custId;
                            string shipperExtId;
                            string item, qty, desc, sku;
                            decimal unitWgt, extWgt;

                            foreach (Order order in orders)
                            {
                                // The customer field uses the shipping company name and falls back
                                // to the recipient's shipping name when the company is null or
                                // empty.
                                custId = !string.IsNullOrEmpty(order.ShippingCompanyName) ? order.ShippingCompanyName : order.ShippingName;
                                shipperExtId = "5";
                                sku = null;
                                unitWgt = 0.0M;
                                extWgt = 0.0M;

                                // Collects the quoted item fields for one order. The first entry
                                // is folded into the header row and the rest become item rows.
                                ArrayList shipLinesArray = new ArrayList();

                                if (order.OrderItems != null && order.OrderItems.Count > 0)
                                {
                                    // Only items whose ShipType equals ItemShipCategory.Local are
                                    // exported; other items produce no lines.
                                    foreach (OrderItem orderItem in order.OrderItems.Where(x => x.ShipType == (int)ItemShipCategory.Local))
                                    {
                                        item = orderItem.SKU;
                                        qty = orderItem.Quantity.ToString();

                                        desc = orderItem.Description;

                                        // Maps the item SKU to the code written in the line's
                                        // seventh field and to a per-unit weight. An unlisted SKU
                                        // gets an empty code and weight 0.00, so its weights are
                                        // written as "0.00".
                                        switch (item)
                                        {
                                            case "4009":
                                                sku = "3304.99";
                                                unitWgt = 0.88M;
                                                break;
                                            case "4010":
                                                sku = "3304.99";
                                                unitWgt = 6.32M;
                                                break;
                                            case "1120":
                                                sku = "3304.99";
                                                unitWgt = 3.25M;
                                                break;
                                            case "1111":
                                                sku = "3304.99";
                                                unitWgt = 1.03M;
                                                break;
                                            case "3020":
                                                sku = "3304.99";
                                                unitWgt = 2.67M;
                                                break;
                                            case "6010":
                                                sku = "3304.99";
                                                unitWgt = 6.33M;
                                                break;
                                            case "6030":
                                                sku = "3304.99";
                                                unitWgt = 3.11M;
                                                break;
                                            case "6001":
                                                sku = "3304.99";
                                                unitWgt = 3.11M;
                                                break;
                                            case "6002":
                                                sku = "3304.99";
                                                unitWgt = 3.11M;
                                                break;
                                            case "6003":
                                                sku = "3304.99";
                                                unitWgt = 3.11M;
                                                break;
                                            case "4005":
                                                sku = "3304.99";
                                                unitWgt = 3.80M;
                                                break;
                                            case "7001":
                                                sku = "2106.90";
                                                unitWgt = 7.32M;
                                                break;
                                            case "9001":
                                                sku = "2106.90";
                                                unitWgt = 9.45M;
                                                break;
                                            case "5030":
                                                sku = "2106.90";
                                                unitWgt = 6.78M;
                                                break;
                                            case "1420":
                                                sku = "2106.90";
                                                unitWgt = 8.87M;
                                                break;
                                            case "2020":
                                                sku = "2202.90";
                                                unitWgt = 3.62M;
                                                break;
                                            case "2009":
                                                sku = "2202.90";
                                                unitWgt = 0.83M;
                                                break;
                                            case "9002":
                                                sku = "3502.20";
                                                unitWgt = 19.05M;
                                                break;
                                            case "2509":
                                                sku = "4911.99";
                                                unitWgt = 0.52M;
                                                break;
                                            default:
                                                sku = "";
                                                unitWgt = 0.00M;
                                                break;

                                        }
                                        // The extended weight is the unit weight times quantity,
                                        // rounded to two places with the default midpoint-to-even
                                        // rule. For example, SKU "4010" with quantity 3 gives 6.32
                                        // × 3 = 18.96.
                                        extWgt = Math.Round(unitWgt * orderItem.Quantity, 2);

                                        // build up the line paragraphs
                                        string shipLines = "\"" + item + "\",\"" + qty + "\",\"EA\",\"" + desc + "\",\"\",\"\",\"" + sku + "\",\"CA\",\"" + unitWgt + "\",\"" + extWgt + "\"";
                                        // A local item that has package items is replaced by its
                                        // local package items: each child gets its own line with
                                        // the same SKU mapping and weight rule. The parent line
                                        // built above is discarded by the continue.
                                        if (orderItem.PackageItems != null && orderItem.PackageItems.Count > 0)
                                        {
                                            foreach (OrderItem packageItem in orderItem.PackageItems.Where(x => x.ShipType == (int)ItemShipCategory.Local))
                                            {
                                                item = packageItem.SKU;
                                                qty = packageItem.Quantity.ToString();
                                                desc = packageItem.Description;

                                                // Same table as the parent switch; a change to one
                                                // mapping must be made in both places to keep parent
                                                // and child lines consistent.
                                                switch (item)
                                                {
                                                    case "4009":
                                                        sku = "3304.99";
                                                        unitWgt = 0.88M;
                                                        break;
                                                    case "4010":
                                                        sku = "3304.99";
                                                        unitWgt = 6.32M;
                                                        break;
                                                    case "1120":
                                                        sku = "3304.99";
                                                        unitWgt = 3.25M;
                                                        break;
                                                    case "1111":
                                                        sku = "3304.99";
                                                        unitWgt = 1.03M;
                                                        break;
                                                    case "3020":
                                                        sku = "3304.99";
                                                        unitWgt = 2.67M;
                                                        break;
                                                    case "6010":
                                                        sku = "3304.99";
                                                        unitWgt = 6.33M;
                                                        break;
                                                    case "6030":
                                                        sku = "3304.99";
                                                        unitWgt = 3.11M;
                                                        break;
                                                    case "6001":
                                                        sku = "3304.99";
                                                        unitWgt = 3.11M;
                                                        break;
                                                    case "6002":
                                                        sku = "3304.99";
                                                        unitWgt = 3.11M;
                                                        break;
                                                    case "6003":
                                                        sku = "3304.99";
                                                        unitWgt = 3.11M;
                                                        break;
                                                    case "4005":
                                                        sku = "3304.99";
                                                        unitWgt = 3.80M;
                                                        break;
                                                    case "7001":
                                                        sku = "2106.90";
                                                        unitWgt = 7.32M;
                                                        break;
                                                    case "9001":
                                                        sku = "2106.90";
                                                        unitWgt = 9.45M;
                                                        break;
                                                    case "5030":
                                                        sku = "2106.90";
                                                        unitWgt = 6.78M;
                                                        break;
                                                    case "1420":
                                                        sku = "2106.90";
                                                        unitWgt = 8.87M;
                                                        break;
                                                    case "2020":
                                                        sku = "2202.90";
                                                        unitWgt = 3.62M;
                                                        break;
                                                    case "2009":
                                                        sku = "2202.90";
                                                        unitWgt = 0.83M;
                                                        break;
                                                    case "9002":
                                                        sku = "3502.20";
                                                        unitWgt = 19.05M;
                                                        break;
                                                    case "2509":
                                                        sku = "4911.99";
                                                        unitWgt = 0.52M;
                                                        break;
                                                    default:
                                                        sku = "";
                                                        unitWgt = 0.00M;
                                                        break;
                                                }
                                                extWgt = Math.Round(unitWgt * packageItem.Quantity, 2);

                                                // build up the child line paragraphs
                                                shipLines = "\"" + item + "\",\"" + qty + "\",\"EA\",\"" + desc + "\",\"\",\"\",\"" + sku + "\",\"CA\",\"" + unitWgt + "\",\"" + extWgt + "\"";
                                                shipLinesArray.Add(shipLines);
                                            }                                                
                                            // Skips adding the parent line, so an item with
                                            // package items contributes only its children, or
                                            // nothing if none of them are local.
                                            continue;
                                        }
                                        shipLinesArray.Add(shipLines);
                                    }
                                }
                                // writing all lines to the file: the first with the order header, the rest as item lines
                                for (int i = 0; i < shipLinesArray.Count; i++)
                                {
                                    // An order with no collected lines writes nothing at all, not
                                    // even a header row.
                                    if (i == 0)
                                    {
                                        // The header row starts with "H" and carries the shipper
                                        // value, order id, customer, and shipping contact and
                                        // address fields, followed by many fixed empty or constant
                                        // fields. It also holds the total line count for the order
                                        // and embeds the first item's ten fields, then a reference
                                        // built as "MKT" plus the order id. With three lines, the
                                        // count field is "3" and two "I" rows follow.
                                        sw.WriteLine("\"H\",\"" + shipperExtId + "\",\"" + order.Id + "\",\"\"," + "\"" + custId + "\",\"" + order.ShippingName + "\",\"" + order.ShippingPhoneNumber + "\",\"" + order.ShippingAddressLine1 + "\",\"" + order.ShippingAddressLine2 + "\",\"" + order.ShippingAddressLine3 + "\",\"" + order.ShippingCountry.Code + "\",\"" + order.ShippingCity + "\",\"" + order.ShippingPostalCode + "\",\"" + order.ShippingRegion + "\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"" + order.Id + "\",\"\",\"US237-UPS\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"other\",\"\",\"USD\",\"\",\"\",\"" + shipLinesArray.Count + "\"," + shipLinesArray[i] + ",\"MKT" + order.Id.ToString() + "\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"");
                                    }
                                    else
                                    {
                                        // Item rows start with "I" and the shipper value, then the
                                        // item's ten fields, then three empty fields.
                                        sw.WriteLine("\"I\",\"" + shipperExtId + "\"," + shipLinesArray[i] + ",\"\",\"\",\"\"");
                                    }
                                }
                                // Clearing is redundant with the new list made per order, but
                                // harmless.
                                shipLinesArray.Clear();
                            }
                            // Reached only after every order is written; an exception skips this
                            // message and goes through the finally block.
                            this.host.ShowInfoMessage("Exported completed");
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            // Restores the caller's culture before closing the writer and stream.
                            // The writer is closed first so its buffered text is flushed to the
                            // file stream.
                            Thread.CurrentThread.CurrentCulture = currentCulture;
                            if (sw != null)
                            {
                                sw.Close();
                            }
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }
                    }
                    else
                    {
                        // Returning without setting e.Cancel lets the dialog finish closing.
                        this.host.ShowWarningMessage("There is no data to export", "No data");
                        return;
                    }
                }
                else
                {
                    this.host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                    e.Cancel = true;
                }
            }
        }
        private void importForm_Closing(object sender, CancelEventArgs e)
        {
            // Cancel or any other non-OK result closes the dialog with no import.
            if (this.importForm.DialogResult != DialogResult.OK)
            {
                return;
            }
            // Each failure below sets e.Cancel before returning, so the dialog stays open for
            // another choice.
            string fileName = this.importForm.FileName;
            if (string.IsNullOrEmpty(fileName))
            {
                this.host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                e.Cancel = true;
                return;
            }
            List<Shipment> shipments = null;
            try
            {
                // Any exception while parsing counts as a bad file format, whatever its cause.
                shipments = this.ReadShipments(fileName);
            }
            catch
            {
                this.host.ShowStopMessage("Invalid file format, please choose another file");
                e.Cancel = true;
                return;
            }
            // A file that parses but yields no records is treated the same as no data.
            if (shipments == null || shipments.Count == 0)
            {
                this.host.ShowWarningMessage("There is no data to import", "No data");
                e.Cancel = true;
                return;
            }
            // From here on the close is not cancelled, so the dialog ends once this handler
            // finishes.
            this.importForm.Hide();

            this.host.ShowSplash("Please wait while the orders are retrieved from the central database...");
            // Loads every order named by a shipment's F1 value in one host call, so the lookups
            // below can find them.
            this.host.ReadOrders(shipments.Select(x => x.F1).ToList());

            this.host.ShowSplash("Please wait while orders are updated with the imported information...");
            foreach (Shipment shipment in shipments)
            {
                // F1 is used as the order id and F2 as the tracking number. Shipments whose order
                // the host cannot find are skipped silently.
                Order order = this.host.GetOriginalRowById(shipment.F1);
                if (order != null)
                {
                    // When PendingShipOnly is ticked, only orders in PendingShip are updated. When
                    // it is cleared, every found order is marked shipped, including ones already
                    // shipped.
                    if (order.ShipStatusId == ShipStatus.PendingShip || !this.importForm.PendingShipOnly)
                    {
                        order.ShipStatusId = ShipStatus.Shipped;
                        order.TrackingNumber = shipment.F2;
                        // The shipping date is the local time of the import, not a value from the
                        // file.
                        order.ShippingDate = DateTime.Now;
                    }
                }
            }

            // Resumes the host and removes the splash before the optional transmission; the
            // updates made above stay in the host whether or not they are sent.
            this.host.ResumeThreads();
            this.host.HideSplash();
            // Transmission happens only when the form's SaveChanges option is set.
            if (this.importForm.SaveChanges)
            {
                this.host.TransmitUpdates();
            }

            //Rename the imported file with a timestamp prefix
            {
                string fileTargetName;
                string dir = "";
                // The file is split at the last directory separator so the prefix goes onto the
                // file name, not the folder. A name with no separator is moved within the working
                // directory.
                if (fileName.LastIndexOf(Path.DirectorySeparatorChar) != -1)
                {
                    fileTargetName = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    dir = fileName.Substring(0, fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                }
                else
                {
                    fileTargetName = fileName;
                }
                // The prefix is fourteen digits in year, month, day, hour, minute and second order
                // plus an underscore, so "ship.csv" becomes "yyyyMMddHHmmss_ship.csv" in the same
                // folder.
                fileTargetName = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + fileTargetName;

                // The move runs after the orders are updated and any transmission is done, so an
                // exception here leaves those changes in place.
                File.Move(fileName, dir + fileTargetName);                
            }
        }
        /// <summary>
        /// Parses the file with CsvHelper using ShipmentMap for column mapping. Returns the records
        /// as a list, or null only if GetRecords returns null.
        /// </summary>
        private List<Shipment> ReadShipments(string fileName)
        {
            using (StreamReader sr = new StreamReader(fileName))
            {
                CsvReader reader = new CsvReader(sr);
                reader.Configuration.RegisterClassMap<ShipmentMap>();
                // Header names are lowercased before matching, so header case in the file does not
                // matter.
                reader.Configuration.PrepareHeaderForMatch = h => h.ToLower();
                // A null HeaderValidated callback stops CsvHelper from throwing when an expected
                // header is missing.
                reader.Configuration.HeaderValidated = null;
                IEnumerable<Shipment> shipments = reader.GetRecords<Shipment>();
                if (shipments != null)
                {
                    // GetRecords reads lazily, so ToList must run here while the StreamReader is
                    // still open; enumerating after the using block would read from a disposed
                    // stream.
                    return shipments.ToList();
                }
            }
            return null;
        }

        #region Unit-Convert
        /// <summary>
        /// Divides by a fixed 2.2 pounds per kilogram and rounds to two places, so 11 pounds gives
        /// 5.00.
        /// </summary>
        private decimal PoundsToKilos(decimal pounds)
        {
            decimal poundsPerKilo = 2.2M;

            return Math.Round(pounds / poundsPerKilo, 2);
        }
        /// <summary>
        /// Multiplies by the same 2.2 factor and rounds to two places, so 5 kilograms gives 11.00.
        /// </summary>
        private decimal KilosToPounds(decimal kilos)
        { 
            decimal poundsPerKilo = 2.2M;

            return Math.Round(kilos * poundsPerKilo, 2);
        }
        /// <summary>
        /// Converts by dividing by the rate without rounding, so 150 at a rate of 1.5 gives 100. A
        /// zero or negative rate returns 0 instead of dividing.
        /// </summary>
        private decimal LocalToDollar(decimal val, decimal exchRate)
        {
            if (exchRate > 0)
            {
                return val / exchRate;
            }
            else
            {
                return 0.0M;
            }
        }
        #endregion Unit-Convert
    }
}
