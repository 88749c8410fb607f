/*
 * Drives the main window's print commands through HostHarness. It checks the report text shown for
 * two selected orders and the warning given when the grid is empty.
 */
namespace Com.CalvaZa.Tests.Printing
{
    using System.Linq;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip;
    using Com.CalvaZa.Tests.Support;
    using Microsoft.Reporting.WinForms;
    using Xunit;

    public class PrintTests
    {
        [Fact]
        public void PrintSelectedShowsBothOrdersWithTheirItemsAndPackageContents()
        {
            using (var h = HostHarness.Start())
            {
                h.ShowOrders(1, 2);
                h.Select(1001, 1002);
                string shown = null;

                // The PrintForm is the only dialog action; the test reads the report text from the
                // one TextBox inside its ReportViewer and then closes the form.
                h.Click("&Print Selected", f =>
                {
                    Assert.IsType<PrintForm>(f);
                    shown = f.Controls.OfType<ReportViewer>().Single().Controls.OfType<TextBox>().Single().Text;
                    f.Close();
                });

                Assert.Contains("Name=Toronto Distribution Centre", shown);
                Assert.Contains("Id=1001", shown);
                Assert.Contains("ShippingName=Margaret Okafor", shown);
                Assert.Contains("SKU=10577  Description=Replacement track pack", shown);
                Assert.Contains("Id=1002", shown);
                Assert.Contains("Contains: SKU=20012  Description=Brush set, 6 pieces", shown);
                // Order 1004 is not among the selected ids, so it must not be printed.
                Assert.DoesNotContain("Id=1004", shown);
            }
        }

        [Fact]
        public void PrintAllOfAnEmptyGridWarnsAndOpensNothing()
        {
            using (var h = HostHarness.Start())
            {
                h.ShowOrders(2, 1);

                // No dialog action is passed, so any form other than a message box would fail the
                // call; Messages must hold exactly the one warning.
                h.Click("Print &All");

                Assert.Equal(new[] { "There are no orders to print." }, h.Messages);
            }
        }
    }
}
