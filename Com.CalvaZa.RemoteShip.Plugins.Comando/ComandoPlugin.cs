/*
 * Adds Export, Import, Configure and About commands to a host application through IPlugin, each
 * handler opening a modal form. Export turns the host's order list into three pipe-delimited
 * files: per order, one line in the export file, one in the print file and one line per shippable
 * item in the item file. Import reads tracking numbers and order ids from a headerless CSV and has
 * the host load those orders. It then stamps tracking numbers on eligible orders and marks them
 * shipped. Both flows do their work inside the form's Closing handler, so cancelling that event
 * keeps the dialog open for corrections. The account number and weight options come from user
 * settings, which the constructor upgrades once per assembly version.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.Common;
using System.Windows.Forms;
using System.Globalization;
using System.Text;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;
using System.Linq;
using System.Linq.Expressions;

namespace Com.CalvaZa.RemoteShip.Plugins.Comando
{ 
    public class ComandoPlugin : IPlugin
    {
        List<PluginInterface.Command> commands;
        IPluginHost host;
        IconHolder iconHolder;
        /// <summary>
        /// exportForm and importForm hold the open dialog so its Closing handler can read its
        /// fields; each is replaced on every command run and disposed once ShowDialog returns.
        /// </summary>
        ExportForm exportForm;
        ImportForm importForm;
        ConfigureForm confForm;
        /// <summary>
        /// Supplies only the ANSI code page used to encode the main export file; numbers written
        /// with ToString elsewhere follow the thread's current culture.
        /// </summary>
        CultureInfo ci = new CultureInfo("es-MX");
        public ComandoPlugin()
        {
            commands = new List<PluginInterface.Command>();

            Command  cmd = new Command("Export", Export, true, true, false, 0);
            commands.Add(cmd);

            cmd = new Command("Import", Import, true, true, false, 1);
            commands.Add(cmd);

            cmd = new Command("Configure", Configure, true, false, false, 2);
            commands.Add(cmd);

            cmd = new Command("About", About, true, false, false, 3);
            commands.Add(cmd);

            iconHolder = new IconHolder();

            // Need to upgrade the settings to current
            string assemVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // ApplicationSettingsBase.Upgrade pulls user settings from the previously installed
            // version; storing and saving the current version afterwards makes this run once per
            // new version rather than on every load.
            if (Comando.Properties.Settings.Default.ApplicationVersion != assemVersion)
            {
                Comando.Properties.Settings.Default.Upgrade();
                Comando.Properties.Settings.Default.ApplicationVersion = assemVersion;
                Comando.Properties.Settings.Default.Save();
            }
        }
      

        public string Name
        {
            get { return "Comando"; }
        
        }

        public List<Command> Commands
        {
            get { return commands; }
        }

        public IPluginHost Host {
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
            get
            {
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

        /// <summary>
        /// Requires a stored account number, since it heads the print file; without one the user is
        /// warned and sent to Configure, and the export is not started afterwards. The Closing
        /// handler is attached only while ShowDialog runs and is detached before disposing.
        /// </summary>
        public void Export(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Comando.Properties.Settings.Default.AccountNumber) )
            {
                exportForm = new ExportForm();
                exportForm.Closing += exportForm_Closing;
                exportForm.ShowDialog();

                exportForm.Closing -= exportForm_Closing;
                exportForm.Dispose();
            }
            else
            {
                host.ShowWarningMessage("Please specify account number", "No account Number");
                Configure(this, EventArgs.Empty);
            }
        }


        void exportForm_Closing(object sender, CancelEventArgs e)
        {
            // Any result other than OK lets the dialog close with nothing written.
            if (exportForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            string exportFile = exportForm.ExportFile;
            string printFile = exportForm.PrintFile;
            string itemFile = exportForm.ItemFile;

            // All three paths are required; cancelling the close keeps the dialog open so the user
            // can fill them in.
            if (string.IsNullOrEmpty(exportFile) || string.IsNullOrEmpty(printFile) || string.IsNullOrEmpty(itemFile))
            {
                host.ShowWarningMessage("Please specify export files", "Invalid file names");
                e.Cancel = true;
                return;
            }

            List<Order> orders = null;
            Expression<Func<Order, bool>> filterPredicate = null;

            // Both host calls get the same arguments: a null predicate, a status list holding only
            // FulFill, and PendingShip; only the call differs.
            if (exportForm.ExportAll)
            {
                orders = host.GetFilteredOrdersList(filterPredicate, true, new List<byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
            }
            else
            {
                orders = host.GetSelectedOrdersList(filterPredicate, true, new List<byte>() { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
            }


            // Unlike missing file names, an empty result does not cancel, so the dialog closes and
            // no files are created.
            if (orders == null || orders.Count == 0)
            {
                host.ShowWarningMessage("There is no data to export", "No data");
                return;
            }

            //Hide the export dialog
            exportForm.Hide();
            // open the files for output
            FileStream fs = null;
            StreamWriter sw = null;

            FileStream fsPrint = null;
            StreamWriter swPrint = null;

            FileStream fsItem = null;
            StreamWriter swItem = null;

            try
            {
                fs = new FileStream(exportFile, FileMode.Create, FileAccess.Write);
                // The main file uses the es-MX culture's Windows ANSI code page, while the print
                // and item files use ASCII, where characters outside ASCII are written as '?'.
                sw = new StreamWriter(fs, Encoding.GetEncoding(ci.TextInfo.ANSICodePage));
                fsPrint = new FileStream(printFile, FileMode.Create, FileAccess.Write);
                swPrint = new StreamWriter(fsPrint, Encoding.ASCII);
                fsItem = new FileStream(itemFile, FileMode.Create, FileAccess.Write);
                swItem = new StreamWriter(fsItem, Encoding.ASCII);

                string divider = "|";
                // The print file starts with one header line holding the account number, written
                // before any order lines.
                swPrint.WriteLine("#" + Comando.Properties.Settings.Default.AccountNumber.ToString() + divider + "T||DATAMAX|PDF");
                
                foreach (Order ord in orders)
                {
                    StringBuilder sb = new StringBuilder();
                    // Each order gives one main-file line of fields, each ended by '|', in this
                    // fixed order; values are written without quoting.
                    sb.Append(ord.CustomerId.ToString() + divider);
                    sb.Append(ord.BillingName + divider);
                    sb.Append(ord.BillingEmail + divider);
                    sb.Append(ord.BillingCountry.Code + divider);


                    sb.Append(ord.ShippingName + divider);
                    string addressLine1 = ord.ShippingAddressLine1.ToString();

                    // Addresses of 30 characters or fewer fill the first street field and leave
                    // the second empty, so every line has the same column count.
                    if (addressLine1.Length <=30)
                    {
                        sb.Append(addressLine1 + divider);
                        sb.Append(string.Empty + divider);
                    }
                    else
                    {
                        // Longer addresses are split at spaces: words go into line1 while line1
                        // plus the word and a space stays within 30, and the rest go into line2.
                        // For "Calle Benito Juarez Numero 1234 Interior 5" (42 chars), adding
                        // "1234 " would reach 32, so line1 is "Calle Benito Juarez Numero" and
                        // line2 is "1234 Interior 5". A first word over 30 characters leaves line1
                        // empty.
                        string[] lines = addressLine1.Split(' ');
                        string line1 = string.Empty;
                        string line2 = string.Empty;
                        int i = 0;
                        for (i = 0; i < lines.Length; i++)
                        {
                            if ((line1 + lines[i] + " ").Length > 30)
                            {
                                break;
                            }
                            line1 = line1 + lines[i] + " ";
                        }
                        line1 = line1.Trim();
                        // Continues from the index where the first loop stopped, so no word is
                        // repeated or dropped.
                        for (; i < lines.Length; i++)
                        {
                            line2 = line2 + lines[i] + " ";
                        }
                        line2 = line2.Trim();
                        sb.Append(line1 + divider);
                        sb.Append(line2 + divider);

                    }

                    sb.Append(ord.ShippingAddressLine2 + divider);
                    sb.Append(ord.ShippingPostalCode + divider);
                    // The doubled divider leaves an empty field after the phone number.
                    sb.Append(ord.ShippingPhoneNumber + divider + divider);
                    sb.Append(ord.ShippingCity + divider);
                    sb.Append(ord.ShippingRegion + divider);
                    sw.WriteLine(sb.ToString());


                    sb = new StringBuilder();
                    sb.Append("78" + divider);
                    // Weight is either the configured fixed value or the order total converted
                    // from pounds, rounded to one decimal; 10 lb gives 4.55 from PoundsToKilos,
                    // then 4.6 here under to-even rounding.
                    if (Comando.Properties.Settings.Default.UseFixedWeight)
                    {
                        sb.Append(Math.Round(Comando.Properties.Settings.Default.FixedWeight, 1).ToString() + divider);
                    }
                    else
                    {
                        sb.Append((Math.Round(PoundsToKilos(ord.ShippingWeightTotal), 1).ToString() + divider));
                    }
                    sb.Append("P" + divider + divider + divider);
                    sb.Append("F" + divider);
                    sb.Append("SUPLEMENTO ALIMENTICIO" + divider + divider);
                    // Besides the weight, the order id and the customer id (written twice) are the
                    // only per-order values in the print line; the other fields are fixed text.
                    sb.Append(ord.Id.ToString() + divider);
                    sb.Append(ord.CustomerId.ToString() + divider);
                    sb.Append("DRAVEREX" + divider);
                    sb.Append(ord.CustomerId.ToString() + divider);
                    sb.Append("NOR" + divider + divider + divider + divider);
                    sb.Append("1");
                    swPrint.WriteLine(sb.ToString());

                    // Only shippable items are listed, and package items only under a shippable
                    // parent, one level deep; each item line is order id, SKU, description and
                    // quantity, with no trailing divider.
                    if (ord.OrderItems != null && ord.OrderItems.Count > 0)
                    {
                        foreach (OrderItem it in ord.OrderItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                        {
                            sb = new StringBuilder();
                            sb.Append(ord.Id.ToString() + divider);
                            sb.Append(it.SKU + divider);
                            sb.Append(it.Description + divider);
                            sb.Append(it.Quantity.ToString());
                            swItem.WriteLine(sb.ToString());

                            if (it.PackageItems != null && it.PackageItems.Count > 0)
                            {
                                foreach (OrderItem pit in it.PackageItems.Where(x => x.ShipType == ItemShipTypes.Shippable))
                                {
                                    sb = new StringBuilder();
                                    sb.Append(ord.Id.ToString() + divider);
                                    sb.Append(pit.SKU + divider);
                                    sb.Append(pit.Description + divider);
                                    sb.Append(pit.Quantity.ToString());
                                    swItem.WriteLine(sb.ToString());
                                }
                            }
                        }
                    }

                }


                host.ShowInfoMessage("Successfully exported " + orders.Count.ToString() + " orders.", "Export Completed");
            }
            catch (Exception ex)
            {
                // A write failure is logged and shown; files already opened stay on disk partly
                // written.
                host.LogError("Export plugin error - writing to file error", ex);
                host.ShowWarningMessage(ex.Message, "Export Error");
                return;
            }
            finally
            {
                // Each writer is closed before its stream so its buffered text is flushed; closing
                // the writer also closes the stream, so the later FileStream Close has no further
                // effect. This also runs after the catch block returns.
                if (sw != null)
                {
                    sw.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }

                if (swPrint != null)
                {
                    swPrint.Close();
                }

                if (fsPrint != null)
                {
                    fsPrint.Close();
                }

                if (swItem != null)
                {
                    swItem.Close();
                }

                if (fsItem != null)
                {
                    fsItem.Close();
                }

            }

            return;

        }


        /// <summary>
        /// Proceeds only when the host's CheckChangesAndHold returns true; otherwise nothing is
        /// shown.
        /// </summary>
        public void Import(object sender, EventArgs e)
        {
            if (host.CheckChangesAndHold())
            {
                importForm = new ImportForm();
                importForm.Closing += importForm_Closing;
                importForm.ShowDialog();
                importForm.Closing -= importForm_Closing;
                importForm.Dispose();
            }
        }


        void importForm_Closing(object sender, CancelEventArgs e)
        {
            if (importForm.DialogResult != DialogResult.OK)
            {
                return;
            }

            // An empty file name cancels the close so the dialog stays open.
            if (string.IsNullOrEmpty(importForm.FileName))
            {
                host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                e.Cancel = true;
                return;
            }

            List<Shipment> shiplist = null;
            try
            {
                shiplist = ReadShipments(importForm.FileName);
            }
            catch (Exception ex)
            {
                // A missing or locked file is reported, and the dialog stays open for another.
                host.ShowWarningMessage("Cannot read the file: " + ex.Message, "Invalid file name");
                e.Cancel = true;
                return;
            }

            // A file with no records also cancels the close rather than updating nothing.
            if (shiplist == null || shiplist.Count == 0)
            {
                host.ShowWarningMessage("There is no data to import", "No data");
                e.Cancel = true;
                return;
            }

            host.ShowSplash("Please wait while the orders are retrieved from the central database...");

            // loading ineffective single select query, so first tell core to read the orders
            host.ReadOrders(shiplist.Select(x => x.OrderId).ToList());

            host.ShowSplash("Please wait while orders are updated with the imported information...");

            foreach (Shipment shipment in shiplist)
            {
                // Ids the host returns no order for are skipped without notice, as are orders in
                // any status other than FulFill, PendingShip or Shipped.
                Order ord = host.GetOriginalRowById(shipment.OrderId);
                if (ord != null)
                {
                    if (ord.ShipStatusId == ShipStatus.FulFill || ord.ShipStatusId == ShipStatus.PendingShip || ord.ShipStatusId == ShipStatus.Shipped)
                    {
                        // Dashes are removed, so "1234-5678" is stored as "12345678"; an already
                        // shipped order gets the new number but keeps its status and dates.
                        ord.TrackingNumber = shipment.TrackingNumber.Replace("-", "");
                        if (ord.ShipStatusId != ShipStatus.Shipped)
                        {
                            ord.ShipStatusId = ShipStatus.Shipped;
                            // One DateTime.Now reading feeds both fields, so they differ by
                            // exactly host.TimeOffset.
                            DateTime currTime = DateTime.Now;
                            ord.ShippingDateLocal = currTime;
                            ord.ShippingDate = currTime.Add(host.TimeOffset);
                        }
                    }
                }
            }

            // The splash is hidden before any transmit; TransmitUpdates is called only when the
            // form's SaveChanges option is set.
            host.HideSplash();

            if (importForm.SaveChanges)
            {
                host.TransmitUpdates();
            }
        }


        /// <summary>
        /// Opens the settings form modally; Export also calls it when the account number is empty.
        /// </summary>
        public void Configure(object sender, EventArgs e)
        {
            confForm = new ConfigureForm();
            confForm.ShowDialog();
            confForm.Dispose();
        }



        public void About(object sender, EventArgs e)
        {
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            host.ShowInfoMessage(string.Format("Estafeta Comando Plugin for RemoteShip.\r\nVersion:{0}\r\n{1}", 
                thisExe.GetName().Version.ToString(), 
                System.Diagnostics.FileVersionInfo.GetVersionInfo(thisExe.Location).LegalCopyright), 
                "About Estafeta Comando Plugin");
        }


        /// <summary>
        /// Opening with StreamReader means a missing or locked file throws into the Import
        /// handler's catch. Reading exceptions are routed to a handler that does nothing.
        /// GetRecords is lazy, so ToList runs the whole read before the reader is disposed.
        /// </summary>
        List<Shipment> ReadShipments(string fileName)
        {
            using (var textReader = new System.IO.StreamReader(fileName))
            {
                var csvReader = new CsvReader(textReader);
                csvReader.Configuration.RegisterClassMap<ShipmentMap>();
                csvReader.Configuration.HasHeaderRecord = false;
                csvReader.Configuration.ReadingExceptionOccurred = ex => { };
                IEnumerable<Shipment> records = csvReader.GetRecords<Shipment>();
                if (records != null)
                {
                    return records.ToList();
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Wraps a value in double quotes without escaping quotes inside it, so abc becomes "abc".
        /// </summary>
        string TextQualify(string value)
        {
            return "\"" + value + "\"";
        }


        /// <summary>
        /// Divides by 2.2 and rounds to two decimals with Math.Round's default to-even midpoint
        /// rule; 11 lb gives 5.00.
        /// </summary>
        decimal PoundsToKilos(decimal pounds)
        {
            //2.2 pounds = 1 kilo
            decimal poundsPerKilo = new Decimal(2.2);
            return Math.Round((pounds / poundsPerKilo), 2);
        }
    }


    /// <summary>
    /// Holds one parsed CSV row for Import: the order id to look up and the tracking number to
    /// store on it.
    /// </summary>
    public class Shipment
    {
        public int OrderId { get; set; }
        public string TrackingNumber { get; set; }
    }


    /// <summary>
    /// Maps by column position: column 0 is the tracking number and column 1 the order id, matching
    /// the headerless file ReadShipments reads.
    /// </summary>
    public class ShipmentMap : ClassMap<Shipment>
    {
        public ShipmentMap()
        {
            Map(m => m.OrderId).Index(1);
            Map(m => m.TrackingNumber).Index(0);
        }
    }
}
