/*
 * Drives the host's main window and its order host through the harness: log-on, loading and
 * filtering orders, status changes, tracking edits, options, plug-in errors and plug-in loading.
 * Window and host calls go through OnUi. The service is read directly with ReadFromService, so a
 * test sees what was actually transmitted rather than what the window holds. Messages collects the
 * texts shown to the user, so tests can check what was said as well as the state left behind.
 */
namespace Com.CalvaZa.Tests.Host
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.Tests.Support;
    using Xunit;

    public class HostTests
    {
        /// <summary>
        /// Sorting by Id lines the statuses up with ids given in ascending order, whatever order
        /// the service answers in; callers must list their ids ascending.
        /// </summary>
        private static byte[] Statuses(HostHarness h, params int[] ids)
        {
            return h.ReadFromService(ids).OrderBy(o => o.Id).Select(o => o.ShipStatusId).ToArray();
        }

        [Fact]
        public void RefusedLogOnCancelsEndLogOnAndKeepsTheDialogOpen()
        {
            using (var h = HostHarness.Start())
            {
                // LogOn runs on the UI thread, and each callback answers one showing of the log-on
                // dialog in turn. The third callback sets only the password, so it relies on the
                // user name typed during the second showing still being there.
                h.OnUi(h.Window.LogOn,
                    f => { ((LogOnForm)f).UserName = string.Empty; f.AcceptButton.PerformClick(); },
                    f => { ((LogOnForm)f).UserName = "demo"; ((LogOnForm)f).Password = "wrong"; f.AcceptButton.PerformClick(); },
                    f => { ((LogOnForm)f).Password = "demo"; f.AcceptButton.PerformClick(); });

                // The blank user name and the wrong password give one message each; the third try
                // succeeds without one.
                Assert.Equal(new[] { "Please enter the user name.", "Invalid user name or password" }, h.Messages);
                // The window stays up after the refused attempts.
                Assert.True(h.OnUi(() => h.Window.Visible));
            }
        }

        [Fact]
        public void GetOrdersShowsTheCentresOrdersOfTheMilestoneAndOffersItsTransitions()
        {
            using (var h = HostHarness.Start())
            {
                // Only 1008 and 1009 match. The status box offers just that milestone's
                // transitions, 2 and 10, in that order.
                h.ShowOrders(2, 3);

                Assert.Equal(new[] { 1008, 1009 }, h.OnUi(() => h.Window.GetFilteredOrders()));
                Assert.Equal(new byte[] { 2, 10 }, h.OnUi(() => h.Window.newStatusBox.Items.Cast<ShipStatus>().Select(s => s.Id).ToArray()));
            }
        }

        [Fact]
        public void SelectedOrdersListFiltersUpdatesOnlyTheInitialStatusesAndTransmits()
        {
            using (var h = HostHarness.Start())
            {
                h.OnUi(() => h.Host.ReadOrders(new List<int> { 1003 }));
                h.Select(1001, 1002, 1003, 1004);

                // The predicate drops 1004. Of the rest, only orders at status 2 are moved to 10,
                // and every returned order is transmitted, hence none is dirty.
                List<Order> list = h.OnUi(() => h.Host.GetSelectedOrdersList(o => o.Id != 1004, true, new List<byte> { 2 }, 10, true));

                Assert.Equal(new[] { 1001, 1002, 1003 }, list.Select(o => o.Id));
                Assert.All(list, o => Assert.False(o.IsDirty));
                // 1001 and 1002 go to 10. 1003 was at 3, outside the initial list, so it is
                // returned but keeps its status. 1004 was filtered out and stays at 2.
                Assert.Equal(new byte[] { 10, 10, 3, 2 }, Statuses(h, 1001, 1002, 1003, 1004));
            }
        }

        [Fact]
        public void ReadOrdersChangeAndTransmitUpdatesReachTheServiceAndLeaveTheOrderClean()
        {
            using (var h = HostHarness.Start())
            {
                h.OnUi(() => h.Host.ReadOrders(new List<int> { 1008 }));
                // The same object is checked after the transmit, so GetOriginalRowById hands back
                // the row the host itself tracks and transmits.
                Order order = h.OnUi(() => h.Host.GetOriginalRowById(1008));
                h.OnUi(() => { order.ShipStatusId = 10; order.TrackingNumber = "1Z999"; });

                // TransmitUpdates answers the ids it sent; once the send succeeds the row is clean
                // again.
                Assert.Equal(new[] { 1008 }, h.OnUi(() => h.Host.TransmitUpdates()));

                Assert.False(order.IsDirty);
                Order sent = h.ReadFromService(1008).Single();
                Assert.Equal(10, sent.ShipStatusId);
                Assert.Equal("1Z999", sent.TrackingNumber);
            }
        }

        [Fact]
        public void TransmitOfARefusedTransitionShowsWhyAndKeepsTheChange()
        {
            using (var h = HostHarness.Start())
            {
                Order order = h.OnUi(() => h.Host.GetOriginalRowById(1001));
                // A change from 2 back to 1 is refused when transmitted.
                h.OnUi(() => order.ShipStatusId = 1);

                // Clicking the button, rather than calling TransmitUpdates, makes the refusal
                // reach the user as a message.
                h.OnUi(() => h.Window.transmitButton.PerformClick());

                Assert.Equal(new[] { "Order 1001 can't change from status 2 (Ready to ship) to status 1 (New)" }, h.Messages);
                // The refused change stays on the row, which is still dirty, and the service keeps
                // status 2.
                Assert.True(order.IsDirty);
                Assert.Equal(new byte[] { 2 }, Statuses(h, 1001));
            }
        }

        [Fact]
        public void ChangeStatusFollowsTheTransitionsAndCancelChangesRestores()
        {
            using (var h = HostHarness.Start())
            {
                h.OnUi(() => h.Host.ReadOrders(new List<int> { 1003 }));
                h.Select(1001, 1003);
                h.OnUi(() =>
                {
                    // Status 20 is offered for this selection. Only 1001, at 2, moves to it, while
                    // 1003 stays at 3.
                    h.Window.newStatusBox.SelectedItem = h.Window.newStatusBox.Items.Cast<ShipStatus>().Single(s => s.Id == 20);
                    h.Window.changeStatusButton.PerformClick();
                });
                Assert.Equal(new byte[] { 20, 3 }, h.OnUi(() => new[] { h.Host.GetOriginalRowById(1001).ShipStatusId, h.Host.GetOriginalRowById(1003).ShipStatusId }));

                // The harness answers the next yes/no question No. ShowOrders then raises one
                // question, and the No leaves the view on centre 1.
                h.YesNoAnswer = false;
                h.ShowOrders(2, 2);
                Assert.Equal(1, h.OnUi(() => h.Window.GetCurrentCenterId()));
                Assert.Single(h.Messages);

                // Cancel puts 1001 back to 2 and disables transmit; nothing was sent, so the
                // service still has 2.
                h.OnUi(() => h.Window.cancelButton.PerformClick());
                Assert.Equal(2, h.OnUi(() => h.Host.GetOriginalRowById(1001).ShipStatusId));
                Assert.False(h.OnUi(() => h.Window.transmitButton.Enabled));
                Assert.Equal(new byte[] { 2 }, Statuses(h, 1001));
            }
        }

        [Fact]
        public void EditTrackingNumberPutsTheEnteredNumberOnTheSelectedOrder()
        {
            using (var h = HostHarness.Start())
            {
                h.Select(1002);

                // Click finds the menu item by its text, mnemonic '&' included; the callback fills
                // the tracking dialog and accepts it.
                h.Click("Edit &Tracking Number...", f => { ((TrackingNumberForm)f).TrackingNumber = "1Z42"; f.AcceptButton.PerformClick(); });

                Order order = h.OnUi(() => h.Host.GetOriginalRowById(1002));
                Assert.Equal("1Z42", order.TrackingNumber);
                // The edit is only local: the row is dirty and transmit is enabled until it is
                // sent.
                Assert.True(order.IsDirty);
                Assert.True(h.OnUi(() => h.Window.transmitButton.Enabled));
            }
        }

        [Fact]
        public void OptionsSavesTheChoicesAndANewUrlLogsOnAgain()
        {
            using (var h = HostHarness.Start())
            {
                // The trailing slash is removed, and both the live setting and the saved file are
                // expected to hold exactly this text.
                string url = h.ServiceUrl.TrimEnd('/');

                // The first callback answers Options; the second answers the log-on dialog that
                // the changed address brings up.
                h.Click("&Options...",
                    f =>
                    {
                        f.Controls.Find("textBoxDemoData", true).Single().Text = url;
                        ((ListBox)f.Controls.Find("listBoxSlips", true).Single()).SelectedIndex = 0;
                        f.AcceptButton.PerformClick();
                    },
                    f => { ((LogOnForm)f).UserName = "demo"; ((LogOnForm)f).Password = "demo"; f.AcceptButton.PerformClick(); });

                Assert.Equal(url, h.Host.ConnectionStringDemo);
                Assert.Equal("Default", h.Host.CurrentPackSlip.Id);
                // Settings are saved into a user.config below user-settings in the base directory,
                // and exactly one such file may hold ConnectionStringDemo.
                string saved = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user-settings"), "user.config", SearchOption.AllDirectories)
                    .Select(File.ReadAllText).Single(text => text.Contains("ConnectionStringDemo"));
                Assert.Contains(url, saved);
                // After the new log-on, the window shows orders 1001, 1002 and 1004.
                Assert.Equal(new[] { 1001, 1002, 1004 }, h.OnUi(() => h.Window.GetFilteredOrders()));
            }
        }

        [Fact]
        public void AnErrorInAPluginDialogIsShownAndTheWindowGoesOnWithItsChanges()
        {
            string file = Path.GetTempFileName();
            // The file holds one fixed-width line that the import cannot read, so its OK click
            // throws.
            File.WriteAllText(file, ("0000001TRK1001".PadRight(30) + "2024XX20" + "1001").PadRight(673, 'x'));
            using (var h = HostHarness.Start())
            {
                h.Select(1002);
                h.Click("Edit &Tracking Number...", f => { ((TrackingNumberForm)f).TrackingNumber = "1Z42"; f.AcceptButton.PerformClick(); });

                h.Run("ServiComex Plugin", "Import",
                    f =>
                    {
                        f.Controls.Find("fileNameTB", true)[0].Text = file;
                        // PerformClick called here runs outside a message loop, so the exception
                        // would otherwise reach the test instead of the host's error handling.
                        try
                        {
                            f.AcceptButton.PerformClick();
                        }
                        catch (ApplicationException ex)
                        {
                            // What the message loop does with an exception of a user's click.
                            Application.OnThreadException(ex);
                        }
                    },
                    f => f.CancelButton.PerformClick());

                // The user sees only the generic read error; the dialog then shows again, and the
                // second callback cancels it.
                Assert.Equal(new[] { "There was an error attempting to read the data. Please verify the data provided is in a valid format." }, h.Messages);
                Assert.True(h.OnUi(() => h.Window.Visible && h.Window.transmitButton.Enabled));
                // The tracking number edited before the failed import is still on the row.
                Assert.Equal("1Z42", h.OnUi(() => h.Host.GetOriginalRowById(1002)).TrackingNumber);
            }

            File.Delete(file);
        }

        [Fact]
        public void PluginLoaderJoinsTheCommandsOfAPluginDll()
        {
            using (var h = HostHarness.Start())
            {
                // Plugin answers the loaded plug-in, whose Host must be the harness's host object
                // itself.
                var gout = h.Plugin("Gout Plugin");
                Assert.Same(h.Host, gout.Host);
                var menu = h.OnUi(() => h.Window.pluginsMenu.DropDownItems.Cast<ToolStripMenuItem>().Single(m => m.Text == "Gout Plugin"));
                Assert.Equal(new[] { "Export", "Import", "About" }, h.OnUi(() => menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
                // The toolbar holds Export and Import only, found by matching item tags against
                // the plug-in's Commands; About appears in the menu alone.
                Assert.Equal(new[] { "Export", "Import" }, h.OnUi(() => h.Window.pluginBar.Items.Cast<ToolStripItem>().Where(i => gout.Commands.Contains(i.Tag)).Select(i => i.Text).ToArray()));

                h.Run("Gout Plugin", "About");
                // About shows exactly one message, which starts with the plug-in's description.
                Assert.StartsWith("Gout International Plugin for RemoteShip.", Assert.Single(h.Messages));
            }
        }
    }
}
