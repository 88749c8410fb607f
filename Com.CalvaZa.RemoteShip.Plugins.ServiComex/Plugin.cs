using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.CalvaZa.RemoteShip.PluginInterface;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.IO;
using Com.CalvaZa.RemoteShip.Common;
using System.Reflection;
using System.Diagnostics;

namespace Com.CalvaZa.RemoteShip.Plugins.ServiComex
{
    public class Plugin : IPlugin
    {
        private List<Command> commands;
        private IPluginHost host;
        private IconHolder iconHolder;
        
        /// <summary>
        /// The export form
        /// </summary>
        private ExportForm exportForm;

        /// <summary>
        /// The import form
        /// </summary>
        private ImportForm importForm;


        /// <summary>
        /// Initializes a new instance of the <see cref="Plugin" /> class.
        /// </summary>
        public Plugin()
        {
            commands = new List<Command>();
            Command cmd = new Command("Export", new EventHandler(Export), true, true, false, 0);
            commands.Add(cmd);
            cmd = new Command("Import", new EventHandler(Import), true, true, false, 1);
            commands.Add(cmd);
            cmd = new Command("About", new EventHandler(About), true, false, false, 2);
            commands.Add(cmd);
            this.iconHolder = new IconHolder();
        }

        public string Name
        {
            get { return "ServiComex Plugin"; }
        }

        public List<Command> Commands
        {
            get { return commands; }
        }

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        /// <value>
        /// The host.
        /// </value>
        public IPluginHost Host
        {
            get { return host; }
            set { host = value; }
        }

        /// <summary>
        /// Gets the icon list.
        /// Only used to pass the icon
        /// </summary>
        /// <value>
        /// The icon list.
        /// </value>
        public ImageList IconList
        {
            // Returns null when no icon holder exists.
            get { return this.iconHolder != null ? iconHolder.imageList : null; }
        }

        public void Export(object sender, EventArgs e)
        {
            exportForm = new ExportForm();
            exportForm.Closing += new System.ComponentModel.CancelEventHandler(exportForm_Closing);
            exportForm.ShowDialog();
            // Each call creates a fresh form. The handler is detached before Dispose so the
            // disposed form keeps no reference to this plugin.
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
        #region Forms closing methods
        /// <summary>
        /// Handles the Closing event of the importForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void importForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only an OK result is processed. Cancelling the dialog closes it without reading any
            // file.
            if (importForm.DialogResult != DialogResult.OK)
                return;
            //Get the name of the selected file
            string fileName = importForm.FileName;
            if (string.IsNullOrEmpty(fileName))
            {
                host.ShowWarningMessage("Please select a file", "Invalid file name");
                // Setting Cancel keeps the dialog open so the user can pick a file instead of
                // losing the form.
                e.Cancel = true;
                return;
            }
            //Get data from file
            var data = GetUploadedFileData(fileName);
            // An empty or unreadable result does not cancel the close, so the dialog shuts after
            // the message. A format error thrown by GetUploadedFileData is not caught here and
            // propagates out of the Closing handler.
            if (data == null || data.Count == 0)
            {
                host.ShowStopMessage("The file does not contain any data", "No data");
                return;
            }
            //Hide the form
            importForm.Hide();
            host.ShowSplash("Please wait while the orders are retrieved from the central database...");
            //Tell the host to load the orders db
            host.ReadOrders(data.Select(x => x.Id).ToList());
            //Update the orders
            host.ShowSplash("Please wait while orders are updated with the imported information...");
            Order order;
            // Ids in the file that match no loaded order are skipped silently. The splash is
            // hidden and updates are transmitted even if no order changed.
            foreach (var dataInput in data)
            {
                order = host.GetOriginalRowById(dataInput.Id);
                // Orders already at status 10 are overwritten only when DoNotUpdateShipped is off.
                // Any other order is always set to 10 with the file's tracking number and date.
                if (order != null)
                {
                    //If order is not shipped then update tracking number and shipping date
                    if ((order.ShipStatusId != ShipStatus.Shipped && importForm.DoNotUpdateShipped) || (!importForm.DoNotUpdateShipped))
                    {
                        order.ShipStatusId = ShipStatus.Shipped;
                        order.TrackingNumber = dataInput.TrackingNumber;
                        //We fill the shipping date in both parameters
                        order.ShippingDateLocal = dataInput.ShipDate;
                        // The file date is treated as local time. The stored ShippingDate adds the
                        // host offset, so with an offset of -5h, 20240101 00:00 becomes 2023-12-31
                        // 19:00.
                        order.ShippingDate = dataInput.ShipDate.Add(host.TimeOffset);
                    }
                }
            }
            //Close splash dialog
            host.HideSplash();
            //Update orders in central db
            host.TransmitUpdates();
        }

        /// <summary>
        /// Handles the Closing event of the exportForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void exportForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (exportForm.DialogResult != DialogResult.OK)
                return;
            //Get the name of the selected file
            string fileName = exportForm.FileName;
            if (string.IsNullOrEmpty(fileName))
            {
                host.ShowWarningMessage("Please select a file or type a filename", "Invalid file name");
                e.Cancel = true;
                return;
            }
            //Hide the form
            exportForm.Hide();
            //Get the orders to export
            List<Order> orders = null;
            System.Linq.Expressions.Expression<Func<Order, bool>> orderFilterExportFulFillOnly = null;
            //Get the fulfill orders only if the export fulfill checks is marked
            if (exportForm.ExportFulFillOnly)
            {
                // Builds x => (int)x.ShipStatusId == 2, reading the property through the
                // OrderUpdate getter. When the box is unchecked the filter stays null and is
                // passed that way to both host calls.
                System.Linq.Expressions.ParameterExpression pe = System.Linq.Expressions.Expression.Parameter(typeof(Order), "x");
                orderFilterExportFulFillOnly = System.Linq.Expressions.Expression.Lambda<Func<Order, bool>>
                    (System.Linq.Expressions.Expression.Equal(
                        System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Property(pe, typeof(OrderUpdate).GetMethod("get_ShipStatusId")), typeof(int))
                        , System.Linq.Expressions.Expression.Constant((int)ShipStatus.FulFill, typeof(int))), pe);
            }
            if (exportForm.ExportAll)
            {
                orders = host.GetFilteredOrdersList(orderFilterExportFulFillOnly, true, new List<byte> { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
            }
            else
            {
                orders = host.GetSelectedOrdersList(orderFilterExportFulFillOnly, true, new List<byte> { ShipStatus.FulFill }, ShipStatus.PendingShip, true);
            }

            // The host may return null or an empty list; either way nothing is written and no file
            // is created.
            if (orders == null || orders.Count == 0)
            {
                host.ShowWarningMessage("There is no data to export. Please check the carriers and statuses of the orders.", "No data");
                return;
            }
            //Get the columns to export
            List<string> headers = new List<string> { "SHIPPING COMPANY", "SHIPPING ADRESS", "SHIPPING CITY", "PHONE NUMBER", "WEIGHT", "PRICE", "ORDER ID" };
            //Create the xls
            HSSFWorkbook hssfworkbook = new HSSFWorkbook();
            //Create the worksheet
            ISheet worksheet = hssfworkbook.CreateSheet();
            //Create the header fow
            IRow headerRow = worksheet.CreateRow(0);
            //Create all the cells for columns
            for (int i = 0; i < headers.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(headers[i]);

            }
            // Data starts at row 1 because row 0 holds the headers. The column order below must
            // match the headers list.
            int currentRow = 1;
            foreach (var order in orders)
            {
                IRow dataRow = worksheet.CreateRow(currentRow);
                //Create the cells for each order by columns
                dataRow.CreateCell(0).SetCellValue(string.Format("{0} {1}", order.ShippingCompanyName, order.ShippingName).Trim());
                //Put all the address information in the first cell
                string address = order.ShippingAddressLine1;
                if (!string.IsNullOrEmpty(order.ShippingAddressLine2))
                {
                    address += " " + order.ShippingAddressLine2;
                }
                if (!string.IsNullOrEmpty(order.ShippingAddressLine3))
                {
                    address += " " + order.ShippingAddressLine3;
                }
                // The region is always appended. Trim removes the extra space when the region or
                // line 1 is empty.
                address += " " + order.ShippingRegion;
                address = address.Trim();
                dataRow.CreateCell(1).SetCellValue(address);
                dataRow.CreateCell(2).SetCellValue(order.ShippingCity);
                dataRow.CreateCell(3).SetCellValue(order.ShippingPhoneNumber);
                //Convert pounds to kg
                dataRow.CreateCell(4).SetCellValue(Convert.ToDouble(PoundsToKilos(order.ShippingWeightTotal)));
                dataRow.CreateCell(5).SetCellValue(Convert.ToDouble(order.OrderTotal));
                dataRow.CreateCell(6).SetCellValue(order.Id);
                currentRow++;
            }
            //Autosize every column
            for (int i = 0; i < headers.Count; i++)
            {
                worksheet.AutoSizeColumn(i);
            }
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                hssfworkbook.Write(stream);
                stream.Close();
            }
            host.ShowInfoMessage("Successfully exported " + orders.Count.ToString() + " orders.", "Export completed");
        }

        #endregion
        /// <summary>
        /// Abouts the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        public void About(object sender, System.EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            host.ShowInfoMessage(string.Format("ServiceComex Plugin for RemoteShip.\r\nVersion:{0}\r\n{1}", assembly.GetName().Version.ToString(),fileVersionInfo.LegalCopyright), "About ServiceComex Plugin");
        }

        /// <summary>
        /// Poundses to kilos.
        /// </summary>
        /// <param name="pounds">The pounds.</param>
        /// <returns></returns>
        private decimal PoundsToKilos(decimal pounds)
        {
            // Uses 2.2 lb per kg and rounds to 2 decimals. For example, 11 lb gives 5.00 kg and 10
            // lb gives 4.55 kg.
            decimal poundForOneKilo = 2.2M;
            return Math.Round(pounds / poundForOneKilo, 2);
        }

        /// <summary>
        /// Gets the uploaded file data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        private List<OrderData> GetUploadedFileData(string fileName)
        {
            List<OrderData> returnData = new List<OrderData>();
            FileInfo file = new FileInfo(fileName);
            String path = file.FullName;
            String data = string.Empty;
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    // Fixed-width lines. Lines shorter than 673 characters are skipped without
                    // error, so a file of only short lines yields an empty list.
                    while ((data = sr.ReadLine()) != null)
                    {
                        //The line should have at least 673 characters (taken from a file sample)
                        if (data.Length >= 673)
                        {
                            //Extract the data from the line based on specific filters
                            string trackingNumber = data.Substring(7, 13).Trim();
                            if (trackingNumber.Length == 0)
                                trackingNumber = null;
                            // Characters 7 to 19 hold the tracking number and 30 to 37 the date as
                            // yyyyMMdd. A blank tracking number is stored as null. A malformed
                            // date throws.
                            DateTime shipDate = DateTime.ParseExact(data.Substring(30, 8), "yyyyMMdd", null);
                            // Characters 38 to 47 hold the order id, padded with spaces. A
                            // non-numeric value throws.
                            int id = int.Parse(data.Substring(38, 10).Trim());
                            returnData.Add(new OrderData { Id = id, ShipDate = shipDate, TrackingNumber = trackingNumber });
                        }
                    }
                }
            }
            catch
            {
                //If something went wrong with the extraction process, throw an appexception
                throw new ApplicationException("There was an error attempting to read the data. Please verify the data provided is in a valid format.");
            }
            return returnData;
        }
    }
}
