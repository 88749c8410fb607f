/*
 * Adds four menu commands to the host. Export writes the carrier's unshipped orders to a CSV file,
 * Import reads a CSV of shipment results back into those orders, Configure edits the two file
 * paths, and About shows version details. Export and Import do their work inside the Closing
 * handler of a modal dialog kept in a field, so the handler can read the dialog's result and
 * options before the dialog is disposed. The file paths come from the user settings shared with
 * ConfigureForm. Export, Import and About call into host, so Host must be set before they run.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.RemoteShip.PluginInterface;
    using CsvHelper;

    /// <summary>
	/// Implements a simple CommandInterface
	/// </summary>
	public class Plugin : IPlugin
	{
        /// <summary>
        /// List of commands this plugin supports
        /// </summary>
        private List<Command> commands;

        /// <summary>
        /// Handles communication to RemoteShip
        /// </summary>
        private IPluginHost host;

        /// <summary>
        /// Reference object for menu icons
        /// </summary>
        private IconHolder iconHolder;

        /// <summary>
        /// Field separator for the export file
        /// </summary>
        private string sep = ",";

        /// <summary>
        /// Holds the export dialog while it is open so exportForm_Closing can read its result and
        /// ExportAll choice; Export makes a new one on each run.
        /// </summary>
        private ExportForm exportForm;
        private ConfigureForm confForm;
        /// <summary>
        /// Holds the import dialog while it is open so importForm_Closing can read its result and
        /// the three options.
        /// </summary>
        private ImportForm importForm;

        /// <summary>
        /// Initializes a new instance of the Plugin class
        /// </summary>
        public Plugin()
		{
            // The commands keep this order in the list, and each one gets its position, 0 to 3, as
            // its last argument.
            this.commands = new List<Command>();

            Command command = new Command("Export", new EventHandler(this.Export), true, true, false, 0);
            commands.Add(command);

            command = new Command("Import", new EventHandler(this.Import), true, true, false, 1);
            commands.Add(command);

            command = new Command("Configure", new EventHandler(this.Configure), true, false, false, 2);
            commands.Add(command);

            command = new Command("About", new EventHandler(this.About), true, false, false, 3);
            commands.Add(command);

            iconHolder = new IconHolder();

            // When the running assembly version differs from the stored one, Upgrade pulls in the
            // user settings kept by the previous version, so the configured paths survive an
            // update. Storing and saving the new version makes this happen once per version.
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ApplicationVersion != version)
            {
                global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.Upgrade();
                global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ApplicationVersion = version;
                global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Export orders into given format
        /// </summary>
        /// <param name="sender">the requesting object</param>
        /// <param name="e">the event arguments</param>
        public void Export(object sender, EventArgs e)
        {
            // Both paths must be set, not just the export one. Otherwise the user is warned and
            // the settings dialog opens, but the export does not resume afterwards, so the command
            // has to be run again.
            if (!string.IsNullOrEmpty(Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ExportFile)
                && !string.IsNullOrEmpty(Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ImportFile))
            {
                exportForm = new ExportForm();
                // The handler is attached only while the dialog is shown and is removed before
                // Dispose, so the export runs as the dialog closes.
                exportForm.Closing += new CancelEventHandler(exportForm_Closing);
                exportForm.ShowDialog();
                exportForm.Closing -= new CancelEventHandler(exportForm_Closing);
                exportForm.Dispose();
            }
            else
            {
                host.ShowWarningMessage("Please configure export and import files.", "No files configured");
                Configure(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs while the export dialog closes. Only an OK close exports; any other result does
        /// nothing.
        /// </summary>
        private void exportForm_Closing(object sender, CancelEventArgs e)
        {
            if (exportForm.DialogResult == DialogResult.OK)
            {
                List<Order> orders = null;
                System.Linq.Expressions.Expression<Func<Order, bool>> expr = null;
                // ExportAll picks every order that passes the filter; otherwise only the rows
                // selected in the host are used. Both calls ask for the unshipped status and this
                // carrier, with the expression left null.
                if (exportForm.ExportAll)
                {
                    orders = host.GetFilteredOrdersList(expr, true, new List<Byte> { ShipStatus.Unshipped }, (Byte)ShipCarrier.Fedex, true);
                }
                else
                {
                    orders = host.GetSelectedOrdersList(expr, true, new List<Byte> { ShipStatus.Unshipped }, (Byte)ShipCarrier.Fedex, true);
                }

                // This return comes before the output file is opened, so an earlier export file
                // stays as it was when there is nothing to write.
                if ( orders == null || orders.Count == 0 )
                {
                    host.ShowWarningMessage("There is no data to export. Please check the carriers and statuses of the orders.", "No data");
                    return;
                }

                // FileMode.Create replaces any existing file. The ASCII encoding writes any
                // non-ASCII character, such as an accented letter in a name, as '?'.
                using (FileStream file = new FileStream(Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ExportFile, FileMode.Create, FileAccess.Write))
                using (StreamWriter streamWriter = new StreamWriter(file, Encoding.ASCII))
                {
                    // The header names twelve columns. Each row below must append its fields in
                    // this same order, with no separator after the last one.
                    streamWriter.WriteLine("Invoice Number" + sep + "Address 1" + sep + "Address 2" + sep + "City" + sep + "Company" 
                        + sep + "Contact Name" + sep + "Country" + sep + "Phone" + sep + "Postal Code" + sep + "State/Province" + sep + "Weight" + sep + "Service Type");

                    try
                    {
                        foreach (Order order in orders)
                        {
                            StringBuilder line = new StringBuilder();
                            line.Append(order.Id.ToString() + sep);
                            line.Append(this.TextQualify(order.ShippingAddressLine1) + sep);

                            string addr = order.ShippingAddressLine2;
                            if (!string.IsNullOrEmpty(order.ShippingAddressLine3))
                            {
                                addr = addr + " " + order.ShippingAddressLine3;
                            }
                            line.Append(this.TextQualify(addr) + sep);

                            line.Append(this.TextQualify(order.ShippingCity) + sep);
                            line.Append(this.TextQualify(order.ShippingCompanyName) + sep);
                            line.Append(this.TextQualify(order.ShippingName) + sep);
                            // The country column carries the country's code rather than its name.
                            line.Append(this.TextQualify(order.ShippingCountry.Code) + sep);
                            line.Append(this.TextQualify(order.ShippingPhoneNumber) + sep);
                            line.Append(this.TextQualify(order.ShippingPostalCode) + sep);
                            line.Append(this.TextQualify(order.ShippingRegion) + sep);

                            // Weight and service code are written without quotes, the weight with a
                            // '.' decimal point whatever the culture.
                            line.Append(order.ShippingWeightTotal.ToString(CultureInfo.InvariantCulture) + sep);
                            // The service code ends the row, with no separator after it.
                            line.Append(order.ShippingCode);

                            streamWriter.WriteLine(line.ToString());
                        }

                        // This is reached only after every order has been written, one line each,
                        // so the count equals the rows written.
                        host.ShowInfoMessage("Successfully exported " + orders.Count.ToString() + " orders.", "Export completed");
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        streamWriter?.Close();
                        file?.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Imports results from Fedex shipping application
        /// </summary>
        /// <param name="sender">the requesting object</param>
        /// <param name="e">the event arguments</param>
        public void Import(object sender, EventArgs e)
        {
            // The options dialog opens only when the host's CheckChangesAndHold returns true;
            // otherwise Import does nothing.
            if (host.CheckChangesAndHold())
            {
                importForm = new ImportForm();
                // As in Export, the work runs in the Closing handler, which is attached only while
                // the dialog is shown.
                importForm.Closing += new CancelEventHandler(importForm_Closing);
                importForm.ShowDialog();
                importForm.Closing -= new CancelEventHandler(importForm_Closing);
                importForm.Dispose();
            }
        }

        private void importForm_Closing(object sender, CancelEventArgs e)
        {
            // Only an OK close imports. Hiding the form, rather than disposing it, keeps its
            // checkbox values readable later in this handler, while the messages and splash that
            // follow appear without it.
            if (importForm.DialogResult == DialogResult.OK)
            {
                importForm.Hide();

                // A missing file stops the import here, before any order is read or changed.
                if (!File.Exists(Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ImportFile))
                {
                    host.ShowStopMessage("The specified import file does not exist. Please check your setting or/and file being present.", "No import file.");
                    return;
                }

                List<Shipment> records = null;
                // A read failure is reported and leaves records null, so the block below is
                // skipped and no order is touched. A file with only a header gives zero records,
                // which also ends the import without a message and leaves the file in place.
                try
                {
                    records = ReadShipments(Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ImportFile);
                }
                catch (Exception ex)
                {
                    host.ShowStopMessage("Error reading import file: " + ex.Message, "Error reading import file.");
                }

                if (records != null && records.Count > 0)
                {
                    host.ShowSplash("Please wait while the orders are retrieved from the central database...");
                    // All listed order ids are loaded in one call before the loop, which then
                    // looks each one up by id; a record whose order is not found is skipped. If an
                    // id appears twice, the later record's values are the ones kept.
                    host.ReadOrders(records.Select(x => x.OrderId).ToList<int>());

                    try
                    {
                        foreach (Shipment record in records)
                        {
                            Order order = host.GetOriginalRowById(record.OrderId);
                            if (order != null)
                            {
                                // An order is updated unless it is already shipped and SkipShipped
                                // is on. With the box checked, a shipped order keeps its old
                                // tracking number and values, while an unshipped one is marked
                                // shipped.
                                if (order.ShipStatusId != ShipStatus.Shipped || !importForm.SkipShipped)
                                {
                                    order.ShipStatusId = ShipStatus.Shipped;
                                    order.TrackingNumber = record.TrackingNumber;
                                    // Weight and price have a '.' decimal point whatever the
                                    // culture. A weight, date or price that does not parse stops
                                    // the import with a message: orders updated earlier in the loop
                                    // keep their changes unsent, and the file is kept.
                                    order.ShippingWeightTotal = Decimal.Parse(record.Weight, CultureInfo.InvariantCulture);
                                    // Unlike weight and price, the date is parsed with the current
                                    // culture.
                                    DateTime shipDate = DateTime.Parse(record.ShipDate);
                                    order.ShippingDateLocal = shipDate;
                                    // ShippingDate is the parsed local time plus the host's
                                    // offset: 10:00 with an offset of five hours gives 15:00.
                                    order.ShippingDate = shipDate.Add(host.TimeOffset);
                                    order.ShippingPriceTotal = Decimal.Parse(record.Price, CultureInfo.InvariantCulture);
                                }
                            }
                        }
                    }
                    catch (FormatException ex)
                    {
                        // This path, like the normal one below, calls ResumeThreads and
                        // HideSplash, so the splash shown above is closed on both exits.
                        host.ResumeThreads();
                        host.HideSplash();
                        host.ShowStopMessage("Error reading import file: " + ex.Message, "Error reading import file.");
                        return;
                    }

                    host.ResumeThreads();
                    host.HideSplash();

                    // Transmitting and clearing both wait until the loop has finished. Because the
                    // dialog allows clearing only together with transmitting, the file is deleted
                    // only after TransmitUpdates has returned.
                    if (importForm.SaveChanges)
                    {
                        host.TransmitUpdates();
                    }

                    if (importForm.ClearImportFile)
                    {
                        File.Delete(Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ImportFile);
                    }
                }
            }
        }

        /// <summary>
        /// Shows information about the plugin
        /// </summary>
        /// <param name="sender">the requesting object</param>
        /// <param name="e">the event arguments</param>
        public void About(object sender, EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            host.ShowInfoMessage(string.Format("Fedex Ship Manager Plugin for RemoteShip.\r\nVersion:{0}\r\n{1}", assembly.GetName().Version.ToString(), System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location).LegalCopyright), "About Fedex Ship Manager Plugin");
        }

        /// <summary>
        /// Shows a form to change settings
        /// </summary>
        /// <param name="sender">the requesting object</param>
        /// <param name="e">the event arguments</param>
        public void Configure(object sender, EventArgs e)
        {
            // A fresh form each time loads the current settings into its boxes. The form saves
            // them itself on OK, so nothing is read back here.
            this.confForm = new ConfigureForm();
            this.confForm.ShowDialog();
            this.confForm.Dispose();
        }

        /// <summary>
        /// Gets Plugin's name
        /// </summary>
        public string Name
        {
            get
            {
                return "Fedex Ship Manager";
            }
        }

        /// <summary>
        /// Gets All the Command's for the Menus
        /// </summary>
        public List<Command> Commands
        {
            get
            {
                return this.commands;
            }
        }

        /// <summary>
        /// Gets or sets the host for communication with RemoteShip
        /// </summary>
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
        /// Gets Icon List.
        /// </summary>
        public ImageList IconList
        {
            get
            {
                // The constructor always sets iconHolder, so the holder's image list is returned
                // unless the field has been cleared.
                if (this.iconHolder != null)
                {
                    return this.iconHolder.imageList;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Put double quotes around a comma separated text for import, doubling the quotes in it
        /// </summary>
        /// <param name="value">The text</param>
        /// <returns>Quotes added</returns>
        private string TextQualify(string value)
        {
            // A null value yields an empty quoted field ("").
            return ("\"" + value?.Replace("\"", "\"\"") + "\"");
        }

        /// <summary>
        /// Parses the whole import file into Shipment objects with CsvHelper, using ShipmentMap to
        /// tie columns to properties.
        /// </summary>
        private List<Shipment> ReadShipments(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            {
                CsvReader csv = new CsvReader(reader);
                csv.Configuration.RegisterClassMap<ShipmentMap>();
                // Each header is lower-cased before it is matched against the names in
                // ShipmentMap.
                csv.Configuration.PrepareHeaderForMatch = h => h.ToLower();
                // Setting HeaderValidated to null turns off the check that every mapped header is
                // present.
                csv.Configuration.HeaderValidated = null;
                // GetRecords reads lazily, so ToList must run inside this using block while the
                // reader is still open. Any conversion error, such as a non-numeric order id,
                // surfaces from that call and is reported by the caller.
                var records = csv.GetRecords<Shipment>();

                if (records != null)
                    return records.ToList();
                else
                    return null;
            }
        }
    }

}
