namespace Com.CalvaZa.Tests.Dazzle
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.RemoteShip.Plugins.Dazzle;
    using Com.CalvaZa.Tests.Support;
    using Xunit;

    public class DazzlePluginTests
    {
        private const string Plugin = "Dazzle";
        private static readonly string Program = Path.Combine(HostHarness.Root, "out", "stubs", "Dazzle");

        /// <summary>Points Configure's folders at the stand-in program (its folder serves as the layout folder too).</summary>
        private static void Configure(HostHarness h, bool packageDetail)
        {
            h.Run(Plugin, "Configure", f =>
            {
                f.Controls.Find("programFolderTB", true)[0].Text = Program;
                f.Controls.Find("layoutFolderTB", true)[0].Text = Program;
                ((CheckBox)f.Controls.Find("printPackageDetailInformationCB", true)[0]).Checked = packageDetail;
                ((Button)f.Controls.Find("okBtn", true)[0]).PerformClick();
            });
        }

        /// <summary>Keeps the UI going (the plug-in waits for the program's result) until done.</summary>
        private static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "DAZzle's result did not arrive");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void Click(Form f, string button)
        {
            ((Button)f.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void ShipMarksOrderShippedWithTheProgramsTrackingNumberDateAndPostage()
        {
            using (HostHarness h = HostHarness.Start())
            {
                Configure(h, false);
                h.Run(Plugin, "Configure", f =>
                {
                    Assert.EndsWith("\\", f.Controls.Find("layoutFolderTB", true)[0].Text);
                    f.CancelButton.PerformClick();
                });

                h.ShowOrders(2, ShipStatus.Open);
                h.Select(1006);
                DateTime start = DateTime.Now;
                h.Run(Plugin, "DAZzle Ship", f => Click(f, "exportBtn"), f => WaitFor(() => !f.Visible));

                Order order = h.ReadFromService(1006)[0];
                Assert.Equal(ShipStatus.Shipped, order.ShipStatusId);
                Assert.Matches("^9400[0-9]{18}$", order.TrackingNumber);
                Assert.Equal(5.90m, order.ShippingPriceTotal);
                Assert.InRange(order.ShippingDate.Value, start.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            }
        }

        [Fact]
        public void RejectedPackageLeavesTheOrderAndWarns()
        {
            using (HostHarness h = HostHarness.Start())
            {
                Configure(h, false);
                h.ShowOrders(2, ShipStatus.Open);
                h.Select(1006);
                h.Run(
                    Plugin,
                    "DAZzle Ship",
                    f =>
                    {
                        ((TabControl)f.Controls.Find("exportTabControl", true)[0]).SelectedIndex = 2;
                        f.Controls.Find("contactNameDestTB", true)[0].Text = string.Empty;
                        Click(f, "exportBtn");
                    },
                    f =>
                    {
                        WaitFor(() => h.Messages.Contains("The Shipment was not proccessed"));
                        Click(f, "closeBtn");
                    });

                Order order = h.ReadFromService(1006)[0];
                Assert.Equal(ShipStatus.Open, order.ShipStatusId);
                Assert.Null(order.TrackingNumber);
            }
        }

        [Fact]
        public void InternationalLayoutCarriesCustomsLinesOfShippableItems()
        {
            using (HostHarness h = HostHarness.Start())
            {
                Configure(h, true);
                h.Select(1002);
                XElement package = null;
                h.Run(Plugin, "DAZzle Ship", f =>
                {
                    package = XElement.Parse(((ExportForm)f).DazzleLayout.ToXml()).Element("Package");
                    Click(f, "closeBtn");
                });

                // The bundle's three shippable contents replace it; the gift wrapping is no shippable item.
                Assert.Equal("CP72", (string)package.Element("CustomsFormType"));
                Assert.Equal(
                    new[] { "Watercolour set, 24 colours", "Brush set, 6 pieces", "Sketch pad A4" },
                    package.Elements().Where(e => e.Name.LocalName.StartsWith("CustomsDescription")).Select(e => e.Value));
                Assert.Equal(2, (int)package.Element("CustomsQuantity3"));
                Assert.Equal(12.0m, (decimal)package.Element("CustomsValue3"));
                Assert.Equal("9503.00", (string)package.Element("CustomsHTS3"));
            }
        }
    }
}
