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
    public class MainForm : Form, IRemoteShipUI
    {
        internal MenuStrip menuStrip;
        internal ToolStripMenuItem pluginsMenu;
        internal ToolStrip toolStrip;
        internal ToolStrip pluginBar;
        internal ToolStripComboBox centerBox;
        internal ToolStripComboBox milestoneBox;
        internal ToolStripComboBox newStatusBox;
        internal ToolStripButton getOrdersButton;
        internal ToolStripButton changeStatusButton;
        internal ToolStripButton transmitButton;
        internal ToolStripButton cancelButton;
        internal DataGridView grid;
        internal ContextMenuStrip gridMenu;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn shippedColumn;
        private ToolStripStatusLabel modeLabel;
        private ToolStripStatusLabel timeModeLabel;
        private ToolStripStatusLabel offsetLabel;
        private ToolStripStatusLabel execTimeLabel;
        private ToolStripStatusLabel dirtyLabel;

        private readonly List<ToolStripItem> pluginItems = new List<ToolStripItem>();
        private List<ShipStatus> shipStatuses = new List<ShipStatus>();
        private List<ShipStatusTransition> transitions = new List<ShipStatusTransition>();
        private int centerIndex = -1;
        private bool selecting;
        private bool showLocalTime;
        private LogOnForm logOnForm;
        private SplashForm splash;
        private string userName;
        private string password;
        private string trackingNumber;
        private string packSlipId;
        private string uiCulture;
        private bool liveMode;

        public MainForm()
        {
            this.Text = "RemoteShip";
            this.Size = new Size(1150, 700);
            this.StartPosition = FormStartPosition.CenterScreen;

            this.pluginsMenu = new ToolStripMenuItem("&Plugins");
            this.menuStrip = new MenuStrip();
            this.menuStrip.Items.Add(Menu("&File",
                Item("&Options...", (s, e) => Raise(this.EditOptionsRequested)),
                new ToolStripSeparator(),
                Item("Print &All", (s, e) => Raise(this.PrintAllRequested)),
                Item("&Print Selected", (s, e) => Raise(this.PrintSelectedRequested)),
                new ToolStripSeparator(),
                Item("E&xit", (s, e) => this.Close())));
            this.menuStrip.Items.Add(Menu("&Orders",
                Item("&Get Orders", (s, e) => Raise(this.GetOrdersRequested)),
                Item("&Change Status", (s, e) => Raise(this.ChangeStatusRequested)),
                Item("Edit &Tracking Number...", (s, e) => Raise(this.EditTrackRequested)),
                Item("Cancel C&hanges", (s, e) => Raise(this.CancelChangesRequested)),
                Item("T&ransmit", (s, e) => Raise(this.TransmitDataRequested))));
            this.menuStrip.Items.Add(this.pluginsMenu);
            this.menuStrip.Items.Add(Menu("&Help", Item("&About", (s, e) => Raise(this.AboutRequested))));
            this.MainMenuStrip = this.menuStrip;

            this.centerBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
            this.centerBox.ComboBox.DisplayMember = "Name";
            this.centerBox.SelectedIndexChanged += this.CenterBox_SelectedIndexChanged;
            this.milestoneBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            this.milestoneBox.ComboBox.DisplayMember = "Name";
            this.milestoneBox.SelectedIndexChanged += (s, e) => { if (!this.selecting) Raise(this.GetOrdersRequested); };
            this.newStatusBox = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            this.newStatusBox.ComboBox.DisplayMember = "Name";
            this.getOrdersButton = new ToolStripButton("Get Orders", null, (s, e) => Raise(this.GetOrdersRequested));
            this.changeStatusButton = new ToolStripButton("Change Status", null, (s, e) => Raise(this.ChangeStatusRequested));
            this.transmitButton = new ToolStripButton("Transmit", null, (s, e) => Raise(this.TransmitDataRequested)) { Enabled = false };
            this.cancelButton = new ToolStripButton("Cancel Changes", null, (s, e) => Raise(this.CancelChangesRequested)) { Enabled = false };
            this.toolStrip = new ToolStrip();
            this.toolStrip.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripLabel("Centre:"), this.centerBox, new ToolStripLabel("Status:"), this.milestoneBox, this.getOrdersButton,
                new ToolStripSeparator(), new ToolStripLabel("New status:"), this.newStatusBox, this.changeStatusButton
            });
            this.pluginBar = new ToolStrip();
            this.pluginBar.Items.AddRange(new ToolStripItem[]
            {
                this.transmitButton, this.cancelButton, new ToolStripButton("Print", null, (s, e) => Raise(this.PrintSelectedRequested)), new ToolStripSeparator()
            });

            this.gridMenu = new ContextMenuStrip();
            this.gridMenu.Items.AddRange(new ToolStripItem[]
            {
                Item("Change Status", (s, e) => Raise(this.ChangeStatusRequested)),
                Item("Edit Tracking Number...", (s, e) => Raise(this.EditTrackRequested)),
                Item("Print Selected", (s, e) => Raise(this.PrintSelectedRequested)),
                new ToolStripSeparator()
            });

            this.statusColumn = Column("ShipStatusId", "Status", 130);
            this.shippedColumn = Column("ShippingDateLocal", "Shipped", 120);
            this.grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = true,
                ContextMenuStrip = this.gridMenu
            };
            this.grid.Columns.AddRange(new DataGridViewColumn[]
            {
                Column("Id", "Order", 60), Column("Date", "Date", 130), this.statusColumn, Column("ShippingName", "Ship to", 150),
                Column("ShippingCity", "City", 110), Column("ShippingCode", "Service", 60), Column("TrackingNumber", "Tracking number", 130),
                this.shippedColumn, Column("ShippingWeightTotal", "Weight", 60), Column("OrderTotal", "Total", 70)
            });
            this.grid.CellFormatting += this.Grid_CellFormatting;
            this.grid.CellMouseDown += this.Grid_CellMouseDown;

            this.modeLabel = new ToolStripStatusLabel();
            this.timeModeLabel = new ToolStripStatusLabel();
            this.offsetLabel = new ToolStripStatusLabel();
            this.execTimeLabel = new ToolStripStatusLabel();
            this.dirtyLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleRight };
            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { this.modeLabel, this.timeModeLabel, this.offsetLabel, this.execTimeLabel, this.dirtyLabel });

            // Docking goes from the last control added to the first, so the grid fills what is left.
            this.Controls.Add(this.grid);
            this.Controls.Add(statusStrip);
            this.Controls.Add(this.pluginBar);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);

            this.Shown += (s, e) => Raise(this.UIStarted);
        }

        public event EventHandler UIStarted;
        public event EventHandler AboutRequested;
        public event CancelEventHandler ExitRequested;
        public event EventHandler GetOrdersRequested;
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
            using (this.logOnForm = new LogOnForm())
            {
                this.logOnForm.UserName = this.userName;
                this.logOnForm.FormClosing += this.LogOnForm_FormClosing;
                DialogResult result = this.logOnForm.ShowDialog(this);
                this.userName = this.logOnForm.UserName;
                this.password = this.logOnForm.Password;
                this.logOnForm = null;
                if (result != DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        public string GetPassword()
        {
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
            this.Text = "RemoteShip - " + (liveMode ? "LIVE" : "DEMO");
            this.ShowLocalTime = showLocalTime;

            this.selecting = true;
            this.centerBox.Items.Clear();
            this.centerBox.Items.AddRange(centers.ToArray());
            this.centerIndex = centers.Count > 0 ? 0 : -1;
            this.centerBox.SelectedIndex = this.centerIndex;
            this.milestoneBox.Items.Clear();
            this.milestoneBox.Items.AddRange(shipStatuses.ToArray());
            this.milestoneBox.SelectedIndex = Math.Max(0, shipStatuses.FindIndex(x => x.Id == ShipStatus.Open));
            this.selecting = false;

            // A new log-on starts again: the plug-ins' items of the last one go first.
            foreach (ToolStripItem item in this.pluginItems)
            {
                item.Owner.Items.Remove(item);
            }

            this.pluginItems.Clear();
            foreach (IPlugin plugin in plugins)
            {
                ToolStripMenuItem menu = new ToolStripMenuItem(plugin.Name);
                foreach (Command command in plugin.Commands)
                {
                    Image image = plugin.IconList != null && command.ImageIndex >= 0 && command.ImageIndex < plugin.IconList.Images.Count
                        ? plugin.IconList.Images[command.ImageIndex] : null;
                    if (command.ShowInMenu)
                    {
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

                if (menu.DropDownItems.Count > 0)
                {
                    this.AddPluginItem(this.pluginsMenu.DropDownItems, menu);
                }
            }
        }

        public int GetCurrentCenterId()
        {
            Center center = this.centerBox.SelectedItem as Center;
            return center != null ? center.Id : 0;
        }

        public void ShowOrders(BindingList<Order> list)
        {
            this.grid.DataSource = list;
        }

        public List<int> GetSelectedOrders()
        {
            return this.grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => ((Order)r.DataBoundItem).Id).ToList();
        }

        public List<int> GetFilteredOrders()
        {
            return this.grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => ((Order)r.DataBoundItem).Id).ToList();
        }

        public byte GetSelectedMilestone()
        {
            ShipStatus status = this.milestoneBox.SelectedItem as ShipStatus;
            return status != null ? status.Id : (byte)0;
        }

        public void SetDirty(bool dirty)
        {
            this.transmitButton.Enabled = dirty;
            this.cancelButton.Enabled = dirty;
            this.dirtyLabel.Text = dirty ? "Changes not transmitted" : string.Empty;
        }

        public void ShowReport(IReport report, List<Order> orders, Center center, List<ShipStatus> shipStatuses)
        {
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
                if (result == DialogResult.OK)
                {
                    this.packSlipId = form.GetSelectedPackSlipId();
                    this.uiCulture = form.GetSelectedUICulture();
                    this.liveMode = form.GetLiveModeActive();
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
        public void SetNewStatusSource(byte newStatus, bool canShipBeforePaid)
        {
            this.newStatusBox.Items.Clear();
            this.newStatusBox.Items.AddRange(this.shipStatuses.Where(s => this.transitions.Any(t => t.FromStatusId == newStatus && t.ToStatusId == s.Id)).ToArray());
            if (this.newStatusBox.Items.Count > 0)
            {
                this.newStatusBox.SelectedIndex = 0;
            }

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
            this.offsetLabel.Text = "Offset: " + offset;
        }

        public void ShowExecutionTime(string execTime)
        {
            this.execTimeLabel.Text = "Read in " + execTime;
        }

        public void ShowMessage(string message, string title)
        {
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
            if (this.splash == null)
            {
                this.splash = new SplashForm();
                this.splash.Show();
            }

            this.splash.Message = text;
            this.splash.Refresh();
        }

        public void HideSplash()
        {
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
                handler(this, e);
            }

            base.OnFormClosing(e);
        }

        private static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        private static ToolStripMenuItem Item(string text, EventHandler click)
        {
            return new ToolStripMenuItem(text, null, click);
        }

        private static DataGridViewTextBoxColumn Column(string property, string header, int width)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = width };
        }

        private void Raise(EventHandler handler)
        {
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
            item.Tag = command;
            item.ToolTipText = plugin.Name + ": " + command.CommandName;
            item.Click += (s, e) =>
            {
                try
                {
                    command.Handler(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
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
            this.pluginItems.Add(item);
        }

        private void CenterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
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

            if (args.Cancel)
            {
                this.selecting = true;
                this.centerBox.SelectedIndex = this.centerIndex;
                this.selecting = false;
                return;
            }

            this.centerIndex = this.centerBox.SelectedIndex;
            Raise(this.GetOrdersRequested);
        }

        private void LogOnForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CancelDialogEventHandler handler = this.EndLogOnRequested;
            if (this.logOnForm.DialogResult == DialogResult.OK && handler != null)
            {
                handler(this, e);
            }
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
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
        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !this.grid.Rows[e.RowIndex].Selected)
            {
                this.grid.ClearSelection();
                this.grid.Rows[e.RowIndex].Selected = true;
            }
        }
    }
}
