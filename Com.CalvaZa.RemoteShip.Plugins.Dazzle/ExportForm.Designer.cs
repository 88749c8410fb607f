namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    partial class ExportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.inputPanel = new System.Windows.Forms.Panel();
            this.autoCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.testModeCheckBox = new System.Windows.Forms.CheckBox();
            this.exportBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.exportTabControl = new System.Windows.Forms.TabControl();
            this.shipmentTab = new System.Windows.Forms.TabPage();
            this.shipmentGB = new System.Windows.Forms.GroupBox();
            this.InsuranceLbl = new System.Windows.Forms.Label();
            this.valueLbl = new System.Windows.Forms.Label();
            this.valueNUD = new System.Windows.Forms.NumericUpDown();
            this.lDimensionsNUD = new System.Windows.Forms.NumericUpDown();
            this.dDimensionsNUD = new System.Windows.Forms.NumericUpDown();
            this.widthNUD = new System.Windows.Forms.NumericUpDown();
            this.weightNUD = new System.Windows.Forms.NumericUpDown();
            this.weightLbl = new System.Windows.Forms.Label();
            this.insuranceCB = new System.Windows.Forms.ComboBox();
            this.dDimensionsLbl = new System.Windows.Forms.Label();
            this.wDimensionsLbl = new System.Windows.Forms.Label();
            this.lDimensionsLbl = new System.Windows.Forms.Label();
            this.optionsGB = new System.Windows.Forms.GroupBox();
            this.layoutCB = new System.Windows.Forms.ComboBox();
            this.layoutLbl = new System.Windows.Forms.Label();
            this.oversizeCHB = new System.Windows.Forms.CheckBox();
            this.nonmachinableCHB = new System.Windows.Forms.CheckBox();
            this.stealthCHB = new System.Windows.Forms.CheckBox();
            this.serviceGB = new System.Windows.Forms.GroupBox();
            this.signatureConfirmationCHB = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.deliveryConfirmationCHB = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.methodLbl = new System.Windows.Forms.Label();
            this.packagingLbl = new System.Windows.Forms.Label();
            this.methodCB = new System.Windows.Forms.ComboBox();
            this.packagingCB = new System.Windows.Forms.ComboBox();
            this.originTab = new System.Windows.Forms.TabPage();
            this.endiciaAddressCHB = new System.Windows.Forms.CheckBox();
            this.returnAddressGB = new System.Windows.Forms.GroupBox();
            this.address6Lbl = new System.Windows.Forms.Label();
            this.address6TB = new System.Windows.Forms.TextBox();
            this.address5Lbl = new System.Windows.Forms.Label();
            this.address5TB = new System.Windows.Forms.TextBox();
            this.address4Lbl = new System.Windows.Forms.Label();
            this.address3Lbl = new System.Windows.Forms.Label();
            this.address2Lbl = new System.Windows.Forms.Label();
            this.address4TB = new System.Windows.Forms.TextBox();
            this.address3TB = new System.Windows.Forms.TextBox();
            this.address2TB = new System.Windows.Forms.TextBox();
            this.address1TB = new System.Windows.Forms.TextBox();
            this.address1Lbl = new System.Windows.Forms.Label();
            this.destinationTab = new System.Windows.Forms.TabPage();
            this.phoneDestTB = new System.Windows.Forms.TextBox();
            this.phoneDestLbl = new System.Windows.Forms.Label();
            this.countryDestTB = new System.Windows.Forms.TextBox();
            this.countryDestLbl = new System.Windows.Forms.Label();
            this.stateDestTB = new System.Windows.Forms.TextBox();
            this.companyDestTB = new System.Windows.Forms.TextBox();
            this.companyDestLbl = new System.Windows.Forms.Label();
            this.postalCodeDestTB = new System.Windows.Forms.TextBox();
            this.cityDestTB = new System.Windows.Forms.TextBox();
            this.address2DestTB = new System.Windows.Forms.TextBox();
            this.address1DestTB = new System.Windows.Forms.TextBox();
            this.addressDestTB = new System.Windows.Forms.TextBox();
            this.emailDestTB = new System.Windows.Forms.TextBox();
            this.contactNameDestTB = new System.Windows.Forms.TextBox();
            this.postalCodeDestLbl = new System.Windows.Forms.Label();
            this.stateDestLbl = new System.Windows.Forms.Label();
            this.cityDestLbl = new System.Windows.Forms.Label();
            this.addressDestLbl = new System.Windows.Forms.Label();
            this.emailDestLbl = new System.Windows.Forms.Label();
            this.lastNameDestLbl = new System.Windows.Forms.Label();
            this.customsTab = new System.Windows.Forms.TabPage();
            this.customsGB = new System.Windows.Forms.GroupBox();
            this.certifyPersonTB = new System.Windows.Forms.TextBox();
            this.certifyCHB = new System.Windows.Forms.CheckBox();
            this.contentsCB = new System.Windows.Forms.ComboBox();
            this.contentsLbl = new System.Windows.Forms.Label();
            this.customsGV = new System.Windows.Forms.DataGridView();
            this.layoutBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.packageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.serviceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.processPnl = new System.Windows.Forms.Panel();
            this.processLbl = new System.Windows.Forms.Label();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.inputPanel.SuspendLayout();
            this.exportTabControl.SuspendLayout();
            this.shipmentTab.SuspendLayout();
            this.shipmentGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lDimensionsNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDimensionsNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightNUD)).BeginInit();
            this.optionsGB.SuspendLayout();
            this.serviceGB.SuspendLayout();
            this.originTab.SuspendLayout();
            this.returnAddressGB.SuspendLayout();
            this.destinationTab.SuspendLayout();
            this.customsTab.SuspendLayout();
            this.customsGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customsGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceBindingSource)).BeginInit();
            this.processPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputPanel
            // 
            this.inputPanel.Controls.Add(this.autoCloseCheckBox);
            this.inputPanel.Controls.Add(this.testModeCheckBox);
            this.inputPanel.Controls.Add(this.exportBtn);
            this.inputPanel.Controls.Add(this.closeBtn);
            this.inputPanel.Controls.Add(this.exportTabControl);
            this.inputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputPanel.Location = new System.Drawing.Point(0, 0);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new System.Drawing.Size(624, 328);
            this.inputPanel.TabIndex = 0;
            this.inputPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.inputPanel_Paint);
            // 
            // autoCloseCheckBox
            // 
            this.autoCloseCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.autoCloseCheckBox.AutoSize = true;
            this.autoCloseCheckBox.Location = new System.Drawing.Point(86, 298);
            this.autoCloseCheckBox.Name = "autoCloseCheckBox";
            this.autoCloseCheckBox.Size = new System.Drawing.Size(159, 17);
            this.autoCloseCheckBox.TabIndex = 11;
            this.autoCloseCheckBox.Text = "Close DAZzle on completion";
            this.autoCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // testModeCheckBox
            // 
            this.testModeCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.testModeCheckBox.AutoSize = true;
            this.testModeCheckBox.Location = new System.Drawing.Point(12, 298);
            this.testModeCheckBox.Name = "testModeCheckBox";
            this.testModeCheckBox.Size = new System.Drawing.Size(77, 17);
            this.testModeCheckBox.TabIndex = 10;
            this.testModeCheckBox.Text = "Test Mode";
            this.testModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // exportBtn
            // 
            this.exportBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.exportBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.exportBtn.Location = new System.Drawing.Point(454, 294);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Size = new System.Drawing.Size(75, 23);
            this.exportBtn.TabIndex = 4;
            this.exportBtn.Text = "Process";
            this.exportBtn.UseVisualStyleBackColor = true;
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.closeBtn.Location = new System.Drawing.Point(538, 294);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(75, 23);
            this.closeBtn.TabIndex = 5;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // exportTabControl
            // 
            this.exportTabControl.Controls.Add(this.shipmentTab);
            this.exportTabControl.Controls.Add(this.originTab);
            this.exportTabControl.Controls.Add(this.destinationTab);
            this.exportTabControl.Controls.Add(this.customsTab);
            this.exportTabControl.Location = new System.Drawing.Point(0, 0);
            this.exportTabControl.Name = "exportTabControl";
            this.exportTabControl.SelectedIndex = 0;
            this.exportTabControl.Size = new System.Drawing.Size(625, 284);
            this.exportTabControl.TabIndex = 2;
            // 
            // shipmentTab
            // 
            this.shipmentTab.Controls.Add(this.shipmentGB);
            this.shipmentTab.Controls.Add(this.optionsGB);
            this.shipmentTab.Controls.Add(this.serviceGB);
            this.shipmentTab.Location = new System.Drawing.Point(4, 22);
            this.shipmentTab.Name = "shipmentTab";
            this.shipmentTab.Padding = new System.Windows.Forms.Padding(3);
            this.shipmentTab.Size = new System.Drawing.Size(617, 258);
            this.shipmentTab.TabIndex = 0;
            this.shipmentTab.Text = "Shipment";
            this.shipmentTab.UseVisualStyleBackColor = true;
            // 
            // shipmentGB
            // 
            this.shipmentGB.Controls.Add(this.InsuranceLbl);
            this.shipmentGB.Controls.Add(this.valueLbl);
            this.shipmentGB.Controls.Add(this.valueNUD);
            this.shipmentGB.Controls.Add(this.lDimensionsNUD);
            this.shipmentGB.Controls.Add(this.dDimensionsNUD);
            this.shipmentGB.Controls.Add(this.widthNUD);
            this.shipmentGB.Controls.Add(this.weightNUD);
            this.shipmentGB.Controls.Add(this.weightLbl);
            this.shipmentGB.Controls.Add(this.insuranceCB);
            this.shipmentGB.Controls.Add(this.dDimensionsLbl);
            this.shipmentGB.Controls.Add(this.wDimensionsLbl);
            this.shipmentGB.Controls.Add(this.lDimensionsLbl);
            this.shipmentGB.Location = new System.Drawing.Point(342, 7);
            this.shipmentGB.Name = "shipmentGB";
            this.shipmentGB.Size = new System.Drawing.Size(266, 147);
            this.shipmentGB.TabIndex = 3;
            this.shipmentGB.TabStop = false;
            this.shipmentGB.Text = "Shipment";
            // 
            // InsuranceLbl
            // 
            this.InsuranceLbl.AutoSize = true;
            this.InsuranceLbl.Location = new System.Drawing.Point(16, 96);
            this.InsuranceLbl.Name = "InsuranceLbl";
            this.InsuranceLbl.Size = new System.Drawing.Size(57, 13);
            this.InsuranceLbl.TabIndex = 22;
            this.InsuranceLbl.Text = "Insurance:";
            // 
            // valueLbl
            // 
            this.valueLbl.AutoSize = true;
            this.valueLbl.Location = new System.Drawing.Point(36, 122);
            this.valueLbl.Name = "valueLbl";
            this.valueLbl.Size = new System.Drawing.Size(37, 13);
            this.valueLbl.TabIndex = 21;
            this.valueLbl.Text = "Value:";
            // 
            // valueNUD
            // 
            this.valueNUD.Location = new System.Drawing.Point(73, 120);
            this.valueNUD.Name = "valueNUD";
            this.valueNUD.Size = new System.Drawing.Size(59, 20);
            this.valueNUD.TabIndex = 20;
            // 
            // lDimensionsNUD
            // 
            this.lDimensionsNUD.Location = new System.Drawing.Point(74, 69);
            this.lDimensionsNUD.Name = "lDimensionsNUD";
            this.lDimensionsNUD.Size = new System.Drawing.Size(58, 20);
            this.lDimensionsNUD.TabIndex = 19;
            // 
            // dDimensionsNUD
            // 
            this.dDimensionsNUD.Location = new System.Drawing.Point(74, 44);
            this.dDimensionsNUD.Name = "dDimensionsNUD";
            this.dDimensionsNUD.Size = new System.Drawing.Size(58, 20);
            this.dDimensionsNUD.TabIndex = 18;
            // 
            // widthNUD
            // 
            this.widthNUD.Location = new System.Drawing.Point(178, 44);
            this.widthNUD.Name = "widthNUD";
            this.widthNUD.Size = new System.Drawing.Size(58, 20);
            this.widthNUD.TabIndex = 17;
            // 
            // weightNUD
            // 
            this.weightNUD.DecimalPlaces = 2;
            this.weightNUD.Location = new System.Drawing.Point(74, 19);
            this.weightNUD.Name = "weightNUD";
            this.weightNUD.Size = new System.Drawing.Size(58, 20);
            this.weightNUD.TabIndex = 16;
            // 
            // weightLbl
            // 
            this.weightLbl.AutoSize = true;
            this.weightLbl.Location = new System.Drawing.Point(7, 21);
            this.weightLbl.Name = "weightLbl";
            this.weightLbl.Size = new System.Drawing.Size(66, 13);
            this.weightLbl.TabIndex = 14;
            this.weightLbl.Text = "Weight (lbs):";
            // 
            // insuranceCB
            // 
            this.insuranceCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.insuranceCB.FormattingEnabled = true;
            this.insuranceCB.Location = new System.Drawing.Point(73, 93);
            this.insuranceCB.Name = "insuranceCB";
            this.insuranceCB.Size = new System.Drawing.Size(163, 21);
            this.insuranceCB.TabIndex = 12;
            this.insuranceCB.SelectedIndexChanged += new System.EventHandler(this.insuranceCB_SelectedIndexChanged);
            // 
            // dDimensionsLbl
            // 
            this.dDimensionsLbl.AutoSize = true;
            this.dDimensionsLbl.Location = new System.Drawing.Point(34, 46);
            this.dDimensionsLbl.Name = "dDimensionsLbl";
            this.dDimensionsLbl.Size = new System.Drawing.Size(39, 13);
            this.dDimensionsLbl.TabIndex = 8;
            this.dDimensionsLbl.Text = "Depth:";
            // 
            // wDimensionsLbl
            // 
            this.wDimensionsLbl.AutoSize = true;
            this.wDimensionsLbl.Location = new System.Drawing.Point(134, 48);
            this.wDimensionsLbl.Name = "wDimensionsLbl";
            this.wDimensionsLbl.Size = new System.Drawing.Size(38, 13);
            this.wDimensionsLbl.TabIndex = 6;
            this.wDimensionsLbl.Text = "Width:";
            // 
            // lDimensionsLbl
            // 
            this.lDimensionsLbl.AutoSize = true;
            this.lDimensionsLbl.Location = new System.Drawing.Point(30, 74);
            this.lDimensionsLbl.Name = "lDimensionsLbl";
            this.lDimensionsLbl.Size = new System.Drawing.Size(43, 13);
            this.lDimensionsLbl.TabIndex = 4;
            this.lDimensionsLbl.Text = "Length:";
            // 
            // optionsGB
            // 
            this.optionsGB.Controls.Add(this.layoutCB);
            this.optionsGB.Controls.Add(this.layoutLbl);
            this.optionsGB.Controls.Add(this.oversizeCHB);
            this.optionsGB.Controls.Add(this.nonmachinableCHB);
            this.optionsGB.Controls.Add(this.stealthCHB);
            this.optionsGB.Location = new System.Drawing.Point(9, 160);
            this.optionsGB.Name = "optionsGB";
            this.optionsGB.Size = new System.Drawing.Size(605, 88);
            this.optionsGB.TabIndex = 2;
            this.optionsGB.TabStop = false;
            this.optionsGB.Text = "Options";
            // 
            // layoutCB
            // 
            this.layoutCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.layoutCB.FormattingEnabled = true;
            this.layoutCB.Location = new System.Drawing.Point(68, 51);
            this.layoutCB.Name = "layoutCB";
            this.layoutCB.Size = new System.Drawing.Size(329, 21);
            this.layoutCB.TabIndex = 4;
            // 
            // layoutLbl
            // 
            this.layoutLbl.AutoSize = true;
            this.layoutLbl.Location = new System.Drawing.Point(19, 54);
            this.layoutLbl.Name = "layoutLbl";
            this.layoutLbl.Size = new System.Drawing.Size(42, 13);
            this.layoutLbl.TabIndex = 3;
            this.layoutLbl.Text = "Layout:";
            // 
            // oversizeCHB
            // 
            this.oversizeCHB.AutoSize = true;
            this.oversizeCHB.Location = new System.Drawing.Point(136, 19);
            this.oversizeCHB.Name = "oversizeCHB";
            this.oversizeCHB.Size = new System.Drawing.Size(113, 17);
            this.oversizeCHB.TabIndex = 2;
            this.oversizeCHB.Text = "Oversize Package";
            this.oversizeCHB.UseVisualStyleBackColor = true;
            // 
            // nonmachinableCHB
            // 
            this.nonmachinableCHB.AutoSize = true;
            this.nonmachinableCHB.Location = new System.Drawing.Point(255, 19);
            this.nonmachinableCHB.Name = "nonmachinableCHB";
            this.nonmachinableCHB.Size = new System.Drawing.Size(149, 17);
            this.nonmachinableCHB.TabIndex = 1;
            this.nonmachinableCHB.Text = "Non-machinable Package";
            this.nonmachinableCHB.UseVisualStyleBackColor = true;
            // 
            // stealthCHB
            // 
            this.stealthCHB.AutoSize = true;
            this.stealthCHB.Location = new System.Drawing.Point(20, 19);
            this.stealthCHB.Name = "stealthCHB";
            this.stealthCHB.Size = new System.Drawing.Size(101, 17);
            this.stealthCHB.TabIndex = 0;
            this.stealthCHB.Text = "Stealth Postage";
            this.stealthCHB.UseVisualStyleBackColor = true;
            // 
            // serviceGB
            // 
            this.serviceGB.Controls.Add(this.signatureConfirmationCHB);
            this.serviceGB.Controls.Add(this.dateTimePicker1);
            this.serviceGB.Controls.Add(this.deliveryConfirmationCHB);
            this.serviceGB.Controls.Add(this.label1);
            this.serviceGB.Controls.Add(this.methodLbl);
            this.serviceGB.Controls.Add(this.packagingLbl);
            this.serviceGB.Controls.Add(this.methodCB);
            this.serviceGB.Controls.Add(this.packagingCB);
            this.serviceGB.Location = new System.Drawing.Point(9, 7);
            this.serviceGB.Name = "serviceGB";
            this.serviceGB.Size = new System.Drawing.Size(327, 147);
            this.serviceGB.TabIndex = 0;
            this.serviceGB.TabStop = false;
            this.serviceGB.Text = "Service";
            // 
            // signatureConfirmationCHB
            // 
            this.signatureConfirmationCHB.AutoSize = true;
            this.signatureConfirmationCHB.Location = new System.Drawing.Point(188, 69);
            this.signatureConfirmationCHB.Name = "signatureConfirmationCHB";
            this.signatureConfirmationCHB.Size = new System.Drawing.Size(132, 17);
            this.signatureConfirmationCHB.TabIndex = 25;
            this.signatureConfirmationCHB.Text = "Signature Confirmation";
            this.signatureConfirmationCHB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.signatureConfirmationCHB.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(81, 97);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker1.TabIndex = 24;
            // 
            // deliveryConfirmationCHB
            // 
            this.deliveryConfirmationCHB.AutoSize = true;
            this.deliveryConfirmationCHB.Location = new System.Drawing.Point(54, 69);
            this.deliveryConfirmationCHB.Name = "deliveryConfirmationCHB";
            this.deliveryConfirmationCHB.Size = new System.Drawing.Size(125, 17);
            this.deliveryConfirmationCHB.TabIndex = 23;
            this.deliveryConfirmationCHB.Text = "Delivery Confirmation";
            this.deliveryConfirmationCHB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deliveryConfirmationCHB.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Set ship date:";
            // 
            // methodLbl
            // 
            this.methodLbl.AutoSize = true;
            this.methodLbl.Location = new System.Drawing.Point(29, 45);
            this.methodLbl.Name = "methodLbl";
            this.methodLbl.Size = new System.Drawing.Size(46, 13);
            this.methodLbl.TabIndex = 21;
            this.methodLbl.Text = "Method:";
            // 
            // packagingLbl
            // 
            this.packagingLbl.AutoSize = true;
            this.packagingLbl.Location = new System.Drawing.Point(14, 18);
            this.packagingLbl.Name = "packagingLbl";
            this.packagingLbl.Size = new System.Drawing.Size(61, 13);
            this.packagingLbl.TabIndex = 20;
            this.packagingLbl.Text = "Packaging:";
            // 
            // methodCB
            // 
            this.methodCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.methodCB.FormattingEnabled = true;
            this.methodCB.Location = new System.Drawing.Point(81, 41);
            this.methodCB.Name = "methodCB";
            this.methodCB.Size = new System.Drawing.Size(232, 21);
            this.methodCB.TabIndex = 13;
            this.methodCB.SelectedIndexChanged += new System.EventHandler(this.methodCB_SelectedIndexChanged);
            // 
            // packagingCB
            // 
            this.packagingCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.packagingCB.FormattingEnabled = true;
            this.packagingCB.Location = new System.Drawing.Point(81, 14);
            this.packagingCB.Name = "packagingCB";
            this.packagingCB.Size = new System.Drawing.Size(232, 21);
            this.packagingCB.TabIndex = 12;
            // 
            // originTab
            // 
            this.originTab.Controls.Add(this.endiciaAddressCHB);
            this.originTab.Controls.Add(this.returnAddressGB);
            this.originTab.Location = new System.Drawing.Point(4, 22);
            this.originTab.Name = "originTab";
            this.originTab.Padding = new System.Windows.Forms.Padding(3);
            this.originTab.Size = new System.Drawing.Size(617, 258);
            this.originTab.TabIndex = 1;
            this.originTab.Text = "Origin";
            this.originTab.UseVisualStyleBackColor = true;
            // 
            // endiciaAddressCHB
            // 
            this.endiciaAddressCHB.AutoSize = true;
            this.endiciaAddressCHB.Location = new System.Drawing.Point(20, 7);
            this.endiciaAddressCHB.Name = "endiciaAddressCHB";
            this.endiciaAddressCHB.Size = new System.Drawing.Size(159, 17);
            this.endiciaAddressCHB.TabIndex = 1;
            this.endiciaAddressCHB.Text = "Use Endicia Return Address";
            this.endiciaAddressCHB.UseVisualStyleBackColor = true;
            this.endiciaAddressCHB.CheckedChanged += new System.EventHandler(this.endiciaAddressCHB_CheckedChanged);
            // 
            // returnAddressGB
            // 
            this.returnAddressGB.Controls.Add(this.address6Lbl);
            this.returnAddressGB.Controls.Add(this.address6TB);
            this.returnAddressGB.Controls.Add(this.address5Lbl);
            this.returnAddressGB.Controls.Add(this.address5TB);
            this.returnAddressGB.Controls.Add(this.address4Lbl);
            this.returnAddressGB.Controls.Add(this.address3Lbl);
            this.returnAddressGB.Controls.Add(this.address2Lbl);
            this.returnAddressGB.Controls.Add(this.address4TB);
            this.returnAddressGB.Controls.Add(this.address3TB);
            this.returnAddressGB.Controls.Add(this.address2TB);
            this.returnAddressGB.Controls.Add(this.address1TB);
            this.returnAddressGB.Controls.Add(this.address1Lbl);
            this.returnAddressGB.Location = new System.Drawing.Point(6, 30);
            this.returnAddressGB.Name = "returnAddressGB";
            this.returnAddressGB.Size = new System.Drawing.Size(602, 222);
            this.returnAddressGB.TabIndex = 0;
            this.returnAddressGB.TabStop = false;
            this.returnAddressGB.Text = "Return Address";
            // 
            // address6Lbl
            // 
            this.address6Lbl.AutoSize = true;
            this.address6Lbl.Location = new System.Drawing.Point(304, 74);
            this.address6Lbl.Name = "address6Lbl";
            this.address6Lbl.Size = new System.Drawing.Size(80, 13);
            this.address6Lbl.TabIndex = 32;
            this.address6Lbl.Text = "Address Line 6:";
            // 
            // address6TB
            // 
            this.address6TB.Location = new System.Drawing.Point(387, 71);
            this.address6TB.Name = "address6TB";
            this.address6TB.Size = new System.Drawing.Size(197, 20);
            this.address6TB.TabIndex = 31;
            // 
            // address5Lbl
            // 
            this.address5Lbl.AutoSize = true;
            this.address5Lbl.Location = new System.Drawing.Point(304, 48);
            this.address5Lbl.Name = "address5Lbl";
            this.address5Lbl.Size = new System.Drawing.Size(80, 13);
            this.address5Lbl.TabIndex = 30;
            this.address5Lbl.Text = "Address Line 5:";
            // 
            // address5TB
            // 
            this.address5TB.Location = new System.Drawing.Point(387, 45);
            this.address5TB.Name = "address5TB";
            this.address5TB.Size = new System.Drawing.Size(197, 20);
            this.address5TB.TabIndex = 29;
            // 
            // address4Lbl
            // 
            this.address4Lbl.AutoSize = true;
            this.address4Lbl.Location = new System.Drawing.Point(304, 22);
            this.address4Lbl.Name = "address4Lbl";
            this.address4Lbl.Size = new System.Drawing.Size(80, 13);
            this.address4Lbl.TabIndex = 28;
            this.address4Lbl.Text = "Address Line 4:";
            // 
            // address3Lbl
            // 
            this.address3Lbl.AutoSize = true;
            this.address3Lbl.Location = new System.Drawing.Point(13, 76);
            this.address3Lbl.Name = "address3Lbl";
            this.address3Lbl.Size = new System.Drawing.Size(80, 13);
            this.address3Lbl.TabIndex = 27;
            this.address3Lbl.Text = "Address Line 3:";
            // 
            // address2Lbl
            // 
            this.address2Lbl.AutoSize = true;
            this.address2Lbl.Location = new System.Drawing.Point(13, 49);
            this.address2Lbl.Name = "address2Lbl";
            this.address2Lbl.Size = new System.Drawing.Size(80, 13);
            this.address2Lbl.TabIndex = 26;
            this.address2Lbl.Text = "Address Line 2:";
            // 
            // address4TB
            // 
            this.address4TB.Location = new System.Drawing.Point(387, 19);
            this.address4TB.Name = "address4TB";
            this.address4TB.Size = new System.Drawing.Size(197, 20);
            this.address4TB.TabIndex = 25;
            // 
            // address3TB
            // 
            this.address3TB.Location = new System.Drawing.Point(96, 73);
            this.address3TB.Name = "address3TB";
            this.address3TB.Size = new System.Drawing.Size(202, 20);
            this.address3TB.TabIndex = 24;
            // 
            // address2TB
            // 
            this.address2TB.Location = new System.Drawing.Point(96, 46);
            this.address2TB.Name = "address2TB";
            this.address2TB.Size = new System.Drawing.Size(202, 20);
            this.address2TB.TabIndex = 23;
            // 
            // address1TB
            // 
            this.address1TB.Location = new System.Drawing.Point(96, 19);
            this.address1TB.Name = "address1TB";
            this.address1TB.Size = new System.Drawing.Size(202, 20);
            this.address1TB.TabIndex = 22;
            // 
            // address1Lbl
            // 
            this.address1Lbl.AutoSize = true;
            this.address1Lbl.Location = new System.Drawing.Point(13, 22);
            this.address1Lbl.Name = "address1Lbl";
            this.address1Lbl.Size = new System.Drawing.Size(80, 13);
            this.address1Lbl.TabIndex = 16;
            this.address1Lbl.Text = "Address Line 1:";
            // 
            // destinationTab
            // 
            this.destinationTab.Controls.Add(this.phoneDestTB);
            this.destinationTab.Controls.Add(this.phoneDestLbl);
            this.destinationTab.Controls.Add(this.countryDestTB);
            this.destinationTab.Controls.Add(this.countryDestLbl);
            this.destinationTab.Controls.Add(this.stateDestTB);
            this.destinationTab.Controls.Add(this.companyDestTB);
            this.destinationTab.Controls.Add(this.companyDestLbl);
            this.destinationTab.Controls.Add(this.postalCodeDestTB);
            this.destinationTab.Controls.Add(this.cityDestTB);
            this.destinationTab.Controls.Add(this.address2DestTB);
            this.destinationTab.Controls.Add(this.address1DestTB);
            this.destinationTab.Controls.Add(this.addressDestTB);
            this.destinationTab.Controls.Add(this.emailDestTB);
            this.destinationTab.Controls.Add(this.contactNameDestTB);
            this.destinationTab.Controls.Add(this.postalCodeDestLbl);
            this.destinationTab.Controls.Add(this.stateDestLbl);
            this.destinationTab.Controls.Add(this.cityDestLbl);
            this.destinationTab.Controls.Add(this.addressDestLbl);
            this.destinationTab.Controls.Add(this.emailDestLbl);
            this.destinationTab.Controls.Add(this.lastNameDestLbl);
            this.destinationTab.Location = new System.Drawing.Point(4, 22);
            this.destinationTab.Name = "destinationTab";
            this.destinationTab.Size = new System.Drawing.Size(617, 258);
            this.destinationTab.TabIndex = 2;
            this.destinationTab.Text = "Destination";
            this.destinationTab.UseVisualStyleBackColor = true;
            // 
            // phoneDestTB
            // 
            this.phoneDestTB.Location = new System.Drawing.Point(365, 143);
            this.phoneDestTB.Name = "phoneDestTB";
            this.phoneDestTB.Size = new System.Drawing.Size(162, 20);
            this.phoneDestTB.TabIndex = 50;
            // 
            // phoneDestLbl
            // 
            this.phoneDestLbl.AutoSize = true;
            this.phoneDestLbl.Location = new System.Drawing.Point(319, 146);
            this.phoneDestLbl.Name = "phoneDestLbl";
            this.phoneDestLbl.Size = new System.Drawing.Size(41, 13);
            this.phoneDestLbl.TabIndex = 49;
            this.phoneDestLbl.Text = "Phone:";
            // 
            // countryDestTB
            // 
            this.countryDestTB.Location = new System.Drawing.Point(366, 93);
            this.countryDestTB.Name = "countryDestTB";
            this.countryDestTB.Size = new System.Drawing.Size(161, 20);
            this.countryDestTB.TabIndex = 48;
            // 
            // countryDestLbl
            // 
            this.countryDestLbl.AutoSize = true;
            this.countryDestLbl.Location = new System.Drawing.Point(314, 96);
            this.countryDestLbl.Name = "countryDestLbl";
            this.countryDestLbl.Size = new System.Drawing.Size(46, 13);
            this.countryDestLbl.TabIndex = 47;
            this.countryDestLbl.Text = "Country:";
            // 
            // stateDestTB
            // 
            this.stateDestTB.AcceptsReturn = true;
            this.stateDestTB.Location = new System.Drawing.Point(366, 40);
            this.stateDestTB.Name = "stateDestTB";
            this.stateDestTB.Size = new System.Drawing.Size(162, 20);
            this.stateDestTB.TabIndex = 46;
            // 
            // companyDestTB
            // 
            this.companyDestTB.Location = new System.Drawing.Point(105, 42);
            this.companyDestTB.Name = "companyDestTB";
            this.companyDestTB.Size = new System.Drawing.Size(162, 20);
            this.companyDestTB.TabIndex = 45;
            // 
            // companyDestLbl
            // 
            this.companyDestLbl.AutoSize = true;
            this.companyDestLbl.Location = new System.Drawing.Point(45, 45);
            this.companyDestLbl.Name = "companyDestLbl";
            this.companyDestLbl.Size = new System.Drawing.Size(54, 13);
            this.companyDestLbl.TabIndex = 44;
            this.companyDestLbl.Text = "Company:";
            // 
            // postalCodeDestTB
            // 
            this.postalCodeDestTB.Location = new System.Drawing.Point(366, 66);
            this.postalCodeDestTB.Name = "postalCodeDestTB";
            this.postalCodeDestTB.Size = new System.Drawing.Size(162, 20);
            this.postalCodeDestTB.TabIndex = 41;
            // 
            // cityDestTB
            // 
            this.cityDestTB.Location = new System.Drawing.Point(366, 14);
            this.cityDestTB.Name = "cityDestTB";
            this.cityDestTB.Size = new System.Drawing.Size(162, 20);
            this.cityDestTB.TabIndex = 39;
            // 
            // address2DestTB
            // 
            this.address2DestTB.Location = new System.Drawing.Point(105, 123);
            this.address2DestTB.Name = "address2DestTB";
            this.address2DestTB.Size = new System.Drawing.Size(162, 20);
            this.address2DestTB.TabIndex = 38;
            // 
            // address1DestTB
            // 
            this.address1DestTB.Location = new System.Drawing.Point(105, 96);
            this.address1DestTB.Name = "address1DestTB";
            this.address1DestTB.Size = new System.Drawing.Size(162, 20);
            this.address1DestTB.TabIndex = 37;
            // 
            // addressDestTB
            // 
            this.addressDestTB.Location = new System.Drawing.Point(105, 69);
            this.addressDestTB.Name = "addressDestTB";
            this.addressDestTB.Size = new System.Drawing.Size(162, 20);
            this.addressDestTB.TabIndex = 36;
            // 
            // emailDestTB
            // 
            this.emailDestTB.Location = new System.Drawing.Point(366, 119);
            this.emailDestTB.Name = "emailDestTB";
            this.emailDestTB.Size = new System.Drawing.Size(162, 20);
            this.emailDestTB.TabIndex = 35;
            // 
            // contactNameDestTB
            // 
            this.contactNameDestTB.Location = new System.Drawing.Point(105, 17);
            this.contactNameDestTB.Name = "contactNameDestTB";
            this.contactNameDestTB.Size = new System.Drawing.Size(162, 20);
            this.contactNameDestTB.TabIndex = 34;
            // 
            // postalCodeDestLbl
            // 
            this.postalCodeDestLbl.AutoSize = true;
            this.postalCodeDestLbl.Location = new System.Drawing.Point(293, 69);
            this.postalCodeDestLbl.Name = "postalCodeDestLbl";
            this.postalCodeDestLbl.Size = new System.Drawing.Size(67, 13);
            this.postalCodeDestLbl.TabIndex = 33;
            this.postalCodeDestLbl.Text = "Postal Code:";
            // 
            // stateDestLbl
            // 
            this.stateDestLbl.AutoSize = true;
            this.stateDestLbl.Location = new System.Drawing.Point(325, 43);
            this.stateDestLbl.Name = "stateDestLbl";
            this.stateDestLbl.Size = new System.Drawing.Size(35, 13);
            this.stateDestLbl.TabIndex = 32;
            this.stateDestLbl.Text = "State:";
            // 
            // cityDestLbl
            // 
            this.cityDestLbl.AutoSize = true;
            this.cityDestLbl.Location = new System.Drawing.Point(333, 17);
            this.cityDestLbl.Name = "cityDestLbl";
            this.cityDestLbl.Size = new System.Drawing.Size(27, 13);
            this.cityDestLbl.TabIndex = 31;
            this.cityDestLbl.Text = "City:";
            // 
            // addressDestLbl
            // 
            this.addressDestLbl.AutoSize = true;
            this.addressDestLbl.Location = new System.Drawing.Point(28, 72);
            this.addressDestLbl.Name = "addressDestLbl";
            this.addressDestLbl.Size = new System.Drawing.Size(71, 13);
            this.addressDestLbl.TabIndex = 30;
            this.addressDestLbl.Text = "Address Line:";
            // 
            // emailDestLbl
            // 
            this.emailDestLbl.AutoSize = true;
            this.emailDestLbl.Location = new System.Drawing.Point(325, 122);
            this.emailDestLbl.Name = "emailDestLbl";
            this.emailDestLbl.Size = new System.Drawing.Size(35, 13);
            this.emailDestLbl.TabIndex = 29;
            this.emailDestLbl.Text = "Email:";
            // 
            // lastNameDestLbl
            // 
            this.lastNameDestLbl.AutoSize = true;
            this.lastNameDestLbl.Location = new System.Drawing.Point(21, 17);
            this.lastNameDestLbl.Name = "lastNameDestLbl";
            this.lastNameDestLbl.Size = new System.Drawing.Size(78, 13);
            this.lastNameDestLbl.TabIndex = 28;
            this.lastNameDestLbl.Text = "Contact Name:";
            // 
            // customsTab
            // 
            this.customsTab.Controls.Add(this.customsGB);
            this.customsTab.Controls.Add(this.customsGV);
            this.customsTab.Location = new System.Drawing.Point(4, 22);
            this.customsTab.Name = "customsTab";
            this.customsTab.Size = new System.Drawing.Size(617, 258);
            this.customsTab.TabIndex = 3;
            this.customsTab.Text = "Customs";
            this.customsTab.UseVisualStyleBackColor = true;
            // 
            // customsGB
            // 
            this.customsGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.customsGB.Controls.Add(this.certifyPersonTB);
            this.customsGB.Controls.Add(this.certifyCHB);
            this.customsGB.Controls.Add(this.contentsCB);
            this.customsGB.Controls.Add(this.contentsLbl);
            this.customsGB.Location = new System.Drawing.Point(8, 172);
            this.customsGB.Name = "customsGB";
            this.customsGB.Size = new System.Drawing.Size(600, 83);
            this.customsGB.TabIndex = 2;
            this.customsGB.TabStop = false;
            this.customsGB.Text = "Customs";
            // 
            // certifyPersonTB
            // 
            this.certifyPersonTB.Location = new System.Drawing.Point(239, 42);
            this.certifyPersonTB.Name = "certifyPersonTB";
            this.certifyPersonTB.Size = new System.Drawing.Size(295, 20);
            this.certifyPersonTB.TabIndex = 4;
            // 
            // certifyCHB
            // 
            this.certifyCHB.AutoSize = true;
            this.certifyCHB.Location = new System.Drawing.Point(239, 19);
            this.certifyCHB.Name = "certifyCHB";
            this.certifyCHB.Size = new System.Drawing.Size(123, 17);
            this.certifyCHB.TabIndex = 3;
            this.certifyCHB.Text = "Certify customs form.";
            this.certifyCHB.UseVisualStyleBackColor = true;
            // 
            // contentsCB
            // 
            this.contentsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contentsCB.FormattingEnabled = true;
            this.contentsCB.Location = new System.Drawing.Point(83, 42);
            this.contentsCB.Name = "contentsCB";
            this.contentsCB.Size = new System.Drawing.Size(133, 21);
            this.contentsCB.TabIndex = 1;
            // 
            // contentsLbl
            // 
            this.contentsLbl.AutoSize = true;
            this.contentsLbl.Location = new System.Drawing.Point(28, 46);
            this.contentsLbl.Name = "contentsLbl";
            this.contentsLbl.Size = new System.Drawing.Size(52, 13);
            this.contentsLbl.TabIndex = 0;
            this.contentsLbl.Text = "Contents:";
            // 
            // customsGV
            // 
            this.customsGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customsGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.customsGV.Location = new System.Drawing.Point(8, 12);
            this.customsGV.Name = "customsGV";
            this.customsGV.Size = new System.Drawing.Size(600, 154);
            this.customsGV.TabIndex = 0;
            // 
            // processPnl
            // 
            this.processPnl.Controls.Add(this.processLbl);
            this.processPnl.Controls.Add(this.cancelBtn);
            this.processPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.processPnl.Location = new System.Drawing.Point(0, 328);
            this.processPnl.Name = "processPnl";
            this.processPnl.Size = new System.Drawing.Size(624, 34);
            this.processPnl.TabIndex = 2;
            this.processPnl.Visible = false;
            // 
            // processLbl
            // 
            this.processLbl.AutoSize = true;
            this.processLbl.Location = new System.Drawing.Point(417, 12);
            this.processLbl.Name = "processLbl";
            this.processLbl.Size = new System.Drawing.Size(115, 13);
            this.processLbl.TabIndex = 29;
            this.processLbl.Text = "Processing Shipment...";
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cancelBtn.Location = new System.Drawing.Point(538, 6);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 6;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // packageBindingSource
            // 
            this.packageBindingSource.DataSource = typeof(Com.CalvaZa.RemoteShip.Plugins.Dazzle.DazzlePackage);
            // 
            // serviceBindingSource
            // 
            this.serviceBindingSource.DataSource = typeof(Com.CalvaZa.RemoteShip.Plugins.Dazzle.DazzleService);
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 362);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.processPnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DAZzle Export";
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            this.exportTabControl.ResumeLayout(false);
            this.shipmentTab.ResumeLayout(false);
            this.shipmentGB.ResumeLayout(false);
            this.shipmentGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lDimensionsNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDimensionsNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightNUD)).EndInit();
            this.optionsGB.ResumeLayout(false);
            this.optionsGB.PerformLayout();
            this.serviceGB.ResumeLayout(false);
            this.serviceGB.PerformLayout();
            this.originTab.ResumeLayout(false);
            this.originTab.PerformLayout();
            this.returnAddressGB.ResumeLayout(false);
            this.returnAddressGB.PerformLayout();
            this.destinationTab.ResumeLayout(false);
            this.destinationTab.PerformLayout();
            this.customsTab.ResumeLayout(false);
            this.customsGB.ResumeLayout(false);
            this.customsGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customsGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.packageBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serviceBindingSource)).EndInit();
            this.processPnl.ResumeLayout(false);
            this.processPnl.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel inputPanel;
        private System.Windows.Forms.TabControl exportTabControl;
        private System.Windows.Forms.TabPage shipmentTab;
        private System.Windows.Forms.GroupBox shipmentGB;
        private System.Windows.Forms.Label InsuranceLbl;
        private System.Windows.Forms.Label valueLbl;
        private System.Windows.Forms.NumericUpDown valueNUD;
        private System.Windows.Forms.NumericUpDown lDimensionsNUD;
        private System.Windows.Forms.NumericUpDown dDimensionsNUD;
        private System.Windows.Forms.NumericUpDown widthNUD;
        private System.Windows.Forms.NumericUpDown weightNUD;
        private System.Windows.Forms.Label weightLbl;
        private System.Windows.Forms.ComboBox insuranceCB;
        private System.Windows.Forms.Label dDimensionsLbl;
        private System.Windows.Forms.Label wDimensionsLbl;
        private System.Windows.Forms.Label lDimensionsLbl;
        private System.Windows.Forms.GroupBox optionsGB;
        private System.Windows.Forms.ComboBox layoutCB;
        private System.Windows.Forms.Label layoutLbl;
        private System.Windows.Forms.CheckBox oversizeCHB;
        private System.Windows.Forms.CheckBox nonmachinableCHB;
        private System.Windows.Forms.CheckBox stealthCHB;
        private System.Windows.Forms.GroupBox serviceGB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label methodLbl;
        private System.Windows.Forms.Label packagingLbl;
        private System.Windows.Forms.ComboBox methodCB;
        private System.Windows.Forms.ComboBox packagingCB;
        private System.Windows.Forms.TabPage originTab;
        private System.Windows.Forms.CheckBox endiciaAddressCHB;
        private System.Windows.Forms.GroupBox returnAddressGB;
        private System.Windows.Forms.Label address6Lbl;
        private System.Windows.Forms.TextBox address6TB;
        private System.Windows.Forms.Label address5Lbl;
        private System.Windows.Forms.TextBox address5TB;
        private System.Windows.Forms.Label address4Lbl;
        private System.Windows.Forms.Label address3Lbl;
        private System.Windows.Forms.Label address2Lbl;
        private System.Windows.Forms.TextBox address4TB;
        private System.Windows.Forms.TextBox address3TB;
        private System.Windows.Forms.TextBox address2TB;
        private System.Windows.Forms.TextBox address1TB;
        private System.Windows.Forms.Label address1Lbl;
        private System.Windows.Forms.TabPage destinationTab;
        private System.Windows.Forms.TextBox countryDestTB;
        private System.Windows.Forms.Label countryDestLbl;
        private System.Windows.Forms.TextBox stateDestTB;
        private System.Windows.Forms.TextBox companyDestTB;
        private System.Windows.Forms.Label companyDestLbl;
        private System.Windows.Forms.TextBox postalCodeDestTB;
        private System.Windows.Forms.TextBox cityDestTB;
        private System.Windows.Forms.TextBox address2DestTB;
        private System.Windows.Forms.TextBox address1DestTB;
        private System.Windows.Forms.TextBox addressDestTB;
        private System.Windows.Forms.TextBox emailDestTB;
        private System.Windows.Forms.TextBox contactNameDestTB;
        private System.Windows.Forms.Label postalCodeDestLbl;
        private System.Windows.Forms.Label stateDestLbl;
        private System.Windows.Forms.Label cityDestLbl;
        private System.Windows.Forms.Label addressDestLbl;
        private System.Windows.Forms.Label emailDestLbl;
        private System.Windows.Forms.Label lastNameDestLbl;
        private System.Windows.Forms.Button exportBtn;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.BindingSource layoutBindingSource;
        private System.Windows.Forms.BindingSource packageBindingSource;
        private System.Windows.Forms.BindingSource serviceBindingSource;
        private System.Windows.Forms.CheckBox deliveryConfirmationCHB;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox autoCloseCheckBox;
        private System.Windows.Forms.CheckBox testModeCheckBox;
        private System.Windows.Forms.TextBox phoneDestTB;
        private System.Windows.Forms.Label phoneDestLbl;
        private System.Windows.Forms.CheckBox signatureConfirmationCHB;
        private System.Windows.Forms.TabPage customsTab;
        private System.Windows.Forms.DataGridView customsGV;
        private System.Windows.Forms.GroupBox customsGB;
        private System.Windows.Forms.TextBox certifyPersonTB;
        private System.Windows.Forms.CheckBox certifyCHB;
        private System.Windows.Forms.ComboBox contentsCB;
        private System.Windows.Forms.Label contentsLbl;
        private System.Windows.Forms.Panel processPnl;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Label processLbl;
    }
}
