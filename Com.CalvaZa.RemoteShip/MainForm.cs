/*
 * The main shipping window, acting as the view for a presenter. User actions are raised as the
 * contract's events, and the presenter calls back to fill the lists, bind orders and open dialogs
 * or message boxes. Start loads the centers, milestones, statuses and transitions, and rebuilds
 * the plug-in commands; the selecting flag keeps those programmatic selections from raising
 * GetOrdersRequested. The dialog methods copy the dialog's values into fields, and the matching
 * Get methods return them after the dialog has gone. Closing the window raises ExitRequested with
 * the closing args, so a handler can keep it open.
 */
namespace Com.CalvaZa.RemoteShip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.RemoteShip.PluginInterface;
    using Com.CalvaZa.RemoteShip.ReportInterface;
    using Com.CalvaZa.Windows.Forms;

    /// <summary>
    /// The shipping screen: raises what the user asks for as the view contract's events and shows
    /// what the presenter hands it. The plug-ins' commands become menu items, toolbar buttons and
    /// items of the grid's context menu.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form, IRemoteShipUI
    {
        /// <summary>
        /// Every item Start put into a shared collection, so the next Start can take them out
        /// again; a plug-in's submenu commands are not listed, since they leave with the submenu.
        /// </summary>
        private readonly List<ToolStripItem> pluginItems = new List<ToolStripItem>();
        /// <summary>
        /// Set by Start; used to name status bytes in the grid and to build the new-status choices.
        /// </summary>
        private List<ShipStatus> shipStatuses = new List<ShipStatus>();
        private List<ShipStatusTransition> transitions = new List<ShipStatusTransition>();
        /// <summary>
        /// Index of the last accepted center, or -1 when there is none; a cancelled change selects
        /// it again.
        /// </summary>
        private int centerIndex = -1;
        /// <summary>
        /// True while code sets the combo boxes, so their SelectedIndexChanged handlers raise
        /// nothing.
        /// </summary>
        private bool selecting;
        private bool showLocalTime;
        /// <summary>
        /// Holds a value only while the log-on dialog is open, so GetUserName and GetPassword can
        /// read the live dialog from inside an EndLogOnRequested handler.
        /// </summary>
        private LogOnForm logOnForm;
        /// <summary>
        /// Null whenever no splash is showing.
        /// </summary>
        private SplashForm splash;
        private string userName;
        /// <summary>
        /// These fields keep what the dialogs leave behind until the presenter reads them through
        /// the Get methods.
        /// </summary>
        private string password;
        private string trackingNumber;
        private string packSlipId;
        private string uiCulture;
        private bool liveMode;

        public MainForm()
        {
            this.InitializeComponent();

            // The boxes hold Center and ShipStatus objects and show each one's Name property.
            this.centerBox.ComboBox.DisplayMember = "Name";
            this.milestoneBox.ComboBox.DisplayMember = "Name";
            this.newStatusBox.ComboBox.DisplayMember = "Name";
            // The grid keeps only its designer columns instead of making one for every property of
            // Order.
            this.grid.AutoGenerateColumns = false;
        }

        public event EventHandler UIStarted;
        public event EventHandler AboutRequested;
        public event CancelEventHandler ExitRequested;
        public event EventHandler GetOrdersRequested;
        /// <summary>
        /// Raised before a new center's orders are fetched; setting Cancel puts the previous center
        /// back.
        /// </summary>
        public event CancelEventHandler CenterChanging;
        public event CancelDialogEventHandler EndLogOnRequested;
        public event EventHandler PrintAllRequested;
        public event EventHandler PrintSelectedRequested;
        public event EventHandler TransmitDataRequested;
        public event EventHandler EditTrackRequested;
        public event EventHandler CancelChangesRequested;
        public event EventHandler EditOptionsRequested;
        public event EventHandler ChangeStatusRequested;

        /// <summary>
        /// Shows the log-on dialog; its OK raises EndLogOnRequested, whose Cancel keeps the dialog
        /// open. Cancelling the dialog ends the program.
        /// </summary>
        public void LogOn()
        {
            // The using statement keeps its own reference, so clearing the field below does not
            // stop the dialog from being disposed.
            using (this.logOnForm = new LogOnForm())
            {
                this.logOnForm.UserName = this.userName;
                this.logOnForm.FormClosing += this.LogOnForm_FormClosing;
                DialogResult result = this.logOnForm.ShowDialog(this);
                // The entered name and password are kept even when the dialog is cancelled.
                this.userName = this.logOnForm.UserName;
                this.password = this.logOnForm.Password;
                // Cleared so that GetUserName and GetPassword return the stored values from now
                // on.
                this.logOnForm = null;
                if (result != DialogResult.OK)
                {
                    // Closing goes through OnFormClosing, so ExitRequested is raised here as well.
                    this.Close();
                }
            }
        }

        public string GetPassword()
        {
            // Reads the open dialog when there is one, and the value stored at the last log-on
            // otherwise.
            return this.logOnForm != null ? this.logOnForm.Password : this.password;
        }

        public string GetUserName()
        {
            return this.logOnForm != null ? this.logOnForm.UserName : this.userName;
        }

        public void Start(List<Center> centers, List<IPlugin> plugins, List<ShipStatus> shipStatuses, List<ShipStatusTransition> trans, bool liveMode, bool showLocalTime)
        {
            this.shipStatuses = shipStatuses;
            this.transitions = trans;
            // The title shows which database mode the session uses.
            this.Text = "RemoteShip - " + (liveMode ? "LIVE" : "DEMO");
            // Goes through the property so that the shipped column is bound to the matching date.
            this.ShowLocalTime = showLocalTime;

            // The selections below are made by code and must not fetch orders.
            this.selecting = true;
            this.centerBox.Items.Clear();
            this.centerBox.Items.AddRange(centers.ToArray());
            // With no centers the index is -1, which leaves the box with no selection.
            this.centerIndex = centers.Count > 0 ? 0 : -1;
            this.centerBox.SelectedIndex = this.centerIndex;
            this.milestoneBox.Items.Clear();
            this.milestoneBox.Items.AddRange(shipStatuses.ToArray());
            // FindIndex gives -1 when no status has the Open Id, and Math.Max then picks the first
            // item.
            this.milestoneBox.SelectedIndex = Math.Max(0, shipStatuses.FindIndex(x => x.Id == ShipStatus.Open));
            this.selecting = false;

            // A new log-on starts again: the plug-ins' items of the last one go first.
            foreach (ToolStripItem item in this.pluginItems)
            {
                // Each item is removed from whichever collection owns it: the toolbar, the context
                // menu or the plug-ins menu.
                item.Owner.Items.Remove(item);
            }

            this.pluginItems.Clear();
            foreach (IPlugin plugin in plugins)
            {
                ToolStripMenuItem menu = new ToolStripMenuItem(plugin.Name);
                foreach (Command command in plugin.Commands)
                {
                    // An image is used only when the plug-in has an icon list and the index is in
                    // range; with three icons, ImageIndex 3 gets no image.
                    Image image = plugin.IconList != null && command.ImageIndex >= 0 && command.ImageIndex < plugin.IconList.Images.Count
                        ? plugin.IconList.Images[command.ImageIndex] : null;
                    if (command.ShowInMenu)
                    {
                        // One command can show in up to three places, each a separate item with
                        // its own Click handler.
                        menu.DropDownItems.Add(this.PluginItem(new ToolStripMenuItem(command.CommandName, image), plugin, command));
                    }

                    if (command.ShowOnTaskBar)
                    {
                        this.AddPluginItem(this.pluginBar.Items, this.PluginItem(new ToolStripButton(command.CommandName, image), plugin, command));
                    }

                    if (command.ShowInContext)
                    {
                        this.AddPluginItem(this.gridMenu.Items, this.PluginItem(new ToolStripMenuItem(command.CommandName, image), plugin, command));
                    }
                }

                // A plug-in with no menu commands gets no submenu at all.
                if (menu.DropDownItems.Count > 0)
                {
                    this.AddPluginItem(this.pluginsMenu.DropDownItems, menu);
                }
            }
        }

        public int GetCurrentCenterId()
        {
            Center center = this.centerBox.SelectedItem as Center;
            // 0 stands for no selected center.
            return center != null ? center.Id : 0;
        }

        public void ShowOrders(BindingList<Order> list)
        {
            this.grid.DataSource = list;
        }

        public List<int> GetSelectedOrders()
        {
            // Ids come in row order, not click order: selecting rows 5 and then 2 gives the id of
            // row 2 first.
            return this.grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => ((Order)r.DataBoundItem).Id).ToList();
        }

        public List<int> GetFilteredOrders()
        {
            // Only rows that are visible count, in their grid order.
            return this.grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => ((Order)r.DataBoundItem).Id).ToList();
        }

        public byte GetSelectedMilestone()
        {
            ShipStatus status = this.milestoneBox.SelectedItem as ShipStatus;
            // 0 stands for no selected milestone.
            return status != null ? status.Id : (byte)0;
        }

        public void SetDirty(bool dirty)
        {
            // Transmitting and cancelling are offered only while there are changes that have not
            // been sent.
            this.transmitButton.Enabled = dirty;
            this.cancelButton.Enabled = dirty;
            this.dirtyLabel.Text = dirty ? "Changes not transmitted" : string.Empty;
        }

        public void ShowReport(IReport report, List<Order> orders, Center center, List<ShipStatus> shipStatuses)
        {
            // The print preview is modal and is disposed once it closes.
            using (PrintForm printForm = new PrintForm())
            {
                printForm.SetReport(report, orders, center, shipStatuses);
                printForm.ShowDialog(this);
            }
        }

        public DialogResult EditTrackingNumber(string trackNumber)
        {
            using (TrackingNumberForm form = new TrackingNumberForm())
            {
                form.TrackingNumber = trackNumber;
                DialogResult result = form.ShowDialog(this);
                // The number is stored whatever the result; the caller decides by the returned
                // result whether to use it.
                this.trackingNumber = form.TrackingNumber;
                return result;
            }
        }

        public string GetTrackingNumber()
        {
            return this.trackingNumber;
        }

        public DialogResult EditOptions(Dictionary<string, IReport> packSlips, string selectedSlip, string uiCulture, bool liveMode, bool showLocalTime, string connectionStringLive, string connectionStringDemo)
        {
            using (OptionsForm form = new OptionsForm())
            {
                form.ShowPackSlips(packSlips, selectedSlip);
                form.SetSelectedUICulture(uiCulture);
                form.SetLiveMode(liveMode);
                form.ShowLocalTime = showLocalTime;
                form.ConnectionStringLive = connectionStringLive;
                form.ConnectionStringDemo = connectionStringDemo;
                DialogResult result = form.ShowDialog(this);
                // Only OK copies the choices; on Cancel the values stored before are kept.
                if (result == DialogResult.OK)
                {
                    this.packSlipId = form.GetSelectedPackSlipId();
                    this.uiCulture = form.GetSelectedUICulture();
                    this.liveMode = form.GetLiveModeActive();
                    // Setting the property rebinds the shipped column at once.
                    this.ShowLocalTime = form.ShowLocalTime;
                    this.ConnectionStringLive = form.ConnectionStringLive;
                    this.ConnectionStringDemo = form.ConnectionStringDemo;
                }

                return result;
            }
        }

        public string GetSelectedPackSlipId()
        {
            return this.packSlipId;
        }

        public string GetSelectedUICulture()
        {
            return this.uiCulture;
        }

        public bool GetLiveModeActive()
        {
            return this.liveMode;
        }

        public byte GetNewStatus()
        {
            ShipStatus status = this.newStatusBox.SelectedItem as ShipStatus;
            return status != null ? status.Id : (byte)0;
        }

        /// <summary>
        /// Offers the statuses that a transition allows from the given one.
        /// </summary>
        public void SetNewStatusSource(byte fromStatus, bool canShipBeforePaid)
        {
            this.newStatusBox.Items.Clear();
            // Keeps the order of the status list. With transitions 1→2 and 1→4, fromStatus 1
            // offers the statuses with Ids 2 and 4.
            this.newStatusBox.Items.AddRange(this.shipStatuses.Where(s => this.transitions.Any(t => t.FromStatusId == fromStatus && t.ToStatusId == s.Id)).ToArray());
            if (this.newStatusBox.Items.Count > 0)
            {
                this.newStatusBox.SelectedIndex = 0;
            }

            // With no transition leaving the given status, nothing can be chosen and the button is
            // disabled.
            this.changeStatusButton.Enabled = this.newStatusBox.Items.Count > 0;
        }

        /// <summary>
        /// The shipping date column shows the local date or the server's.
        /// </summary>
        public bool ShowLocalTime
        {
            get
            {
                return this.showLocalTime;
            }

            set
            {
                this.showLocalTime = value;
                // The column reads a different property of each bound Order, so the grid shows the
                // other date without any reload.
                this.shippedColumn.DataPropertyName = value ? "ShippingDateLocal" : "ShippingDate";
            }
        }

        public string ConnectionStringLive { get; set; }

        public string ConnectionStringDemo { get; set; }

        public void ShowMode(string mode)
        {
            this.modeLabel.Text = mode;
        }

        public void ShowTimeMode(string timeMode)
        {
            this.timeModeLabel.Text = timeMode;
        }

        public void ShowTimeOffset(string offset)
        {
            // The offset is shown with its label prefix.
            this.offsetLabel.Text = "Offset: " + offset;
        }

        public void ShowExecutionTime(string execTime)
        {
            this.execTimeLabel.Text = "Read in " + execTime;
        }

        public void ShowMessage(string message, string title)
        {
            // ShowMessage shows an error icon; each overload without a title uses the window's
            // caption.
            MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowMessage(string message)
        {
            this.ShowMessage(message, this.Text);
        }

        public void ShowInfoMessage(string message, string title)
        {
            MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowInfoMessage(string message)
        {
            this.ShowInfoMessage(message, this.Text);
        }

        public void ShowWarningMessage(string message, string title)
        {
            MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowWarningMessage(string message)
        {
            this.ShowWarningMessage(message, this.Text);
        }

        public void ShowStopMessage(string message, string title)
        {
            MessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public void ShowStopMessage(string message)
        {
            this.ShowStopMessage(message, this.Text);
        }

        public bool ShowYesNoMessage(string message, string title)
        {
            return MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public bool ShowYesNoMessage(string message)
        {
            return this.ShowYesNoMessage(message, this.Text);
        }

        public void ShowSplash(string text)
        {
            // The first call creates and shows the splash; later calls only change its text.
            if (this.splash == null)
            {
                this.splash = new SplashForm();
                this.splash.Show();
            }

            this.splash.Message = text;
            // Repaints at once, so the new text appears even while the UI thread goes on working.
            this.splash.Refresh();
        }

        public void HideSplash()
        {
            // Does nothing when no splash is showing.
            if (this.splash != null)
            {
                this.splash.Close();
                this.splash = null;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            CancelEventHandler handler = this.ExitRequested;
            if (handler != null)
            {
                // Subscribers run before the base call, so a Cancel they set keeps the window
                // open.
                handler(this, e);
            }

            base.OnFormClosing(e);
        }

        private void Raise(EventHandler handler)
        {
            // With no subscribers nothing is raised.
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A click runs the command's handler; the host logs and shows what it throws, and resumes
        /// its threads afterwards where the plug-in held them and did not.
        /// </summary>
        private ToolStripItem PluginItem(ToolStripItem item, IPlugin plugin, Command command)
        {
            // The Tag gives later code the command behind the item.
            item.Tag = command;
            item.ToolTipText = plugin.Name + ": " + command.CommandName;
            // The lambda keeps this plug-in and command, so each item runs its own command.
            item.Click += (s, e) =>
            {
                try
                {
                    command.Handler(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    // Any splash the command left showing is hidden before the error box appears.
                    plugin.Host.HideSplash();
                    plugin.Host.LogError(plugin.Name + ": the command " + command.CommandName + " failed", ex);
                    this.ShowStopMessage(ex.Message, command.CommandName);
                }
                finally
                {
                    plugin.Host.ResumeThreads();
                }
            };

            return item;
        }

        private void AddPluginItem(ToolStripItemCollection items, ToolStripItem item)
        {
            items.Add(item);
            // Recorded so that the next Start removes it.
            this.pluginItems.Add(item);
        }

        private void centerBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made by code are ignored.
            if (this.selecting)
            {
                return;
            }

            CancelEventHandler handler = this.CenterChanging;
            CancelEventArgs args = new CancelEventArgs();
            if (handler != null)
            {
                handler(this, args);
            }

            // The old index is selected again with selecting set, so this handler does not run a
            // second time.
            if (args.Cancel)
            {
                this.selecting = true;
                this.centerBox.SelectedIndex = this.centerIndex;
                this.selecting = false;
                return;
            }

            // Only an accepted change is recorded, and the orders of the new center are then
            // requested.
            this.centerIndex = this.centerBox.SelectedIndex;
            this.Raise(this.GetOrdersRequested);
        }

        private void LogOnForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CancelDialogEventHandler handler = this.EndLogOnRequested;
            // Only a close with OK asks the presenter; a cancelled dialog closes without asking.
            if (this.logOnForm.DialogResult == DialogResult.OK && handler != null)
            {
                handler(this, e);
            }
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only byte values in the status column are turned into names; an Id with no matching
            // status shows as its number.
            if (e.ColumnIndex == this.statusColumn.Index && e.Value is byte)
            {
                ShipStatus status = this.shipStatuses.FirstOrDefault(s => s.Id == (byte)e.Value);
                if (status != null)
                {
                    e.Value = status.Name;
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// A right click on a row that is not selected selects it alone, so the context menu acts
        /// on the row under the mouse.
        /// </summary>
        private void grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !this.grid.Rows[e.RowIndex].Selected)
            {
                // Without this, the menu's commands would act on rows other than the one clicked.
                this.grid.ClearSelection();
                this.grid.Rows[e.RowIndex].Selected = true;
            }
        }

        private void optionsMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.EditOptionsRequested);
        }

        private void printAllMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.PrintAllRequested);
        }

        private void printSelectedMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.PrintSelectedRequested);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through OnFormClosing, so ExitRequested can still stop the exit.
            this.Close();
        }

        private void getOrdersMenuItem_Click(object sender, EventArgs e)
        {
            // Refetches the orders of the current center and milestone.
            this.Raise(this.GetOrdersRequested);
        }

        private void changeStatusMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.ChangeStatusRequested);
        }

        private void editTrackingNumberMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.EditTrackRequested);
        }

        private void cancelChangesMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.CancelChangesRequested);
        }

        private void transmitMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.TransmitDataRequested);
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            this.Raise(this.AboutRequested);
        }

        private void milestoneBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A milestone chosen by the user refetches the orders, while one set by Start does
            // not.
            if (!this.selecting)
            {
                this.Raise(this.GetOrdersRequested);
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after the first display, so the presenter starts once the window is
            // visible.
            this.Raise(this.UIStarted);
        }
    }
}
