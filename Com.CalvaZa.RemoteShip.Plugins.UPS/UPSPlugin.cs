/*
 * Adds a shipping-carrier plugin to the host application, offering commands that export orders to
 * a quoted comma-separated file and import shipment results back onto those orders. Each of the
 * Export and Import commands opens a modal form, and the real work runs in that form's Closing
 * handler, which can set Cancel to keep the dialog open after a bad filename or unreadable file.
 * Export gets orders through the host, writes one line per order to both the chosen file and an
 * appended log, and reports the count. Import parses a CSV with CsvHelper, has the host load the
 * referenced orders, marks matching orders as shipped and can transmit the changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Com.CalvaZa.RemoteShip.Plugins.UPS.Properties;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.Common;
using CsvHelper;

namespace Com.CalvaZa.RemoteShip.Plugins.UPS
{
    public class UPSPlugin : IPlugin
    {
        #region Fields

        private List<Command> commands;
        /// <summary>
        /// Assigned by the host after construction; every command except Configure calls into it,
        /// so it must be set before a command runs.
        /// </summary>
        private IPluginHost host;
        private IconHolder iconHolder;
        /// <summary>
        /// The form fields are replaced on each command and read by the matching Closing handler,
        /// which runs while ShowDialog is still blocked, so they refer to the open dialog at that
        /// moment.
        /// </summary>
        private ConfigureForm confForm;
        private ExportForm exportForm;
        private ImportForm importForm;

        #endregion

        #region Constructors

        public UPSPlugin()
        {
            // The last constructor argument counts 0 to 3 in the order the commands are added;
            // Export and Import pass true as their second flag where Configure and About pass
            // false.
            this.commands = new List<Command>();
            Command c = new Command("UPS Export", new EventHandler(this.Export), true, true, false, 0);
            this.commands.Add(c);
            c = new Command("UPS Import", new EventHandler(this.Import), true, true, false, 1);
            this.commands.Add(c);
            c = new Command("Configure", new EventHandler(this.Configure), true, false, false, 2);
            this.commands.Add(c);
            c = new Command("About", new EventHandler(this.About), true, false, false, 3);
            this.commands.Add(c);
            this.iconHolder = new IconHolder();
            String version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // When the stored version differs from the running assembly's, settings are carried
            // over from the previous version with Upgrade, then the new version is stored and
            // saved, so this runs once per version change.
            if (Settings.Default.ApplicationVersion != version)
            {
                Settings.Default.Upgrade();
                Settings.Default.ApplicationVersion = version;
                Settings.Default.Save();
            }
        }

        #endregion

        #region IPlugin Members

        public String Name
        {
            get
            {
                return "UPS";
            }
        }

        public List<Command> Commands
        {
            get
            {
                return this.commands;
            }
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

        public ImageList IconList
        {
            get
            {
                if (this.iconHolder != null)
                {
                    return this.iconHolder.imageList;
                }

                return null;
            }
        }

        #endregion

        #region Command Methods

        public void Export(Object sender, EventArgs e)
        {
            // Every exported row ends with the shipper code, so without one the user is warned and
            // taken straight to the configuration dialog instead of the export dialog.
            if (!String.IsNullOrEmpty(Settings.Default.ShipperCode))
            {
                this.exportForm = new ExportForm();
                // The handler is attached only for this dialog's lifetime and removed before
                // disposal, since a new form is built on every call.
                this.exportForm.Closing += new CancelEventHandler(this.exportForm_Closing);
                this.exportForm.ShowDialog();
                this.exportForm.Closing -= new CancelEventHandler(this.exportForm_Closing);
                this.exportForm.Dispose();
            }
            else
            {
                this.host.ShowWarningMessage("There is no shipper specified.", "No shipper");
                this.Configure(this, EventArgs.Empty);
            }
        }

        public void Import(Object sender, EventArgs e)
        {
            // The import dialog opens only when the host's CheckChangesAndHold returns true;
            // otherwise the command does nothing.
            if (this.host.CheckChangesAndHold())
            {
                this.importForm = new ImportForm();
                this.importForm.Closing += new CancelEventHandler(this.importForm_Closing);
                this.importForm.ShowDialog();
                this.importForm.Closing -= new CancelEventHandler(this.importForm_Closing);
                this.importForm.Dispose();
            }
        }

        public void Configure(Object sender, EventArgs e)
        {
            this.confForm = new ConfigureForm();
            this.confForm.ShowDialog();
            this.confForm.Dispose();
        }

        public void About(Object sender, EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            this.host.ShowInfoMessage(
                String.Format("UPS (WorldShip) Plugin for RemoteShip.\r\nVersion:{0}\r\n{1}",
                assembly.GetName().Version.ToString(),
                FileVersionInfo.GetVersionInfo(assembly.Location).LegalCopyright),
                "About UPS Plugin");
        }

        #endregion

        #region Misc Methods

        private void exportForm_Closing(Object sender, CancelEventArgs e)
        {
            // Any result other than OK lets the form close without exporting.
            if (this.exportForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            String fileName = this.exportForm.FileName;
            if (String.IsNullOrEmpty(fileName))
            {
                this.host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                // Setting Cancel keeps the dialog open so the user can correct the filename.
                e.Cancel = true;
                return;
            }

            List<Order> orders = null;
            // The filter stays null unless the fulfill-only option is set, in which case only
            // orders whose status is FulFill pass; either way it is handed to the host as is.
            Expression<Func<Order, bool>> filter = null;
            if (this.exportForm.ExportFulFillOnly)
            {
                filter = x => x.ShipStatusId == ShipStatus.FulFill;
            }

            // ExportAll asks the host for all filtered orders, otherwise only the selected ones;
            // both calls pass the same remaining arguments.
            if (this.exportForm.ExportAll)
            {
                orders = this.host.GetFilteredOrdersList(filter, true, new List<byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
            }
            else
            {
                orders = this.host.GetSelectedOrdersList(filter, true, new List<byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
            }

            // With no orders a warning is shown but Cancel is not set, so the dialog closes and no
            // file is created.
            if (orders == null || orders.Count == 0)
            {
                this.host.ShowWarningMessage("There is no data to export. Please check the carriers and statuses of the orders.", "No data");
                return;
            }

            // The dialog is hidden before file work starts; it stays in its modal loop until this
            // handler returns.
            this.exportForm.Hide();

            FileStream fs = null;
            StreamWriter writer = null;
            FileStream logfs = null;
            StreamWriter logwriter = null;
            // The date column uses the current thread culture's general format, while the weight
            // uses the invariant culture, so its decimal separator is always a dot.
            CultureInfo myCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // FileMode.Create replaces any existing file of the same name.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                // With ASCII encoding, characters outside the ASCII range are written as question
                // marks.
                writer = new StreamWriter(fs, Encoding.ASCII);

                // create log file if not exist/ open
                String logFilePath = Application.StartupPath + "\\Logs\\";
                // The log folder under the application's startup directory is created on first
                // use.
                if (!Directory.Exists(logFilePath))
                {
                    Directory.CreateDirectory(logFilePath);
                }
                logFilePath += "upsexport.log";
                // The log is created only when absent and otherwise opened for append, so entries
                // from every export accumulate in one file.
                if (!File.Exists(logFilePath))
                {
                    logfs = File.Create(logFilePath);
                }
                else
                {
                    logfs = new FileStream(logFilePath, FileMode.Append, FileAccess.Write);
                }
                logwriter = new StreamWriter(logfs, Encoding.ASCII);

                // write file header
                writer.WriteLine("\"ORDERID\",\"ORDDATE\",\"SNAME\",\"SCOMPANY\",\"SADDR1\",\"SADDR2\",\"SADDR3\",\"SCITY\",\"SREGION\",\"SPOSTALCODE\",\"SCOUNTRY\",\"SPHONE\",\"SEMAIL\",\"SHIPCODE\",\"UPS_1\",\"SHIPWGT\",\"UPS_2\",\"SHIPPER\"");
                int count = 0;
                foreach (Order order in orders)
                {
                    // Each order becomes one row matching the header's 18 columns: the id and
                    // weight are unquoted, the rest are wrapped in double quotes, and two columns
                    // hold the fixed values Y and EMAIL; a weight of 2.5 is written as 2.5 under
                    // any culture.
                    writer.WriteLine(
                        order.Id + ",\"" +
                        String.Format(myCulture, "{0:g}", order.Date) + "\",\"" +
                        order.ShippingName + "\",\"" +
                        order.ShippingCompanyName + "\",\"" +
                        order.ShippingAddressLine1 + "\",\"" +
                        order.ShippingAddressLine2 + "\",\"" +
                        order.ShippingAddressLine3 + "\",\"" +
                        order.ShippingCity + "\",\"" +
                        order.ShippingRegion + "\",\"" +
                        order.ShippingPostalCode + "\",\"" +
                        order.ShippingCountry.Code + "\",\"" +
                        order.ShippingPhoneNumber + "\",\"" +
                        order.ShippingEmail + "\",\"" +
                        order.ShippingCode + "\",\"Y\"," +
                        order.ShippingWeightTotal.ToString(CultureInfo.InvariantCulture) + ",\"EMAIL\",\"" +
                        Settings.Default.ShipperCode + "\""
                        );

                    // The log line repeats the export row, prefixed with the current local time as
                    // a 14-digit yyyyMMddHHmmss stamp.
                    logwriter.WriteLine(
                        DateTime.Now.ToString("yyyyMMddHHmmss") + "," +
                        order.Id + ",\"" +
                        String.Format(myCulture, "{0:g}", order.Date) + "\",\"" +
                        order.ShippingName + "\",\"" +
                        order.ShippingCompanyName + "\",\"" +
                        order.ShippingAddressLine1 + "\",\"" +
                        order.ShippingAddressLine2 + "\",\"" +
                        order.ShippingAddressLine3 + "\",\"" +
                        order.ShippingCity + "\",\"" +
                        order.ShippingRegion + "\",\"" +
                        order.ShippingPostalCode + "\",\"" +
                        order.ShippingCountry.Code + "\",\"" +
                        order.ShippingPhoneNumber + "\",\"" +
                        order.ShippingEmail + "\",\"" +
                        order.ShippingCode + "\",\"Y\"," +
                        order.ShippingWeightTotal.ToString(CultureInfo.InvariantCulture) + ",\"EMAIL\",\"" +
                        Settings.Default.ShipperCode + "\""
                        );
                    count++;
                }
                // report number of records successfully written to file
                this.host.ShowInfoMessage("Successfully exported " + count + " orders");
            }
            catch
            {
                throw;
            }
            finally
            {
                // Writers are closed before their streams, and closing a writer flushes its
                // buffer; each is null-checked because an exception can occur before it was
                // created.
                if (writer != null)
                {
                    writer.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                if (logwriter != null)
                {
                    logwriter.Close();
                }
                if (logfs != null)
                {
                    logfs.Close();
                }
            }
        }
        private void importForm_Closing(Object sender, CancelEventArgs e)
        {
            // As with export, any result other than OK closes the form without importing.
            if (this.importForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            String fileName = this.importForm.FileName;
            if (String.IsNullOrEmpty(fileName))
            {
                this.host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                e.Cancel = true;
                return;
            }
            List<Shipment> shipments = null;
            try
            {
                // Any exception while reading the file is reported as an invalid format and keeps
                // the dialog open for another choice.
                shipments = ReadShipments(fileName);
            }
            catch
            {
                this.host.ShowStopMessage("Invalid file format, please choose another file");
                e.Cancel = true;
                return;
            }

            // Unlike export, an empty result cancels the close so another file can be chosen.
            if (shipments == null || shipments.Count == 0)
            {
                this.host.ShowWarningMessage("There is no data to import", "No data");
                e.Cancel = true;
                return;
            }

            // Rows without a package reference are dropped because that value is used as the order
            // id; this runs after the empty check, so a file whose rows all lack it continues with
            // an empty list.
            shipments = shipments.Where(x => x.PackageReference1.HasValue).ToList();

            this.importForm.Hide();

            this.host.ShowSplash("Please wait while the orders are retrieved from the central database...");
            // The host loads all referenced orders in one call before the loop looks each one up
            // by id.
            this.host.ReadOrders(shipments.Select(x => x.PackageReference1.Value).ToList());

            this.host.ShowSplash("Please wait while orders are updated with the imported information...");

            foreach (Shipment shipment in shipments)
            {
                // Shipments whose id matches no order are skipped.
                Order order = this.host.GetOriginalRowById(shipment.PackageReference1.Value);
                if (order == null)
                {
                    continue;
                }

                // With the pending-ship-only option, orders in any other status are left
                // unchanged.
                if (order.ShipStatusId != ShipStatus.PendingShip && this.importForm.PendingShipOnly)
                {
                    continue;
                }

                // Only shipments whose void indicator is exactly N are applied; the comparison is
                // case-sensitive, so a lowercase n is skipped too.
                if (!shipment.ShipmentInformationVoidIndicator.Equals("N"))
                {
                    continue;
                }
                // The order is marked shipped and takes the tracking number, billable weight,
                // pickup date and total charge from the shipment, replacing the weight that was
                // exported.
                order.ShipStatusId = ShipStatus.Shipped;
                order.TrackingNumber = shipment.PackageTrackingNumber;
                order.ShippingWeightTotal = shipment.ShipmentInformationBillableWeight;
                order.ShippingDate = shipment.ShipmentInformationPickupDate;
                order.ShippingPriceTotal = shipment.ShipmentInformationTotalShipmentCharge;
            }

            // The host's threads are resumed and the splash hidden once the loop ends, whether or
            // not any order changed.
            this.host.ResumeThreads();

            this.host.HideSplash();

            // Updates are transmitted only when the form's save option is set; otherwise no
            // transmit call is made.
            if (this.importForm.SaveChanges)
            {
                this.host.TransmitUpdates();
            }
        }

        /// <summary>
        /// Parses each data row into a Shipment using ShipmentMap; header case in the file does not
        /// matter because headers are lowercased for matching, and numbers and dates are parsed
        /// with the invariant culture.
        /// </summary>
        private List<Shipment> ReadShipments(String fileName)
        {
            List<Shipment> shipments = new List<Shipment>();

            // The file is closed at the end of the block even when reading the header throws, and
            // that exception then reaches the caller.
            using (StreamReader sr = new StreamReader(fileName))
            {
                CsvReader csvr = new CsvReader(sr);
                csvr.Configuration.RegisterClassMap<ShipmentMap>();
                csvr.Configuration.PrepareHeaderForMatch = h => h.ToLower();
                csvr.Configuration.CultureInfo = CultureInfo.InvariantCulture;
                // The first Read plus ReadHeader consume the header row, so the loop below starts
                // at the first data row.
                csvr.Read();
                csvr.ReadHeader();

                while (csvr.Read())
                {
                    // A row that fails to convert is skipped without notice, so one bad row does
                    // not stop the rest from being read.
                    try
                    {
                        shipments.Add(csvr.GetRecord<Shipment>());
                    }
                    catch
                    {
                    }
                }
            }

            return shipments;
        }

        #endregion
    }
}
