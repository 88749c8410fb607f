using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Com.CalvaZa.RemoteShip.Plugins.CanShipPlus.Properties;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.Common;
using CsvHelper;

namespace Com.CalvaZa.RemoteShip.Plugins.CanShipPlus {
    /// <summary>
    /// Plug-in that writes open orders to a comma-separated shipping file and imports the manifest
    /// back to mark those orders shipped.
    /// </summary>
    public class Plugin: IPlugin {
        private List<Command> commands = null;
        private IPluginHost host = null;
        private IconHolder iconHolder = null;
        private ExportForm exportForm = null;
        private ImportForm importForm = null;
        private ConfigureForm confForm = null;

        public Plugin() {
            // Register commands
            commands = new List<Command>();

            Command c = new Command("Export STO", new EventHandler(Export), true, true, false, 0);
            commands.Add(c);

            c = new Command("Import Manifest", new EventHandler(Import), true, true, false, 1);
            commands.Add(c);

            c = new Command("Configure", new EventHandler(Configure), true, false, false, 2);
            commands.Add(c);

            c = new Command("About", new EventHandler(About), true, false, false, 3);
            commands.Add(c);

            iconHolder = new IconHolder();

            // make sure to update version, if it has been changed
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Upgrade copies user settings saved under the previous assembly version, so account
            // number, unit and exchange rate survive a new build; saving the version stops it
            // repeating on every start.
            if(Settings.Default.ApplicationVersion != version) {
                Settings.Default.Upgrade();
                Settings.Default.ApplicationVersion = version;
                Settings.Default.Save();
            }
        }

        #region Public methods and fields

        public string Name {
            get { return "CanShip Plus"; }
        }

        public List<Command> Commands {
            get { return commands; }
        }

        public IPluginHost Host {
            get {
                return host;
            }
            set {
                host = value;
            }
        }

        public System.Windows.Forms.ImageList IconList {
            get {
                if(iconHolder != null) {
                    return iconHolder.imageList;
                }
                return null;
            }
        }

        public void Export(Object sender, EventArgs e) {
            exportForm = new ExportForm();
            exportForm.Closing += exportForm_Closing;

            // The work happens in exportForm_Closing while the dialog is still open, so a
            // cancelled close keeps the form up for another try.
            exportForm.ShowDialog();
            exportForm.Closing -= exportForm_Closing;
            exportForm.Dispose();
        }

        public void Import(Object sender, EventArgs e) {
            // Import only runs once the host has checked for pending changes and held; the handler
            // later resumes threads and transmits updates.
            if (host.CheckChangesAndHold()) {
                importForm = new ImportForm();
                importForm.Closing += importForm_Closing;
                importForm.ShowDialog();
                importForm.Closing -= importForm_Closing;
                importForm.Dispose();
            }
        }

        public void Configure(Object sender, EventArgs e) {
            confForm = new ConfigureForm();
            confForm.ShowDialog();
            confForm.Dispose();
        }

        public void About(Object sender, EventArgs e) {
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            host.ShowInfoMessage(
                string.Format("CanShip Plus plugin for RemoteShip.\r\nVersion:{0}\r\n{1}",
                thisAssembly.GetName().Version.ToString(),
                FileVersionInfo.GetVersionInfo(thisAssembly.Location).LegalCopyright),
                "About CanShip Plus Plugin");
        }

        #endregion

        #region Export

        private void exportForm_Closing(Object sender, CancelEventArgs e) {
            if (exportForm.DialogResult != DialogResult.OK) {
                return; // do nothing if user has cancelled the dialog
            }

            // get file name
            string fileName = exportForm.FileName;

            if (string.IsNullOrEmpty(fileName)) {
                // we don't have the filename yet
                host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                // Cancelling the close leaves the dialog open so the user can supply a file name.
                e.Cancel = true;
                return; // no filename yet
            }

            // retrieve orders that we need to export
            List<Order> orders = null;
            System.Linq.Expressions.Expression<Func<Order, bool>> predicate = null;

            if (exportForm.ExportAll) {
                // export all orders filtered with the Open/Ready status and Canpar carrier
                orders = host.GetFilteredOrdersList(
                    predicate,
                    true,
                    new List<byte>() { ShipStatus.Open }, // just status
                    (byte)Carrier.Canpar, true);
            } else {
                // export only selected orders
                orders = host.GetSelectedOrdersList(
                    predicate,
                    true,
                    new List<byte>() { ShipStatus.Open }, // just status
                    (byte)Carrier.Canpar, true);
            }

            // Unlike the missing file name case, the close is not cancelled here, so the dialog
            // shuts with nothing written.
            if (orders == null || orders.Count == 0) {
                host.ShowWarningMessage("There is no data to export. Please check the carriers and statuses of the orders.", "No data");
                return;
            }

            // close dialogs
            exportForm.Hide();

            // write orders to a file
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.ASCII)) {
                // Names, address lines and city are quoted when they hold a comma, a quote or a
                // line break (see Field), so they stay in their own column.
                string columnSeparator = ",";

                foreach (Order o in orders) {
                    StringBuilder builder = new StringBuilder();
                    // Add columns one by one
                    builder.Append(o.CustomerId.ToString() + columnSeparator);

                    // Only shippingContact starts as null; the compiler accepts shippingCompany
                    // because both branches assign it.
                    string shippingCompany, shippingContact = null;

                    // With a company name the person goes in the contact column; without one the
                    // person's name fills the company column and the contact stays empty.
                    if (!string.IsNullOrEmpty(o.ShippingCompanyName)) {
                        shippingCompany = o.ShippingCompanyName;
                        shippingContact = o.ShippingName;
                    } else {
                        shippingCompany = o.ShippingName;
                    }

                    builder.Append(Field(shippingCompany) + columnSeparator);
                    builder.Append(Field(o.ShippingAddressLine1) + columnSeparator);
                    builder.Append(Field(o.ShippingAddressLine2) + columnSeparator);
                    builder.Append(Field(o.ShippingAddressLine3) + columnSeparator);
                    builder.Append(Field(o.ShippingCity) + columnSeparator);
                    builder.Append(o.ShippingRegion + columnSeparator);
                    builder.Append(o.ShippingPostalCode + columnSeparator);
                    builder.Append(Field(shippingContact) + columnSeparator); // 9 - CompanyContactname
                    builder.Append(columnSeparator); // 10 - skidded 
                    builder.Append(o.ShippingPhoneNumber + columnSeparator);
                    builder.Append(Settings.Default.AccountNumber + columnSeparator);
                    // The order id fills both order number columns and the last column; on import
                    // it comes back through column 11 of the manifest to find the order.
                    builder.Append(o.Id.ToString() + columnSeparator); // 13 - Store order #
                    builder.Append(o.Id.ToString() + columnSeparator); // 14 - RMS order #
                    builder.Append("1" + columnSeparator); // 15 - items per parcel
                    decimal weight = o.ShippingWeightTotal;

                    // Weights are stored in pounds; a weight of 11 becomes 5.00 when the account
                    // is set to kilograms.
                    if (!Settings.Default.IsPounds) {
                        weight = PoundsToKilos(weight);
                    }
                    // The weight is written with a '.' decimal point whatever the culture, so it
                    // stays one column.
                    builder.Append(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", weight) + columnSeparator); // parcel weight
                    builder.Append(columnSeparator); //SKU
                    builder.Append(columnSeparator); // SKU Description
                    builder.Append(columnSeparator); // price
                    builder.Append(columnSeparator); // description
                    builder.Append(columnSeparator); // name
                    builder.Append(columnSeparator); // unknown, 22
                    builder.Append(columnSeparator); // unknown, 23
                    builder.Append(columnSeparator); // unknown, 24
                    builder.Append(columnSeparator); // unknown, 25
                    builder.Append(o.ShippingEmail + columnSeparator); // email
                    // The line ends with the order id and no trailing separator, giving 27 fields
                    // in total.
                    builder.Append(o.Id); // no columm separator at the end

                    // write the line
                    streamWriter.WriteLine(builder.ToString());
                }

                host.ShowInfoMessage("Successfully exported " + orders.Count.ToString() + " orders.", "Export completed");
            }
        }

        #endregion

        #region Import

        private void importForm_Closing(Object sender, CancelEventArgs e) {
            if (importForm.DialogResult != DialogResult.OK) {
                return; //do nothing if user has cancelled the dialog
            }

            // get fileName 
            string fileName = importForm.FileName;

            if (string.IsNullOrEmpty(fileName)) {
                // we don't have the filename yet
                host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                e.Cancel = true;
                return; // no filename yet
            }

            // A file that cannot be read raises here, before the splash is shown or any order is
            // touched.
            List<Shipment> shipments = ReadShipments(fileName);

            if (shipments == null || shipments.Count == 0) {
                host.ShowWarningMessage("There is no data to import", "No data");
                e.Cancel = true;
                return;
            }

            importForm.Hide();
            host.ShowSplash("Please wait while the data is being read from the file...");
            Application.DoEvents();
            host.ShowSplash("Please wait while the orders are retrieved from the central database...");
            // Each order is loaded once even when the manifest lists it on several lines.
            host.ReadOrders(shipments.Select(x => x.OrderId).Distinct().ToList());

            host.ShowSplash("Please wait while orders are updated with the imported information...");

            int updateCounter = 0;

            // Repeated manifest lines for one order are applied in turn, so the last line wins and
            // each is counted.
            // A line whose date, weight or price does not parse stops the import with a message;
            // the orders changed before it stay unsent in the host.
            try {
                foreach(Shipment s in shipments) {
                    Order o = host.GetOriginalRowById(s.OrderId);

                    if (o != null) {
                        // skip the shipped
                        if (o.ShipStatusId != ShipStatus.Shipped || !importForm.SkipShipped) {
                            o.ShipStatusId = ShipStatus.Shipped;
                            o.TrackingNumber = s.TrackingNumber;
                            // The manifest date must be exactly eight digits like 20240115;
                            // anything else throws and ends the import at that line.
                            DateTime shipDate = DateTime.ParseExact(s.ShipDate, "yyyyMMdd", null);
                            o.ShippingDateLocal = shipDate;
                            // ShippingDate is the local date shifted by the host's offset, so a
                            // zero offset makes both equal.
                            o.ShippingDate = shipDate.Add(host.TimeOffset);
                            // Weight and price have a '.' decimal point. The weight is in the
                            // account's unit: kilograms are turned back into pounds with the
                            // export's ratio, so 5.00 becomes 11.00.
                            o.ShippingWeightTotal = decimal.Parse(s.Weight, CultureInfo.InvariantCulture);
                            if (!Settings.Default.IsPounds) {
                                o.ShippingWeightTotal = Math.Round(o.ShippingWeightTotal * 2.2M, 2);
                            }
                            // A manifest price of 10.00 with an exchange rate of 0.75 is stored as
                            // 7.50.
                            o.ShippingPriceTotal = decimal.Parse(s.Price, CultureInfo.InvariantCulture) * Settings.Default.ExchangeRate;

                            updateCounter++;
                        }
                    }
                }
            } catch (FormatException ex) {
                host.ResumeThreads();
                host.HideSplash();
                host.ShowStopMessage("Error reading the manifest: " + ex.Message, "Import failed");
                return;
            }

            host.ResumeThreads();
            host.HideSplash();
            host.TransmitUpdates();
            // The two counts differ when orders are missing, already shipped and skipped, or
            // repeated in the manifest.
            host.ShowInfoMessage("Manifest Orders: " + shipments.Count.ToString() + "  Orders processed: " + updateCounter.ToString() + ".", "Import completed");
        }
        #endregion

        #region Utils
        /*
        Method converting pounds to kilograms. This method rounds the result to 2 decimal places
        */
        private decimal PoundsToKilos(decimal pounds) {
            // The ratio 2.2 is an approximation, so 11 pounds gives exactly 5.00 while the precise
            // factor would give 4.99.
            decimal conversion = 2.2M;
            return Math.Round(pounds / conversion, 2);
        }

        /*
        Method quoting a field that holds a comma, a quote or a line break, its quotes doubled
        */
        private string Field(string value) {
            if (value != null && value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0) {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }

        /*
        Method reading all shipment records from the supplied file
        */
        private List<Shipment> ReadShipments(string fileName) {
            using (var fileReader = new StreamReader(fileName)) {
                var csvReader = new CsvReader(fileReader);
                csvReader.Configuration.RegisterClassMap<ShipmentMap>();
                // The manifest has no header line, so every row is read as data by column
                // position.
                csvReader.Configuration.HasHeaderRecord = false;
                // Rows that fail to convert are dropped instead of stopping the read, so a bad
                // order id loses that line quietly.
                csvReader.Configuration.ReadingExceptionOccurred = ex => { };
                
                var records = csvReader.GetRecords<Shipment>();

                if (records != null) {
                    // ToList forces the lazy read while the reader is still open.
                    return records.ToList<Shipment>();
                }
            }

            return null;
        }
        #endregion
    }
}
