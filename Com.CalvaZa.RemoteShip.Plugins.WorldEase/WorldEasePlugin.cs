/*
 * Adds a WorldEase shipping menu to the host. It exchanges order data with the host through CSV
 * files in both directions, and it reads and writes plugin settings. Each command opens a modal
 * form. The real work runs in that form's Closing handler, which reads the form through the
 * matching field and sets e.Cancel to keep the dialog open on bad input. Export writes a ship file
 * and an invoice file from the host's pending orders. The two imports read shipment and
 * landing-confirmation CSVs with CsvHelper, update the host's original order rows, and call
 * TransmitUpdates when the form's SaveChanges is set.
 */
using Com.CalvaZa.RemoteShip.PluginInterface;
using CsvHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Com.CalvaZa.RemoteShip.Common;
using System.Linq;
using Com.CalvaZa.RemoteShip.Plugins.WorldEase.Properties;
using System.Linq.Expressions;

namespace Com.CalvaZa.RemoteShip.Plugins.WorldEase
{
    public class WorldEasePlugin : IPlugin
    {
        /// <summary>
        /// Built once in the constructor and returned as-is by Commands.
        /// </summary>
        List<Command> commands;
        IPluginHost host;
        IconHolder iconHolder;
        /// <summary>
        /// Each form field holds the dialog for the command currently running. Its Closing handler
        /// reads DialogResult and the user's inputs through this field, so the field must be
        /// assigned before ShowDialog. A new form is created on every run and disposed afterwards.
        /// </summary>
        ConfigureForm confForm;
        ExportForm exportForm;
        ImportForm importForm;
        ImportLandForm importLandForm;

        public WorldEasePlugin()
        {
            commands = new List<Command>();
            // Five commands are registered, each bound to a handler method of this class; the
            // constructor builds this list once.
            Command command = new Command("WorldEase Export", new EventHandler(Export), true, true, false, 0);
            commands.Add(command);
            command = new Command("WorldEase Import", new EventHandler(Import), true, true, false, 1);
            commands.Add(command);
            command = new Command("Landing Confirmation", new EventHandler(LandConfirm), true, true, false, 2);
            commands.Add(command);
            command = new Command("Configure", new EventHandler(Configure), true, false, false, 3);
            commands.Add(command);
            command = new Command("About", new EventHandler(About), true, false, false, 5);
            commands.Add(command);

            iconHolder = new IconHolder();

            // The settings are upgraded once per new assembly version. When the stored
            // ApplicationVersion differs, Upgrade copies values from the previous version's
            // settings, then the new version is recorded and saved, so the next start skips this
            // block.
            String version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (Settings.Default.ApplicationVersion != version)
            {
                Settings.Default.Upgrade();
                Settings.Default.ApplicationVersion = version;
                Settings.Default.Save();
            }
        }

        #region IPlugin Members

        public string Name
        {
            get
            {
                return "WorldEase";
            }
        }

        public List<Command> Commands
        {
            get
            {
                return commands;
            }
        }

        public IPluginHost Host
        {
            set
            {
                this.host = value;
            }
            get
            {
                return this.host;
            }
        }

        public ImageList IconList
        {
            get
            {
                // The icon holder is created in the constructor; the null branch returns no image
                // list to the host.
                if (iconHolder != null)
                {
                    return iconHolder.imageList;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        /// <summary>
        /// Exports data to csv file
        /// </summary>
        public void Export(Object sender, EventArgs e)
        {
            // Export needs a configured shipper account, because every ship row writes it in the
            // SHIPPER column.
            if (!String.IsNullOrEmpty(Settings.Default.ShipperAcountNumber))
            {
                exportForm = new ExportForm();
                // The handler is attached before ShowDialog so that it runs while the modal dialog
                // is closing and can cancel the close.
                exportForm.Closing += new CancelEventHandler(exportForm_Closing);
                exportForm.ShowDialog();
                // Removing with a new delegate works because delegates compare equal when their
                // target and method match.
                exportForm.Closing -= new CancelEventHandler(exportForm_Closing);
                exportForm.Dispose();
            }
            else
            {
                host.ShowWarningMessage("There is no shipper specified.", "No shipper");
                // After the configuration dialog closes the export isn't started, so the user runs
                // the command again.
                Configure(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// show UI for shipment import
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Import(Object sender, EventArgs e)
        {
            // The form is only shown when host.CheckChangesAndHold returns true; otherwise the
            // command does nothing.
            if (host.CheckChangesAndHold())
            {
                importForm = new ImportForm();
                importForm.Closing += new CancelEventHandler(importForm_Closing);
                importForm.ShowDialog();
                importForm.Closing -= new CancelEventHandler(importForm_Closing);
                importForm.Dispose();
            }
        }

        /// <summary>
        /// show UI for landing confirmation import
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LandConfirm(Object sender, EventArgs e)
        {
            // Same guard and form lifecycle as Import, but for the landing-confirmation file.
            if (host.CheckChangesAndHold())
            {
                importLandForm = new ImportLandForm();
                importLandForm.Closing += new CancelEventHandler(importLandForm_Closing);
                importLandForm.ShowDialog();
                importLandForm.Closing -= new CancelEventHandler(importLandForm_Closing);
                importLandForm.Dispose();
            }
        }

        /// <summary>
        /// show UI for plugin configuration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Configure(Object sender, EventArgs e)
        {
            // No Closing handler is attached, so nothing in this class reacts to this dialog's
            // result.
            confForm = new ConfigureForm();
            confForm.ShowDialog();
            confForm.Dispose();
        }

        /// <summary>
        /// show information about the plugin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void About(Object sender, EventArgs e)
        {
            Assembly assem = Assembly.GetExecutingAssembly();
            // The message reads "WorldEase Plugin for RemoteShip.", then a line "Version:" with
            // the assembly version, then the file's LegalCopyright on the next line.
            host.ShowInfoMessage(String.Format("WorldEase Plugin for RemoteShip.{0}{1}", "\r\nVersion:" + assem.GetName().Version.ToString() + "\r\n", FileVersionInfo.GetVersionInfo(assem.Location).LegalCopyright), "About WorldEase Plugin");
        }

        private void exportForm_Closing(Object sender, CancelEventArgs e)
        {
            // Any result other than OK lets the dialog close without exporting.
            if (exportForm.DialogResult == DialogResult.OK)
            {
                String fileName = exportForm.ShipFileName;
                String fileInvName = exportForm.InvFileName;
                // Both the ship file and the invoice file must be chosen; otherwise the close is
                // cancelled so the user can pick them.
                if ((fileName != null) && (fileName.Length > 0) && (fileInvName != null) && (fileInvName.Length > 0))
                {
                    // The names are compared case-insensitively on the whole string, so "Ship.csv"
                    // and "ship.CSV" are rejected as the same file.
                    if (!fileName.ToLower().Equals(fileInvName.ToLower()))
                    {
                        // The dialog is hidden while the export runs; after this point no branch
                        // cancels the close, so it closes when the handler returns.
                        exportForm.Hide();

                        List<Order> list = null;
                        Expression<Func<Order, bool>> predicate = null;

                        if (exportForm.ExportFulFillOnly)
                        {
                            // Builds the filter x => (int)x.ShipStatusId ==
                            // (int)ShipStatus.FulFill as an expression tree, reading ShipStatusId
                            // through the getter declared on OrderUpdate. When ExportFulFillOnly
                            // is off, the predicate stays null.
                            ParameterExpression parameterExpression = Expression.Parameter(typeof(Order), "x");
                            predicate = Expression.Lambda<Func<Order, bool>>(Expression.Equal(Expression.Convert(Expression.Property(parameterExpression, typeof(OrderUpdate).GetMethod("get_ShipStatusId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null)), typeof(int)), Expression.Constant((int)ShipStatus.FulFill, typeof(int))), new ParameterExpression[] { parameterExpression });
                        }

                        // Both branches pass the same predicate and arguments; the only difference
                        // is whether the host's filtered list or its selected orders are used.
                        if (exportForm.ExportAll)
                        {
                            list = host.GetFilteredOrdersList(predicate, false, null, ShipStatus.PendingShip, false);
                        }
                        else
                        {
                            list = host.GetSelectedOrdersList(predicate, false, null, ShipStatus.PendingShip, false);
                        }


                        // A null or empty list gives a warning and the dialog closes, and no file
                        // is created.
                        if ((list != null) && (list.Count > 0))
                        {
                            FileStream fsHeaders = null;
                            StreamWriter swHeaders = null;
                            FileStream fsInvoice = null;
                            StreamWriter swInvoice = null;
                            try
                            {

                                // FileMode.Create truncates an existing file. The ship file is
                                // already created when the invoice file is opened, so a failure on
                                // the second leaves the first empty.
                                fsHeaders = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                                // Encoding.UTF8 writes a byte-order mark at the start of each
                                // file.
                                swHeaders = new StreamWriter(fsHeaders, Encoding.UTF8);

                                fsInvoice = new FileStream(fileInvName, FileMode.Create, FileAccess.Write);
                                swInvoice = new StreamWriter(fsInvoice, Encoding.UTF8);
                                // The header lists 21 columns, which match the 21 values written
                                // per order below.
                                swHeaders.WriteLine("\"ORDERID\",\"ORDDATE\",\"SNAME\",\"SCOMPANY\",\"SADDR1\",\"SADDR2\",\"SADDR3\",\"SCITY\",\"SREGION\",\"SPOSTALCODE\",\"SCOUNTRY\",\"SPHONE\",\"SEMAIL\",\"SHIPCODE\",\"UPS_1\",\"SHIPWGT\",\"UPS_2\",\"SHIPPER\",\"SHIPDESCRIPTION\",\"AGENTID\",\"ORDERTOTAL\"");
                                // This header has 23 column names, one of them empty, matching the
                                // 23 fields of BuildInvoiceRow.
                                swInvoice.WriteLine("PKG_REF1,IMPORTER_CO_NAME,IMPORTER_ATTN,IMPORTER_ADD1,IMPORTER_ADD2,IMPORTER_ADD3,IMPORTER_CITY,IMPORTER_STATE,IMPORTER_ZIP,IMPORTER_COUNTRY,IMPORTER_PHONE,IMPORTER_UPS_ACCT_NUM,INTL_DOCS_IMPORTER_SAME_AS,GOODS_DESC_OF_GOODS,GOODS_COUNTRY_OF_ORIGIN,GOODS_INVOICE_UNITS,GOODS_UNITS_OF_MEASURE,GOODS_UNIT_PRICE,GOODS_PART_NO,,HarmCode,Shipper_Number,INVOICE_CURRENCY_CODE");


                                // Counts exported orders; it is compared to list.Count afterwards
                                // to choose the result message.
                                int cnt = 0;
                                foreach (Order order in list)
                                {
                                    // An order is exported only if every shippable leaf item has a
                                    // harmonization price, code and country of origin. The leaf
                                    // items are the shippable package items of a shippable item,
                                    // or the item itself when it has no package items. An order
                                    // with no items passes.
                                    bool isValid = true;
                                    if (order.OrderItems != null && order.OrderItems.Count > 0)
                                    {
                                        foreach (OrderItem item in order.OrderItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                                        {
                                            if (item.PackageItems != null && item.PackageItems.Count > 0)
                                            {
                                                foreach (OrderItem packageItem in item.PackageItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                                                {
                                                    if (!packageItem.HarmonizationPrice.HasValue ||
                                                        String.IsNullOrEmpty(packageItem.HarmonizationCode) ||
                                                        String.IsNullOrEmpty(packageItem.HarmonizationCountryOrigin))
                                                    {
                                                        // This break only leaves the package-item loop. The
                                                        // outer loop goes on, but isValid can't become true
                                                        // again.
                                                        isValid = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (!item.HarmonizationPrice.HasValue ||
                                                    String.IsNullOrEmpty(item.HarmonizationCode) ||
                                                    String.IsNullOrEmpty(item.HarmonizationCountryOrigin))
                                                {
                                                    // This break ends the item loop, so the first
                                                    // invalid item decides the order.
                                                    isValid = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    if (isValid)
                                    {
                                        // An exported order whose original row is still FulFill is
                                        // moved to PendingShip on that row. Invalid orders keep
                                        // their status.
                                        Order oriRow = host.GetOriginalRowById(order.Id);
                                        if (oriRow != null && oriRow.ShipStatusId == ShipStatus.FulFill)
                                        {
                                            oriRow.ShipStatusId = ShipStatus.PendingShip;
                                        }
                                        // The ORDDATE column uses the "g" format of the current
                                        // culture, so its layout depends on the machine. A null
                                        // ShippingCountry throws here, and the catch below reports
                                        // it.
                                        cnt++;
                                        // Only the quoted fields are wrapped in quotes, and no
                                        // field is escaped. A quote or comma inside a name or
                                        // address changes the column layout. The weight and the
                                        // total are written with a '.' decimal point whatever the
                                        // culture.
                                        swHeaders.WriteLine(order.Id.ToString() + ",\"" + String.Format("{0:g}", order.Date) + "\",\"" + order.ShippingName + "\",\"" + order.ShippingCompanyName + "\",\"" + order.ShippingAddressLine1 + "\",\"" + order.ShippingAddressLine2 + "\",\"" + order.ShippingAddressLine3 + "\",\"" + order.ShippingCity + "\",\"" + order.ShippingRegion + "\",\"" + order.ShippingPostalCode + "\",\"" + order.ShippingCountry.Code + "\",\"" + order.ShippingPhoneNumber + "\",\"" + order.ShippingEmail + "\",\"" + order.ShippingCode + "\",\"Y\"," + order.ShippingWeightTotal.ToString(CultureInfo.InvariantCulture) + ",\"EMAIL\",\"" + WorldEase.Properties.Settings.Default.ShipperAcountNumber + "\",\"" + WorldEase.Properties.Settings.Default.PackageDescription + "\"," + order.CustomerId + "," + order.OrderTotal.ToString(CultureInfo.InvariantCulture));
                                        if (order.OrderItems != null && order.OrderItems.Count > 0)
                                        {
                                            // Like the check above, this loop writes only the
                                            // items and package items with ShipType 0, whose
                                            // harmonization fields were checked.
                                            foreach (OrderItem item in order.OrderItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                                            {
                                                // For an item with package items, only its package
                                                // items get invoice rows and the item itself gets
                                                // none.
                                                if (item.PackageItems != null && item.PackageItems.Count > 0)
                                                {
                                                    foreach (OrderItem packageItem in item.PackageItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                                                    {
                                                        // The account number argument is null, so
                                                        // Shipper_Number is written as an empty quoted
                                                        // field.
                                                        swInvoice.WriteLine(BuildInvoiceRow(packageItem, order, null));
                                                    }
                                                }
                                                else
                                                {
                                                    swInvoice.WriteLine(BuildInvoiceRow(item, order, null));
                                                }
                                            }
                                        }
                                    }
                                }

                                // Example: 5 orders with 2 invalid gives "Exported only 3 orders."
                                // If all 5 are invalid, the stop message is shown, and both files
                                // then hold only their header rows.
                                if (list.Count == cnt)
                                {
                                    host.ShowInfoMessage("Successfully exported " + cnt.ToString() + " orders.", "Export is completed.");
                                }
                                else
                                {
                                    if (cnt > 0)
                                    {
                                        host.ShowWarningMessage("Exported only " + cnt.ToString() + " orders. Please verify harmozition data.", "Export is incomplete.");
                                    }
                                    else
                                    {
                                        host.ShowStopMessage("None of the orders were exported. Please verify harmozition data.", "Export is incomplete.");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure while opening or writing ends the export with this
                                // message. Rows already written stay in the files, and the dialog
                                // still closes.
                                host.ShowStopMessage("The export failed: " + ex.Message, "Export is incomplete.");
                            }
                            finally
                            {
                                // Each writer is closed before its stream so that buffered text is
                                // flushed into the file first.
                                if (swHeaders != null) swHeaders.Close();
                                if (fsHeaders != null) fsHeaders.Close();
                                if (swInvoice != null) swInvoice.Close();
                                if (fsInvoice != null) fsInvoice.Close();
                            }
                        }
                        else
                        {
                            host.ShowWarningMessage("There is no data to export", "No data");
                        }
                    }
                    else
                    {
                        host.ShowWarningMessage("File names should be different", "Invalid files names");
                        e.Cancel = true;
                    }
                }
                else
                {
                    host.ShowWarningMessage("Please select files for export", "Invalid files names");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Builds one 23-field invoice line for a single item. Field 1 is the order id, fields 2 to
        /// 12 are the importer settings, 13 is "N", 14 is the description, 15 is the origin
        /// country, 16 is the quantity, 17 is "Each", 18 is the price, 19 is the SKU, 20 is empty,
        /// 21 is the harmonization code, 22 is the account and 23 is "USD". A null item returns
        /// null instead.
        /// </summary>
        private String BuildInvoiceRow(OrderItem item, Order order, String accountNumber)
        {
            if (item != null)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(order.Id.ToString() + ",");
                // The importer settings are wrapped in quotes but not escaped, so a quote or comma
                // in a setting shifts the columns.
                sb.Append("\"" + Settings.Default.ImporterCompanyName + "\",");
                sb.Append("\"" + Settings.Default.ImporterAttention + "\",");
                sb.Append("\"" + Settings.Default.ImporterAddress1 + "\",");
                sb.Append("\"" + Settings.Default.ImporterAddress2 + "\",");
                sb.Append("\"" + Settings.Default.ImporterAddress3 + "\",");
                sb.Append("\"" + Settings.Default.ImporterCity + "\",");
                sb.Append("\"" + Settings.Default.ImporterState + "\",");
                sb.Append("\"" + Settings.Default.ImporterZip + "\",");
                sb.Append("\"" + Settings.Default.ImporterCountry + "\",");
                sb.Append("\"" + Settings.Default.ImporterPhone + "\",");
                sb.Append("\"" + Settings.Default.ImporterAccountNumber + "\",");
                sb.Append("\"N\",");
                sb.Append("\"" + item.Description + "\",");
                decimal hPrice = 0.0M;
                String hCode = null;
                String hCountry = null;
                if (item.HarmonizationPrice != null)
                {
                    // The nullable price is unwrapped only when present; otherwise the 0 set above
                    // is kept.
                    hPrice = (decimal)item.HarmonizationPrice;
                }
                // HarmonizationCode was checked for every item written. For example,
                // "8471.30-00 10" becomes "84713000" + "10" = "847130000010".
                hCode = item.HarmonizationCode.Replace(".", "").Replace("-", "").Replace(" ", "");
                // The country of origin and the code are written without quotes, unlike the
                // description.
                hCountry = item.HarmonizationCountryOrigin;

                sb.Append(hCountry + ",");
                sb.Append(item.Quantity.ToString() + ",");
                sb.Append("Each,");
                // When the price is null it is written as 0, with a '.' decimal point.
                sb.Append(hPrice.ToString(CultureInfo.InvariantCulture) + ",");
                // SKU goes into GOODS_PART_NO and is followed by the empty unnamed column.
                sb.Append(item.SKU.ToString() + ",");
                sb.Append(",");
                sb.Append(hCode + ",");
                // A null accountNumber becomes an empty quoted field "".
                sb.Append("\"" + accountNumber + "\",");
                sb.Append("\"USD\"");

                return sb.ToString();
            }
            // StreamWriter.WriteLine with a null string writes just a line break.
            return null;
        }

        /// <summary>
        /// is fired when landing import form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importLandForm_Closing(Object sender, CancelEventArgs e)
        {
            // Only OK triggers the import; Cancel closes the dialog with no changes.
            if (importLandForm.DialogResult == DialogResult.OK)
            {
                String fileName = importLandForm.FileName;
                if (!String.IsNullOrEmpty(fileName))
                {
                    List<Landing> landings = null;
                    try
                    {
                        // Any exception from reading or mapping the file is treated as a wrong
                        // format, and the dialog stays open for another file.
                        landings = ReadLandings(fileName);
                    }
                    catch (Exception)
                    {
                        host.ShowStopMessage("Invalid file format, please choose another file");
                        e.Cancel = true;
                        return;
                    }
                    // An empty result, such as a file with no "D2" rows, keeps the dialog open
                    // with a warning.
                    if (landings != null && landings.Count > 0)
                    {
                        importLandForm.Hide();
                        host.ShowSplash("Please wait while the orders are retrieved from the central database...");
                        // The orders for all referenced ids are first loaded through the host, so
                        // that GetOriginalRowById below can find rows that weren't loaded yet.
                        host.ReadOrders(landings.Select(x=>x.PackageReferenceNumberValue1).ToList());

                        host.ShowSplash("Please wait while orders are updated with the imported information...");
                        foreach (Landing land in landings)
                        {
                            // A landing whose reference matches no order row is skipped.
                            Order row = host.GetOriginalRowById(land.PackageReferenceNumberValue1);
                            if (row != null)
                            {
                                // With PendingShipOnly set, only rows still in PendingShip are
                                // touched; when it is cleared, rows in any status are.
                                if (row.ShipStatusId == ShipStatus.PendingShip || !importLandForm.PendingShipOnly)
                                {
                                    // Landing confirmations never set the tracking number. They
                                    // only mark an order as delivered when the order already
                                    // carries the same tracking number, for example from an
                                    // earlier shipment import.
                                    // A record whose date or time doesn't parse is skipped.
                                    // For example, date "20240105" and time "143007" give
                                    // 2024-01-05 14:30:07.
                                    DateTime date, time;
                                    if (row.TrackingNumber == land.TrackingNumber
                                        && DateTime.TryParseExact(land.PackageActivityDate, "yyyyMMdd", null, DateTimeStyles.None, out date)
                                        && DateTime.TryParseExact(land.PackageActivityTime, "HHmmss", null, DateTimeStyles.None, out time))
                                    {
                                        row.ShipStatusId = ShipStatus.Shipped;
                                        // Only the clock part of the parsed time is used.
                                        // TryParseExact with "HHmmss" also fills in today's date,
                                        // which is dropped here.
                                        date = date.AddHours(time.Hour);
                                        date = date.AddMinutes(time.Minute);
                                        date = date.AddSeconds(time.Second);
                                        row.ShippingDate = date;
                                    }
                                }
                            }
                        }

                        host.HideSplash();
                        // Changes are sent to the host only when the form's SaveChanges flag is
                        // set; otherwise they remain on the host's rows.
                        if (importLandForm.SaveChanges)
                        {
                            host.TransmitUpdates();
                        }

                    }
                    else
                    {
                        host.ShowWarningMessage("There is no data to import", "No data");
                        e.Cancel = true;
                    }
                }
                else
                {
                    host.ShowWarningMessage("Please select a file to import", "Invalid file name");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// is fired when import form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importForm_Closing(Object sender, CancelEventArgs e)
        {
            // Same flow as the landing import: read, load the orders, update the rows, then
            // optionally transmit. Here the tracking number and shipping figures are written from
            // the file.
            if (importForm.DialogResult == DialogResult.OK)
            {
                String fileName = importForm.FileName;
                if (!String.IsNullOrEmpty(fileName))
                {
                    List<Shipment> shipments = null;
                    try
                    {
                        // Unlike ReadLandings, mapping errors aren't ignored here, so a single bad
                        // row rejects the whole file.
                        shipments = ReadShipments(fileName);
                    }
                    catch
                    {
                        host.ShowStopMessage("Invalid file format, please choose another file");
                        e.Cancel = true;
                        return;
                    }
                    if (shipments != null && shipments.Count > 0)
                    {
                        importForm.Hide();
                        host.ShowSplash("Please wait while the orders are retrieved from the central database...");
                        // Loads the orders whose ids appear as PackageReference1, so that the
                        // lookups below find them.
                        host.ReadOrders(shipments.Select(x => x.PackageReference1).ToList());

                        host.ShowSplash("Please wait while orders are updated with the imported information...");
                        foreach (Shipment shipment in shipments)
                        {
                            Order row = host.GetOriginalRowById(shipment.PackageReference1);
                            if (row != null)
                            {
                                if (row.ShipStatusId == ShipStatus.PendingShip || !importForm.PendingShipOnly)
                                {
                                    // Only rows whose indicator is exactly "N" (case-sensitive)
                                    // update the order; other values leave it unchanged.
                                    if (shipment.ShipmentInformationVoidIndicator.Equals("N"))
                                    {
                                        row.ShipStatusId = ShipStatus.Shipped;
                                        row.TrackingNumber = shipment.PackageTrackingNumber;
                                        // The billable weight from the file replaces the order's
                                        // total weight, and the pickup date becomes the shipping
                                        // date.
                                        row.ShippingWeightTotal = shipment.ShipmentInformationBillableWeight;
                                        row.ShippingDate = shipment.ShipmentInformationPickupDate;
                                        row.ShippingPriceTotal = shipment.ShipmentInformationTotalShipmentCharge;
                                    }
                                }
                            }
                        }

                        // ResumeThreads is called on the host before the splash is hidden; the
                        // landing import doesn't call it.
                        host.ResumeThreads();
                        host.HideSplash();
                        if (importForm.SaveChanges)
                        {
                            host.TransmitUpdates();
                        }
                    }
                    else
                    {
                        host.ShowWarningMessage("There is no data to import", "No data");
                        e.Cancel = true;
                    }
                }
                else
                {
                    host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                    e.Cancel = true;
                }
            }
        }

        private List<Shipment> ReadShipments(String fileName)
        {
            // The file is opened with StreamReader's default encoding detection and closed when
            // the using block ends.
            using (StreamReader sr = new StreamReader(fileName))
            {
                CsvReader rd = new CsvReader(sr);
                rd.Configuration.RegisterClassMap<ShipmentMap>();
                // Header names are lowercased before they are matched to ShipmentMap.
                rd.Configuration.PrepareHeaderForMatch = h => h.ToLower();
                IEnumerable<Shipment> records = rd.GetRecords<Shipment>();
                if (records != null)
                {
                    // GetRecords reads lazily, so ToList must run inside the using block while the
                    // reader is still open; a mapping error surfaces here.
                    return records.ToList();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same reading setup as ReadShipments, but with LandingMap and with mapping errors
        /// ignored.
        /// </summary>
        private List<Landing> ReadLandings(String fileName)
        {
            using (StreamReader sr = new StreamReader(fileName))
            {
                CsvReader rd = new CsvReader(sr);
                rd.Configuration.RegisterClassMap<LandingMap>();
                rd.Configuration.PrepareHeaderForMatch = h => h.ToLower();
                rd.Configuration.ReadingExceptionOccurred = ex => { };
                IEnumerable<Landing> records = rd.GetRecords<Landing>();
                if (records != null)
                {
                    // Only records with type "D2" are kept. Because ReadingExceptionOccurred
                    // ignores the exception, rows that fail to map are skipped instead of aborting
                    // the read.
                    return records.Where(x => x.RecordType == "D2").ToList();
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
