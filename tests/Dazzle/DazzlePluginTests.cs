/*
 * Ships orders through the DAZzle plug-in, using the program under out/stubs/Dazzle, and checks
 * what comes back. The cases are a shipped order's tracking number, postage and date, a rejected
 * package that leaves the order open, a program folder with no program, and the package XML built
 * for an international order. Each test configures the plug-in first, through its own form or
 * through the Configure helper, because the ship command starts the program from the program
 * folder set there. While a ship form waits for the program's answer, WaitFor keeps the UI message
 * loop running.
 */
namespace Com.CalvaZa.Tests.Dazzle
{
    using System;
    using System.Collections.Generic;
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
        /// <summary>
        /// The folder-picker walk in the first test compares tree-node tags against this exact
        /// string.
        /// </summary>
        private static readonly string Program = Path.Combine(HostHarness.Root, "out", "stubs", "Dazzle");

        /// <summary>Points Configure's folders at the stand-in program (its folder serves as the layout folder too) and adds signature confirmation and USPS insurance.</summary>
        private static void Configure(HostHarness h, bool packageDetail)
        {
            h.Run(Plugin, "Configure", f =>
            {
                f.Controls.Find("programFolderTB", true)[0].Text = Program;
                f.Controls.Find("layoutFolderTB", true)[0].Text = Program;
                ((CheckBox)f.Controls.Find("printPackageDetailInformationCB", true)[0]).Checked = packageDetail;
                ((TabControl)f.Controls.Find("configTC", true)[0]).SelectedTab = (TabPage)f.Controls.Find("shipmentTab", true)[0];
                // Lets the tab switch be handled before the shipment tab's check box and combo box
                // are set.
                Application.DoEvents();
                ((CheckBox)f.Controls.Find("signatureConfirmationCHB", true)[0]).Checked = true;
                ((ComboBox)f.Controls.Find("insuranceCB", true)[0]).SelectedValue = InsuredMailValue.ON;
                ((Button)f.Controls.Find("okBtn", true)[0]).PerformClick();
            });
        }

        /// <summary>Keeps the UI going (the plug-in waits for the program's result) until done.</summary>
        private static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // Fails after 30 seconds instead of hanging when no result arrives.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "DAZzle's result did not arrive");
                Application.DoEvents();
                // The 20 ms pause keeps the loop from spinning between message pumps.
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
            // A fresh layout folder with two empty .lyt files. The Layout tab later shows them by
            // file name, so their contents don't matter.
            string layouts = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dazzle-layouts-" + Guid.NewGuid())).FullName;
            File.WriteAllText(Path.Combine(layouts, "Click n Ship Label.lyt"), string.Empty);
            File.WriteAllText(Path.Combine(layouts, "Dymo4XL Label.lyt"), string.Empty);
            using (HostHarness h = HostHarness.Start())
            {
                // The program folder is picked with the browse button, as the README tells users.
                h.Run(
                    Plugin,
                    "Configure",
                    f =>
                    {
                        Click(f, "selectPFBtn");
                        // The browse button puts the picked folder into the box with a trailing
                        // backslash.
                        Assert.Equal(Program + "\\", f.Controls.Find("programFolderTB", true)[0].Text);

                        // The layout folder is typed, key by key, and gets its backslash too.
                        TextBox layoutFolder = (TextBox)f.Controls.Find("layoutFolderTB", true)[0];
                        layoutFolder.Clear();
                        foreach (char c in layouts)
                        {
                            // Assigning SelectedText inserts at the caret as a keystroke would, so
                            // the box's handling of typed input runs for each character.
                            layoutFolder.SelectedText = c.ToString();
                        }

                        Assert.Equal(layouts + "\\", layoutFolder.Text);
                        ((CheckBox)f.Controls.Find("printPackageDetailInformationCB", true)[0]).Checked = false;
                        Click(f, "okBtn");
                    },
                    f =>
                    {
                        // This second action handles the folder picker opened by selectPFBtn. It
                        // walks down from the first root node, expanding each level, until it
                        // reaches the node whose Tag is the program path.
                        TreeView tree = f.Controls.OfType<TreeView>().Single();
                        TreeNode node = tree.Nodes[0];
                        while ((node.Tag as string) != Program)
                        {
                            node.Expand();
                            // A child qualifies when its tag equals Program or names one of its
                            // parent folders. Trimming the trailing '/' and adding one back lets
                            // the root "/" match too. A null tag becomes "?", which Program never
                            // starts with.
                            node = node.Nodes.Cast<TreeNode>().First(n => (n.Tag as string) == Program || Program.StartsWith((n.Tag as string ?? "?").TrimEnd('/') + "/"));
                        }

                        tree.SelectedNode = node;
                        f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    });

                h.ShowOrders(2, ShipStatus.Open);
                h.Select(1006);
                // Taken before the command runs, so the date window covers the whole run.
                DateTime start = DateTime.Now;
                // The second action pumps the UI until that form is no longer visible.
                h.Run(Plugin, "DAZzle Ship", f => Click(f, "exportBtn"), f => WaitFor(() => !f.Visible));

                Order order = h.ReadFromService(1006)[0];
                Assert.Equal(ShipStatus.Shipped, order.ShipStatusId);
                // The tracking number must be 9400 followed by 18 digits, 22 digits in all.
                Assert.Matches("^9400[0-9]{18}$", order.TrackingNumber);
                Assert.Equal(5.90m, order.ShippingPriceTotal);
                Assert.InRange(order.ShippingDate.Value, start.AddMinutes(-1), DateTime.Now.AddMinutes(1));

                // The Layout tab opens (its grid binds as it is shown) and shows the layout of the mail
                // class picked in its list.
                h.Messages.Clear();
                h.Run(Plugin, "Configure", f =>
                {
                    ((TabControl)f.Controls.Find("configTC", true)[0]).SelectedTab = (TabPage)f.Controls.Find("layoutTab", true)[0];
                    Application.DoEvents();
                    DataGridView grid = (DataGridView)f.Controls.Find("layoutGV", true)[0];
                    // Selects the library-mail row through its bound key/value pair, so the
                    // default layout box switches to that class's layout.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((KeyValuePair<MailClassValue, string>)r.DataBoundItem).Key == MailClassValue.LIBRARYMAIL).Cells[0];
                    Assert.Equal("Dymo4XL Label.lyt", ((ComboBox)f.Controls.Find("defaultlayoutCB", true)[0]).SelectedItem);
                    f.CancelButton.PerformClick();
                });
                // No messages means that showing the tab and changing the row raised no error.
                Assert.Empty(h.Messages);
            }

            Directory.Delete(layouts, true);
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
                        // With the destination contact name cleared, the program rejects the
                        // package.
                        f.Controls.Find("contactNameDestTB", true)[0].Text = string.Empty;
                        Click(f, "exportBtn");
                    },
                    f =>
                    {
                        // The rejection arrives as a host message, so the wait watches Messages
                        // instead of the form.
                        WaitFor(() => h.Messages.Contains("The Shipment was not proccessed"));
                        Click(f, "closeBtn");
                    });

                Order order = h.ReadFromService(1006)[0];
                // The order keeps its open status and gets no tracking number.
                Assert.Equal(ShipStatus.Open, order.ShipStatusId);
                Assert.Null(order.TrackingNumber);

                // A program folder without DAZzle: the error shows and the form no longer waits.
                h.Run(Plugin, "Configure", f =>
                {
                    // A folder with no program in it, so starting the program fails.
                    f.Controls.Find("programFolderTB", true)[0].Text = Path.Combine(Path.GetTempPath(), "no-dazzle");
                    Click(f, "okBtn");
                });
                h.Run(Plugin, "DAZzle Ship", f =>
                {
                    Click(f, "exportBtn");
                    Assert.Contains(h.Messages, m => m.StartsWith("DAZzle could not be started"));
                    // The input panel being enabled again shows that the form stopped waiting.
                    // closeBtn then closes the form.
                    Assert.True(f.Controls.Find("inputPanel", true)[0].Enabled);
                    Click(f, "closeBtn");
                });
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
                    // The form shows the services that Export took from Configure, and the user's
                    // changes there go into what DAZzle gets.
                    CheckBox delivery = (CheckBox)f.Controls.Find("deliveryConfirmationCHB", true)[0];
                    ComboBox insurance = (ComboBox)f.Controls.Find("insuranceCB", true)[0];
                    // Delivery confirmation is checked even though Configure never sets it.
                    // Signature confirmation and insurance come from the helper.
                    Assert.True(delivery.Checked);
                    Assert.True(((CheckBox)f.Controls.Find("signatureConfirmationCHB", true)[0]).Checked);
                    Assert.Equal("USPS", insurance.Text);
                    // These edits are made on the ship form and must reach the XML built from
                    // DazzleLayout.
                    delivery.Checked = false;
                    insurance.SelectedValue = InsuredMailValue.ENDICIA;
                    package = XElement.Parse(((ExportForm)f).DazzleLayout.ToXml()).Element("Package");
                    Click(f, "closeBtn");
                });

                XElement service = package.Element("Service");
                // Delivery confirmation is now OFF, signature confirmation stays ON, and insurance
                // is the option picked on the form.
                Assert.Equal(new[] { "OFF", "ON", "ENDICIA" }, new[] { "DeliveryConfirmation", "SignatureConfirmation", "InsuredMail" }.Select(a => (string)service.Attribute(a)));

                // The bundle's three shippable contents replace it; the gift wrapping is no shippable item.
                Assert.Equal("CP72", (string)package.Element("CustomsFormType"));
                Assert.Equal(
                    new[] { "Watercolour set, 24 colours", "Brush set, 6 pieces", "Sketch pad A4" },
                    package.Elements().Where(e => e.Name.LocalName.StartsWith("CustomsDescription")).Select(e => e.Value));
                // The third customs line carries quantity 2, value 12.0 and tariff code 9503.00.
                Assert.Equal(2, (int)package.Element("CustomsQuantity3"));
                Assert.Equal(12.0m, (decimal)package.Element("CustomsValue3"));
                Assert.Equal("9503.00", (string)package.Element("CustomsHTS3"));

                // A batch of a US and a German order takes the layout of the first, whose package the form shows.
                h.ShowOrders(2, ShipStatus.Open);
                h.Select(1006, 1010);
                h.Run(Plugin, "DAZzle Ship", f =>
                {
                    // The batch's first order, 1006, decides the layout. Here that is the file in
                    // the program folder, which Configure also set as the layout folder.
                    Assert.EndsWith("Click n Ship Label.lyt", ((ExportForm)f).DazzleLayout.Layout);
                    Click(f, "closeBtn");
                });
            }
        }
    }
}
