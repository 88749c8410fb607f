namespace Com.CalvaZa.RemoteShip
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.getOrdersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTrackingNumberMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelChangesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transmitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.centerLabel = new System.Windows.Forms.ToolStripLabel();
            this.centerBox = new System.Windows.Forms.ToolStripComboBox();
            this.milestoneLabel = new System.Windows.Forms.ToolStripLabel();
            this.milestoneBox = new System.Windows.Forms.ToolStripComboBox();
            this.getOrdersButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.newStatusLabel = new System.Windows.Forms.ToolStripLabel();
            this.newStatusBox = new System.Windows.Forms.ToolStripComboBox();
            this.changeStatusButton = new System.Windows.Forms.ToolStripButton();
            this.pluginBar = new System.Windows.Forms.ToolStrip();
            this.transmitButton = new System.Windows.Forms.ToolStripButton();
            this.cancelButton = new System.Windows.Forms.ToolStripButton();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.pluginBarSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeStatusGridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTrackingNumberGridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSelectedGridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.grid = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shipToColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trackingNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.weightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.modeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeModeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.offsetLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.execTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dirtyLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.pluginBar.SuspendLayout();
            this.gridMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.ordersMenu,
            this.pluginsMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.TabIndex = 4;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsMenuItem,
            this.fileMenuSeparator1,
            this.printAllMenuItem,
            this.printSelectedMenuItem,
            this.fileMenuSeparator2,
            this.exitMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(45, 24);
            this.fileMenu.Text = "&File";
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Name = "optionsMenuItem";
            this.optionsMenuItem.Size = new System.Drawing.Size(189, 22);
            this.optionsMenuItem.Text = "&Options...";
            this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
            // 
            // fileMenuSeparator1
            // 
            this.fileMenuSeparator1.Name = "fileMenuSeparator1";
            this.fileMenuSeparator1.Size = new System.Drawing.Size(189, 7);
            // 
            // printAllMenuItem
            // 
            this.printAllMenuItem.Name = "printAllMenuItem";
            this.printAllMenuItem.Size = new System.Drawing.Size(189, 22);
            this.printAllMenuItem.Text = "Print &All";
            this.printAllMenuItem.Click += new System.EventHandler(this.printAllMenuItem_Click);
            // 
            // printSelectedMenuItem
            // 
            this.printSelectedMenuItem.Name = "printSelectedMenuItem";
            this.printSelectedMenuItem.Size = new System.Drawing.Size(189, 22);
            this.printSelectedMenuItem.Text = "&Print Selected";
            this.printSelectedMenuItem.Click += new System.EventHandler(this.printSelectedMenuItem_Click);
            // 
            // fileMenuSeparator2
            // 
            this.fileMenuSeparator2.Name = "fileMenuSeparator2";
            this.fileMenuSeparator2.Size = new System.Drawing.Size(189, 7);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(189, 22);
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // ordersMenu
            // 
            this.ordersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getOrdersMenuItem,
            this.changeStatusMenuItem,
            this.editTrackingNumberMenuItem,
            this.cancelChangesMenuItem,
            this.transmitMenuItem});
            this.ordersMenu.Name = "ordersMenu";
            this.ordersMenu.Size = new System.Drawing.Size(71, 24);
            this.ordersMenu.Text = "&Orders";
            // 
            // getOrdersMenuItem
            // 
            this.getOrdersMenuItem.Name = "getOrdersMenuItem";
            this.getOrdersMenuItem.Size = new System.Drawing.Size(257, 22);
            this.getOrdersMenuItem.Text = "&Get Orders";
            this.getOrdersMenuItem.Click += new System.EventHandler(this.getOrdersMenuItem_Click);
            // 
            // changeStatusMenuItem
            // 
            this.changeStatusMenuItem.Name = "changeStatusMenuItem";
            this.changeStatusMenuItem.Size = new System.Drawing.Size(257, 22);
            this.changeStatusMenuItem.Text = "&Change Status";
            this.changeStatusMenuItem.Click += new System.EventHandler(this.changeStatusMenuItem_Click);
            // 
            // editTrackingNumberMenuItem
            // 
            this.editTrackingNumberMenuItem.Name = "editTrackingNumberMenuItem";
            this.editTrackingNumberMenuItem.Size = new System.Drawing.Size(257, 22);
            this.editTrackingNumberMenuItem.Text = "Edit &Tracking Number...";
            this.editTrackingNumberMenuItem.Click += new System.EventHandler(this.editTrackingNumberMenuItem_Click);
            // 
            // cancelChangesMenuItem
            // 
            this.cancelChangesMenuItem.Name = "cancelChangesMenuItem";
            this.cancelChangesMenuItem.Size = new System.Drawing.Size(257, 22);
            this.cancelChangesMenuItem.Text = "Cancel C&hanges";
            this.cancelChangesMenuItem.Click += new System.EventHandler(this.cancelChangesMenuItem_Click);
            // 
            // transmitMenuItem
            // 
            this.transmitMenuItem.Name = "transmitMenuItem";
            this.transmitMenuItem.Size = new System.Drawing.Size(257, 22);
            this.transmitMenuItem.Text = "T&ransmit";
            this.transmitMenuItem.Click += new System.EventHandler(this.transmitMenuItem_Click);
            // 
            // pluginsMenu
            // 
            this.pluginsMenu.Name = "pluginsMenu";
            this.pluginsMenu.Size = new System.Drawing.Size(73, 24);
            this.pluginsMenu.Text = "&Plugins";
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(54, 24);
            this.helpMenu.Text = "&Help";
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(130, 22);
            this.aboutMenuItem.Text = "&About";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.centerLabel,
            this.centerBox,
            this.milestoneLabel,
            this.milestoneBox,
            this.getOrdersButton,
            this.toolStripSeparator,
            this.newStatusLabel,
            this.newStatusBox,
            this.changeStatusButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 28);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.TabIndex = 3;
            // 
            // centerLabel
            // 
            this.centerLabel.Name = "centerLabel";
            this.centerLabel.Size = new System.Drawing.Size(63, 22);
            this.centerLabel.Text = "Centre:";
            // 
            // centerBox
            // 
            this.centerBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.centerBox.Name = "centerBox";
            this.centerBox.Size = new System.Drawing.Size(180, 25);
            this.centerBox.SelectedIndexChanged += new System.EventHandler(this.centerBox_SelectedIndexChanged);
            // 
            // milestoneLabel
            // 
            this.milestoneLabel.Name = "milestoneLabel";
            this.milestoneLabel.Size = new System.Drawing.Size(61, 22);
            this.milestoneLabel.Text = "Status:";
            // 
            // milestoneBox
            // 
            this.milestoneBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.milestoneBox.Name = "milestoneBox";
            this.milestoneBox.Size = new System.Drawing.Size(150, 25);
            this.milestoneBox.SelectedIndexChanged += new System.EventHandler(this.milestoneBox_SelectedIndexChanged);
            // 
            // getOrdersButton
            // 
            this.getOrdersButton.Name = "getOrdersButton";
            this.getOrdersButton.Size = new System.Drawing.Size(94, 22);
            this.getOrdersButton.Text = "Get Orders";
            this.getOrdersButton.Click += new System.EventHandler(this.getOrdersMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // newStatusLabel
            // 
            this.newStatusLabel.Name = "newStatusLabel";
            this.newStatusLabel.Size = new System.Drawing.Size(97, 22);
            this.newStatusLabel.Text = "New status:";
            // 
            // newStatusBox
            // 
            this.newStatusBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.newStatusBox.Name = "newStatusBox";
            this.newStatusBox.Size = new System.Drawing.Size(150, 25);
            // 
            // changeStatusButton
            // 
            this.changeStatusButton.Name = "changeStatusButton";
            this.changeStatusButton.Size = new System.Drawing.Size(120, 22);
            this.changeStatusButton.Text = "Change Status";
            this.changeStatusButton.Click += new System.EventHandler(this.changeStatusMenuItem_Click);
            // 
            // pluginBar
            // 
            this.pluginBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transmitButton,
            this.cancelButton,
            this.printButton,
            this.pluginBarSeparator});
            this.pluginBar.Location = new System.Drawing.Point(0, 53);
            this.pluginBar.Name = "pluginBar";
            this.pluginBar.TabIndex = 2;
            // 
            // transmitButton
            // 
            this.transmitButton.Enabled = false;
            this.transmitButton.Name = "transmitButton";
            this.transmitButton.Size = new System.Drawing.Size(77, 22);
            this.transmitButton.Text = "Transmit";
            this.transmitButton.Click += new System.EventHandler(this.transmitMenuItem_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(130, 22);
            this.cancelButton.Text = "Cancel Changes";
            this.cancelButton.Click += new System.EventHandler(this.cancelChangesMenuItem_Click);
            // 
            // printButton
            // 
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(47, 22);
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.printSelectedMenuItem_Click);
            // 
            // pluginBarSeparator
            // 
            this.pluginBarSeparator.Name = "pluginBarSeparator";
            this.pluginBarSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // gridMenu
            // 
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeStatusGridMenuItem,
            this.editTrackingNumberGridMenuItem,
            this.printSelectedGridMenuItem,
            this.gridMenuSeparator});
            this.gridMenu.Name = "gridMenu";
            this.gridMenu.Size = new System.Drawing.Size(259, 77);
            // 
            // changeStatusGridMenuItem
            // 
            this.changeStatusGridMenuItem.Name = "changeStatusGridMenuItem";
            this.changeStatusGridMenuItem.Size = new System.Drawing.Size(257, 22);
            this.changeStatusGridMenuItem.Text = "Change Status";
            this.changeStatusGridMenuItem.Click += new System.EventHandler(this.changeStatusMenuItem_Click);
            // 
            // editTrackingNumberGridMenuItem
            // 
            this.editTrackingNumberGridMenuItem.Name = "editTrackingNumberGridMenuItem";
            this.editTrackingNumberGridMenuItem.Size = new System.Drawing.Size(257, 22);
            this.editTrackingNumberGridMenuItem.Text = "Edit Tracking Number...";
            this.editTrackingNumberGridMenuItem.Click += new System.EventHandler(this.editTrackingNumberMenuItem_Click);
            // 
            // printSelectedGridMenuItem
            // 
            this.printSelectedGridMenuItem.Name = "printSelectedGridMenuItem";
            this.printSelectedGridMenuItem.Size = new System.Drawing.Size(257, 22);
            this.printSelectedGridMenuItem.Text = "Print Selected";
            this.printSelectedGridMenuItem.Click += new System.EventHandler(this.printSelectedMenuItem_Click);
            // 
            // gridMenuSeparator
            // 
            this.gridMenuSeparator.Name = "gridMenuSeparator";
            this.gridMenuSeparator.Size = new System.Drawing.Size(257, 7);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.dateColumn,
            this.statusColumn,
            this.shipToColumn,
            this.cityColumn,
            this.serviceColumn,
            this.trackingNumberColumn,
            this.shippedColumn,
            this.weightColumn,
            this.totalColumn});
            this.grid.ContextMenuStrip = this.gridMenu;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 78);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(1142, 573);
            this.grid.TabIndex = 0;
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDown);
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            this.idColumn.HeaderText = "Order";
            this.idColumn.Name = "idColumn";
            this.idColumn.Width = 60;
            // 
            // dateColumn
            // 
            this.dateColumn.DataPropertyName = "Date";
            this.dateColumn.HeaderText = "Date";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.Width = 130;
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = "ShipStatusId";
            this.statusColumn.HeaderText = "Status";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.Width = 130;
            // 
            // shipToColumn
            // 
            this.shipToColumn.DataPropertyName = "ShippingName";
            this.shipToColumn.HeaderText = "Ship to";
            this.shipToColumn.Name = "shipToColumn";
            this.shipToColumn.Width = 150;
            // 
            // cityColumn
            // 
            this.cityColumn.DataPropertyName = "ShippingCity";
            this.cityColumn.HeaderText = "City";
            this.cityColumn.Name = "cityColumn";
            this.cityColumn.Width = 110;
            // 
            // serviceColumn
            // 
            this.serviceColumn.DataPropertyName = "ShippingCode";
            this.serviceColumn.HeaderText = "Service";
            this.serviceColumn.Name = "serviceColumn";
            this.serviceColumn.Width = 60;
            // 
            // trackingNumberColumn
            // 
            this.trackingNumberColumn.DataPropertyName = "TrackingNumber";
            this.trackingNumberColumn.HeaderText = "Tracking number";
            this.trackingNumberColumn.Name = "trackingNumberColumn";
            this.trackingNumberColumn.Width = 130;
            // 
            // shippedColumn
            // 
            this.shippedColumn.DataPropertyName = "ShippingDateLocal";
            this.shippedColumn.HeaderText = "Shipped";
            this.shippedColumn.Name = "shippedColumn";
            this.shippedColumn.Width = 120;
            // 
            // weightColumn
            // 
            this.weightColumn.DataPropertyName = "ShippingWeightTotal";
            this.weightColumn.HeaderText = "Weight";
            this.weightColumn.Name = "weightColumn";
            this.weightColumn.Width = 60;
            // 
            // totalColumn
            // 
            this.totalColumn.DataPropertyName = "OrderTotal";
            this.totalColumn.HeaderText = "Total";
            this.totalColumn.Name = "totalColumn";
            this.totalColumn.Width = 70;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeLabel,
            this.timeModeLabel,
            this.offsetLabel,
            this.execTimeLabel,
            this.dirtyLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 651);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.TabIndex = 1;
            // 
            // modeLabel
            // 
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // timeModeLabel
            // 
            this.timeModeLabel.Name = "timeModeLabel";
            this.timeModeLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // offsetLabel
            // 
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // execTimeLabel
            // 
            this.execTimeLabel.Name = "execTimeLabel";
            this.execTimeLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // dirtyLabel
            // 
            this.dirtyLabel.Name = "dirtyLabel";
            this.dirtyLabel.Size = new System.Drawing.Size(1127, 17);
            this.dirtyLabel.Spring = true;
            this.dirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainForm
            // 
            this.Controls.Add(this.grid);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.pluginBar);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Size = new System.Drawing.Size(1150, 700);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RemoteShip";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pluginBar.ResumeLayout(false);
            this.pluginBar.PerformLayout();
            this.gridMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileMenuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printSelectedMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileMenuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordersMenu;
        private System.Windows.Forms.ToolStripMenuItem getOrdersMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeStatusMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTrackingNumberMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelChangesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transmitMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem pluginsMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        internal System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel centerLabel;
        internal System.Windows.Forms.ToolStripComboBox centerBox;
        private System.Windows.Forms.ToolStripLabel milestoneLabel;
        internal System.Windows.Forms.ToolStripComboBox milestoneBox;
        internal System.Windows.Forms.ToolStripButton getOrdersButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripLabel newStatusLabel;
        internal System.Windows.Forms.ToolStripComboBox newStatusBox;
        internal System.Windows.Forms.ToolStripButton changeStatusButton;
        internal System.Windows.Forms.ToolStrip pluginBar;
        internal System.Windows.Forms.ToolStripButton transmitButton;
        internal System.Windows.Forms.ToolStripButton cancelButton;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripSeparator pluginBarSeparator;
        internal System.Windows.Forms.ContextMenuStrip gridMenu;
        private System.Windows.Forms.ToolStripMenuItem changeStatusGridMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTrackingNumberGridMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printSelectedGridMenuItem;
        private System.Windows.Forms.ToolStripSeparator gridMenuSeparator;
        internal System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shipToColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn serviceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn trackingNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippedColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn weightColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalColumn;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel modeLabel;
        private System.Windows.Forms.ToolStripStatusLabel timeModeLabel;
        private System.Windows.Forms.ToolStripStatusLabel offsetLabel;
        private System.Windows.Forms.ToolStripStatusLabel execTimeLabel;
        private System.Windows.Forms.ToolStripStatusLabel dirtyLabel;
    }
}
