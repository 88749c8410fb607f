/*
 * Runs the DAZzle shipping export for the RemoteShip host. The constructor registers three
 * commands and prepares saved settings, and Export turns the selected orders into a layout shown
 * in a modal ExportForm. Confirming that form writes the layout to a uniquely named input XML in a
 * temp folder, starts dazzle.exe on it and watches for the matching output file. When that file
 * appears, the watcher handler reads the result, marks the order shipped with its tracking data,
 * sends the updates through the host and closes the form. The exportForm and watcher fields are
 * shared by these handlers, so only one export wait is tracked at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Com.CalvaZa.RemoteShip.Common;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.Plugins.Dazzle.Properties;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    public class Plugin : IPlugin
    {
        /// <summary>
        /// Built once in the constructor; the host reads it through Commands.
        /// </summary>
        private List<Command> commands;
        private IPluginHost host;
        private IconHolder iconHolder;
        /// <summary>
        /// Path.GetTempPath ends with a separator, so this gives a folder like
        /// ...\Temp\DazzleRemoteShip\ and file names are appended directly; Export creates the
        /// folder on demand.
        /// </summary>
        private string tempPath = Path.GetTempPath() + "DazzleRemoteShip" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Set on each Export call and read by the closing, cancel and watcher handlers, which all
        /// assume it refers to the dialog currently shown.
        /// </summary>
        private ExportForm exportForm;
        private ConfigureForm confForm;

        /// <summary>
        /// Created anew for each DAZzle run in exportForm_Closing and torn down by StopFileWatcher.
        /// </summary>
        private FileSystemWatcher watcher;

        public Plugin()
        {
            commands = new List<Command>();
            // The final numbers 0, 1 and 2 match the positions of dazzle.ico, configure.gif and
            // about.ico in IconHolder's image list.
            Command c = new Command("DAZzle Ship", this.Export, false, true, true, 0);
            commands.Add(c);
            c = new Command("Configure", Configure, true, false, false, 1);
            commands.Add(c);
            c = new Command("About", About, true, false, false, 2);
            commands.Add(c);

            iconHolder = new IconHolder();

            // uprade Application Setihgs after Installer
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Upgrade carries user settings forward from the previously installed version; storing
            // and saving the current version makes this happen once per new version rather than on
            // every load.
            if (Settings.Default.ApplicationVersion != version)
            {
                Settings.Default.Upgrade();
                Settings.Default.ApplicationVersion = version;
                Settings.Default.Save();
            }


            // init Mail Class layout Settings
            if (Settings.Default.MailLayouts == null)
            {
                // First-run defaults give each listed mail class a layout file name; saving at
                // once keeps them for later sessions.
                var ls = new LayoutSettings();

                ls.Add(MailClassValue.FIRST, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.PRIORITY, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.PARCELPOST, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.MEDIAMAIL, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.LIBRARYMAIL, "Dymo4XL Label.lyt");
                ls.Add(MailClassValue.BOUNDPRINTEDMATTER, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.EXPRESS, "Express Label Half Page.lyt");
                ls.Add(MailClassValue.PRESORTEDFIRST, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.PRESORTEDSTANDARD, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.INTLFIRST, "Small First Class Mail International Shipping Label.lyt");
                ls.Add(MailClassValue.INTLEXPRESS, "Large Express Mail International Shipping Label.lyt");
                ls.Add(MailClassValue.INTLPRIORITY, "Large Priority Mail International Shipping Label.lyt");
                ls.Add(MailClassValue.INTLGXGNODOC, "International Label Half Page.lyt");
                ls.Add(MailClassValue.INTLGXG, "International Label Half Page.lyt");
                ls.Add(MailClassValue.PARCELSELECT, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.RETAILGROUND, "Click n Ship Label.lyt");
                ls.Add(MailClassValue.PRIORITYEXPRESS, "Express Label Half Page.lyt");
                ls.Add(MailClassValue.INTLPRIORITYEXPRESS, "Small Priority Mail International Shipping Label.lyt");

                Settings.Default.MailLayouts = ls;
                Settings.Default.Save();
            }
        }

        public string Name
        {
            get { return "Dazzle"; }
        }

        public List<Command> Commands
        {
            get { return commands; }
        }

        public IPluginHost Host
        {
            get { return host; }
            set { this.host = value; }
        }

        public ImageList IconList
        {
            // The host gets the ImageList filled by IconHolder's designer code.
            get { return iconHolder == null ? null : iconHolder.imageList; }
        }

        public void Export(object sender, EventArgs e)
        {
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }

            // Both folders must be set, since ProgramFolder locates dazzle.exe when a run starts;
            // otherwise the user is warned and sent to Configure instead.
            if (!string.IsNullOrEmpty(Settings.Default.ProgramFolder) && !string.IsNullOrEmpty(Settings.Default.LayoutFolder))
            {
                var initialStatuses = new List<byte> { ShipStatus.Open, ShipStatus.PendingShip };
                // Only orders in Open or PendingShip status are asked for; a null or empty result
                // leads to the info message below.
                var orders = host.GetSelectedOrdersList(null, false, initialStatuses, ShipStatus.PendingShip, false);

                if (orders != null && orders.Count > 0)
                {
                    // The type name is fully qualified because inside this class Export alone
                    // means the Export method.
                    DazzleLayout layout = Com.CalvaZa.RemoteShip.Plugins.Dazzle.Export.DbToObject(orders);

                    exportForm = new ExportForm();
                    // Handlers are attached only for the dialog's lifetime and removed before
                    // disposal, so no disposed form stays subscribed.
                    exportForm.Closing += exportForm_Closing;
                    exportForm.CancelProcessing += exportForm_CancelProcessing;
                    exportForm.DazzleLayout = layout;
                    exportForm.ShowDialog();
                    exportForm.Closing -= exportForm_Closing;
                    exportForm.CancelProcessing -= exportForm_CancelProcessing;
                    exportForm.Dispose();
                }
                else
                {
                    host.ShowInfoMessage("No orders selected or orders can be shipped", "No orders");
                }
            }
            else
            {
                host.ShowWarningMessage("Please configure the application folders first", "Configuration required");
                Configure(this, EventArgs.Empty);
            }
        }

        public void Configure(object sender, System.EventArgs e)
        {
            // Shown modally and disposed as soon as it closes; nothing is read back from it here.
            confForm = new ConfigureForm();
            confForm.ShowDialog();
            confForm.Dispose();
        }

        public void About(object sender, EventArgs e)
        {
            var assembly = Assembly.GetExecutingAssembly();

            host.ShowInfoMessage(string.Format("DAZzle plugin for RemoteShip.\r\nVersion:{0}\r\n{1}", assembly.GetName().Version.ToString(), FileVersionInfo.GetVersionInfo(assembly.Location).LegalCopyright), "About DAZzle Plugin");
        }

        /// <summary>
        /// Any result other than OK lets the dialog close; OK cancels the close so the dialog stays
        /// up showing progress while DAZzle works, and watcher_Created closes it once a successful
        /// result arrives.
        /// </summary>
        private void exportForm_Closing(object sender, CancelEventArgs e)
        {
            if (exportForm.DialogResult == DialogResult.OK)
            {
                e.Cancel = true;
                exportForm.ShowProccess(true);
                var dazzleLayout = exportForm.DazzleLayout;
                // One GUID names both files of a run, as GUID-in.xml and GUID-out.xml, so runs do
                // not collide and watcher_Created can derive the input name from the output name.
                var guid = Guid.NewGuid();

                var fileName = guid.ToString() + "-in.xml";
                var output = guid.ToString() + "-out.xml";

                // The layout tells DAZzle where to write its result, and that exact name is what
                // the watcher waits for.
                dazzleLayout.OutputFile = tempPath + output;

                XmlDocument xmlLayout = new XmlDocument();
                // With no resolver, loading the generated XML fetches no external resources.
                xmlLayout.XmlResolver = null;
                xmlLayout.Load(new StringReader(dazzleLayout.ToXml()));
                // Written in code page 1251, the same encoding watcher_Created reads the result
                // with; false overwrites any file of the same name.
                using (TextWriter tw = new StreamWriter(tempPath + fileName, false, Encoding.GetEncoding(1251)))
                {
                    xmlLayout.Save(tw);
                }

                // The input path is quoted so a temp folder with spaces stays one argument, giving
                // a command like dazzle.exe "...\DazzleRemoteShip\GUID-in.xml".
                var startInfo = new ProcessStartInfo()
                {
                    CreateNoWindow = false,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = false,
                    RedirectStandardOutput = false,
                    FileName = Settings.Default.ProgramFolder + "\\dazzle.exe",
                    Arguments = "\"" + tempPath + fileName + "\""
                };

                // Waits only for the exact output file name of this run; set up before the program
                // starts, so a result written at once is not missed.
                watcher = new FileSystemWatcher(tempPath, output);
                watcher.Created += watcher_Created;
                watcher.EnableRaisingEvents = true;

                try
                {
                    // The process handle is not kept: the result file tells when DAZzle is done.
                    Process.Start(startInfo).Dispose();
                }
                catch (Exception ex)
                {
                    // No result can come, so the wait ends and the form is editable again.
                    StopFileWatcher();
                    host.LogError("Dazzle plugin error - start processing error", ex);
                    host.ShowStopMessage("DAZzle could not be started: " + ex.Message, "DAZzle Export");
                    exportForm.ShowProccess(false);
                }
            }
        }

        /// <summary>
        /// This only stops waiting: DAZzle keeps running, and any output it writes later is not
        /// picked up because the watcher is gone; the dialog returns to its editable state.
        /// </summary>
        private void exportForm_CancelProcessing(object sender, EventArgs e)
        {
            if (MessageBox.Show("Application cannot stop DAZzle from processing the current package.\r\n I f you cancel, the application will stop waiting for DAZzle and cancel remaining shipment.\r\nAre you sure you want to cancel?", "DAZzle Export", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                StopFileWatcher();
                exportForm.ShowProccess(false);
            }
        }

        // PACKAGE PROCCESSING RESULT
        private void watcher_Created(object sender, FileSystemEventArgs e)
        {
            // FileSystemWatcher raises this on a thread-pool thread, so every use of exportForm
            // below goes through Invoke or BeginInvoke.
            try
            {
                // Stopped first so a second Created event for the same name cannot start another
                // pass.
                StopFileWatcher();

                // DAZzle may still be writing when Created fires; the loop polls once a second
                // until an exclusive open succeeds, with no upper limit.
                while (!FileCreationCompleted(e.FullPath))
                {
                    Thread.Sleep(1000);
                }

                // read result xml
                XmlDocument xmlPackage = new XmlDocument();
                xmlPackage.XmlResolver = null;
                // The true flag lets a byte-order mark override code page 1251.
                using (StreamReader sr = new StreamReader(e.FullPath, Encoding.GetEncoding(1251), true))
                {
                    xmlPackage.Load(sr);
                }

                var result = DazzleLayout.FromXml(xmlPackage.OuterXml);

                // if the package was processed update the order and transfer the changes
                if (result != null && result.Package.Count == 1)
                {
                    // Reached only when the result holds exactly one package; with any other count
                    // nothing is updated and the files are just deleted below.
                    var item = result.Package[0];
                    if (item.Status == "Success")
                    {
                        int id = 0;
                        try
                        {
                            // ReferenceId carries the order id; if it does not parse, the error is
                            // logged and id stays 0, which skips the update and leaves the dialog
                            // open.
                            id = int.Parse(item.ReferenceId);
                        }
                        catch (Exception ex)
                        {
                            host.LogError("Dazzle plugin error - cannot find order number", ex);
                        }
                        if (id != 0)
                        {
                            // When no row is found, no fields change, yet the updates are still
                            // transmitted and the dialog closed.
                            var order = host.GetOriginalRowById(id);
                            if (order != null)
                            {
                                // update shipping order attributes
                                order.ShipStatusId = ShipStatus.Shipped;
                                // A customs number, when present, is used as the tracking number
                                // in place of Pic.
                                if (!string.IsNullOrEmpty(item.CustomsNumber))
                                {
                                    order.TrackingNumber = item.CustomsNumber;
                                }
                                else
                                {
                                    order.TrackingNumber = item.Pic;
                                }
                                DateTime transactionDT = item.TransactionDateTime;

                                // The local time is kept as is, and ShippingDate adds
                                // host.TimeOffset: a 10:00 transaction with a 5-hour offset stores
                                // 15:00.
                                order.ShippingDateLocal = transactionDT;

                                // get time offset and apply it to GMT shippingregister time
                                order.ShippingDate = transactionDT.Add(host.TimeOffset);

                                // Postage is overwritten only when DAZzle reported one.
                                if (item.FinalPostage.HasValue)
                                {
                                    order.ShippingPriceTotal = item.FinalPostage.Value;
                                }
                            }

                            // Both calls are queued on the UI thread: TransmitUpdates is posted
                            // first, then Close is invoked and waited for, so the updates run
                            // before the dialog closes.
                            exportForm.BeginInvoke((MethodInvoker)(() => host.TransmitUpdates()));
                            exportForm.Invoke((MethodInvoker)(() => exportForm.Close()));
                        }
                    }
                    else
                    {
                        // Checked so the progress state is reset only on a dialog still shown.
                        if (exportForm.Visible)
                        {
                            exportForm.Invoke((MethodInvoker)(() => exportForm.ShowProccess(false)));
                        }
                        host.ShowWarningMessage("The Shipment was not proccessed", "Shipment rejected");
                    }
                }

                //clear in and out xml files
                File.Delete(e.FullPath);
                // The input name is derived by text replace, turning GUID-out.xml into
                // GUID-in.xml; this cleanup runs after success, rejection and unexpected package
                // counts alike.
                File.Delete(e.FullPath.Replace("-out", "-in"));
            }
            catch (Exception ex)
            {
                // Any failure, such as a parse or delete error, is shown in full and logged; the
                // dialog state is not reset here.
                MessageBox.Show(ex.ToString());
                host.LogError("Dazzle plugin error", ex);
            }
        }

        /// <summary>
        /// Returns true once the file opens with FileShare.None, meaning no other handle is open on
        /// it; an IOException means it is still in use, and other exceptions pass to the caller's
        /// catch.
        /// </summary>
        private static bool FileCreationCompleted(string filename)
        {
            try
            {
                using (File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
        }

        private void StopFileWatcher()
        {
            // Events are switched off before disposal, so once this has run the check fails and
            // later calls from cancel, start failure or the Created handler do nothing.
            if (watcher != null && watcher.EnableRaisingEvents)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Created -= watcher_Created;
                watcher.Dispose();
            }
        }
    }
}
