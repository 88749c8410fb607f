/*
 * Shows and prints a report built from an IReport's embedded report definitions. SetReport loads
 * the main report and two subreports from manifest resources in the assembly that defines the
 * report type, binds the order, center and ship-status data, and stores the orders for later use.
 * While the viewer renders, it raises SubreportProcessing for each subreport instance, and the
 * handler looks up the matching order or order item in the stored list to supply its rows. The
 * menu either prints through the viewer's print dialog or closes the form.
 */
namespace Com.CalvaZa.RemoteShip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.RemoteShip.ReportInterface;
    using Microsoft.Reporting.WinForms;
    using Reflection = System.Reflection;
    using Windows = System.Windows.Forms;

    public partial class PrintForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept for the subreport handler, which runs during rendering after SetReport has
        /// returned.
        /// </summary>
        private List<Order> orders;

        public PrintForm()
        {
            this.InitializeComponent();
            this.reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            this.reportViewer.ZoomMode = ZoomMode.PageWidth;
        }

        public void SetReport(IReport report, List<Order> orders, Center center, List<ShipStatus> shipStatuses)
        {
            this.orders = orders;
            Reflection.Assembly assembly = Reflection.Assembly.GetAssembly(report.GetType());

            // All three resource names must be set; otherwise nothing is loaded and the viewer
            // keeps whatever it showed before.
            if (!string.IsNullOrEmpty(report.MainReport) &&
                !string.IsNullOrEmpty(report.ItemsSubReport) &&
                !string.IsNullOrEmpty(report.PackagesSubReport))
            {
                this.reportViewer.LocalReport.DataSources.Clear();
                this.reportViewer.Reset();

                using (Stream stream = assembly.GetManifestResourceStream(report.MainReport))
                {
                    this.reportViewer.LocalReport.LoadReportDefinition(stream);
                }

                using (Stream stream = assembly.GetManifestResourceStream(report.ItemsSubReport))
                {
                    // The handler compares e.ReportPath against "OrderItems", so these names must
                    // match the subreport references in the main definition.
                    this.reportViewer.LocalReport.LoadSubreportDefinition("OrderItems", stream);
                }

                using (Stream stream = assembly.GetManifestResourceStream(report.PackagesSubReport))
                {
                    this.reportViewer.LocalReport.LoadSubreportDefinition("PackageItems", stream);
                }

                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Order", orders));

                List<Center> centers = new List<Center>
                {
                    center
                };

                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Center", centers));

                this.reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ShipStatus", shipStatuses));

                this.reportViewer.LocalReport.SubreportProcessing += this.LocalReport_SubreportProcessing;

                this.reportViewer.RefreshReport();
            }
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            List<OrderItem> items;
            // Any path other than "OrderItems" is treated as the packages subreport. First throws
            // InvalidOperationException when no stored order has the Id passed by the report; for
            // example, Id "42" with no order 42 throws.
            if (e.ReportPath == "OrderItems")
            {
                int orderId = int.Parse(e.Parameters["Id"].Values[0]);
                items = this.orders.Where(x => x.Id == orderId).First().OrderItems;
                e.DataSources.Add(new ReportDataSource("OrderItems", items));
            }
            else
            {
                int orderId = int.Parse(e.Parameters["Id"].Values[0]);
                int itemId = int.Parse(e.Parameters["ItemId"].Values[0]);

                OrderItem item = this.orders.Where(x => x.Id == orderId).First().OrderItems.Where(o => o.Id == itemId).First();

                // An item whose PackageItems is null gets an empty list, so the subreport renders
                // no rows. The rows are bound under the "OrderItems" data source name.
                List<OrderItem> packaging = new List<OrderItem>();
                if (item.PackageItems != null)
                {
                    packaging = item.PackageItems;
                }

                e.DataSources.Add(new ReportDataSource("OrderItems", packaging));
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reportViewer.PrintDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
