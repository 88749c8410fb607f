using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    public partial class ConfigureForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.BindingSource settingsBindingSource;
        private TabControl configTC;
        private TabPage dazzleTab;
        private CheckBox testModeCheckBox;
        private Button selectLFBtn;
        private Button selectPFBtn;
        private Label layoutFolderLbl;
        private TextBox layoutFolderTB;
        private TextBox programFolderTB;
        private Label dazzleProgramFolderLbl;
        private TabPage senderTab;
        private Label AddressLine6Lbl;
        private TextBox addressLine6TB;
        private TextBox addressLine5TB;
        private TextBox addressLine4TB;
        private TextBox addressLine3TB;
        private TextBox addressLine2TB;
        private TextBox addressLine1TB;
        private Label stateLbl;
        private Label addressLine4Lbl;
        private Label addressLine3Lbl;
        private Label addressLine2Lbl;
        private Label addressLine1Lbl;
        private TabPage shipmentTab;
        private GroupBox optionsGB;
        private CheckBox nonmachiableCHB;
        private CheckBox oversizeCHB;
        private CheckBox stealthCHB;
        private GroupBox servicesGB;
        private CheckBox deliveryConfirmationCHB;
        private ComboBox internationalCB;
        private ComboBox domesticCB;
        private ComboBox packagingCB;
        private Label internationalLbl;
        private Label domesticLbl;
        private Label packagingLbl;
        private TabPage layoutTab;
        private GroupBox selectedLayoutGB;
        private ComboBox defaultlayoutCB;
        private Label defauptLayoutLbl;
        private DataGridView layoutGV;
        private DataGridViewTextBoxColumn Key;
        private DataGridViewTextBoxColumn DefaultLayout;
        private CheckBox autoCloseCheckBox;
        private GroupBox returnAddressGroupBox;
        private CheckBox useEndiciaReturnAddressCheckBox;
        private ComboBox insuranceCB;
        private Label label1;
        private TabPage customsTab;
        private ComboBox customsContentsCB;
        private Label label2;
        private GroupBox groupBox1;
        private CheckBox customsCertifyCheckBox;
        private TextBox customsSignerTextBox;
        private Label label3;
        private CheckBox signatureConfirmationCHB;
        private Label label4;
        private TextBox shipmentDescriptionTB;
        private CheckBox printPackageDetailInformationCB;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureForm));
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.settingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.configTC = new System.Windows.Forms.TabControl();
            this.dazzleTab = new System.Windows.Forms.TabPage();
            this.printPackageDetailInformationCB = new System.Windows.Forms.CheckBox();
            this.autoCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.testModeCheckBox = new System.Windows.Forms.CheckBox();
            this.selectLFBtn = new System.Windows.Forms.Button();
            this.selectPFBtn = new System.Windows.Forms.Button();
            this.layoutFolderLbl = new System.Windows.Forms.Label();
            this.layoutFolderTB = new System.Windows.Forms.TextBox();
            this.programFolderTB = new System.Windows.Forms.TextBox();
            this.dazzleProgramFolderLbl = new System.Windows.Forms.Label();
            this.senderTab = new System.Windows.Forms.TabPage();
            this.useEndiciaReturnAddressCheckBox = new System.Windows.Forms.CheckBox();
            this.returnAddressGroupBox = new System.Windows.Forms.GroupBox();
            this.addressLine1Lbl = new System.Windows.Forms.Label();
            this.AddressLine6Lbl = new System.Windows.Forms.Label();
            this.addressLine2Lbl = new System.Windows.Forms.Label();
            this.addressLine3Lbl = new System.Windows.Forms.Label();
            this.addressLine4Lbl = new System.Windows.Forms.Label();
            this.addressLine6TB = new System.Windows.Forms.TextBox();
            this.stateLbl = new System.Windows.Forms.Label();
            this.addressLine5TB = new System.Windows.Forms.TextBox();
            this.addressLine1TB = new System.Windows.Forms.TextBox();
            this.addressLine4TB = new System.Windows.Forms.TextBox();
            this.addressLine2TB = new System.Windows.Forms.TextBox();
            this.addressLine3TB = new System.Windows.Forms.TextBox();
            this.shipmentTab = new System.Windows.Forms.TabPage();
            this.shipmentDescriptionTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.optionsGB = new System.Windows.Forms.GroupBox();
            this.nonmachiableCHB = new System.Windows.Forms.CheckBox();
            this.oversizeCHB = new System.Windows.Forms.CheckBox();
            this.stealthCHB = new System.Windows.Forms.CheckBox();
            this.servicesGB = new System.Windows.Forms.GroupBox();
            this.signatureConfirmationCHB = new System.Windows.Forms.CheckBox();
            this.insuranceCB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.deliveryConfirmationCHB = new System.Windows.Forms.CheckBox();
            this.internationalCB = new System.Windows.Forms.ComboBox();
            this.domesticCB = new System.Windows.Forms.ComboBox();
            this.packagingCB = new System.Windows.Forms.ComboBox();
            this.internationalLbl = new System.Windows.Forms.Label();
            this.domesticLbl = new System.Windows.Forms.Label();
            this.packagingLbl = new System.Windows.Forms.Label();
            this.layoutTab = new System.Windows.Forms.TabPage();
            this.layoutGV = new System.Windows.Forms.DataGridView();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultLayout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedLayoutGB = new System.Windows.Forms.GroupBox();
            this.defaultlayoutCB = new System.Windows.Forms.ComboBox();
            this.defauptLayoutLbl = new System.Windows.Forms.Label();
            this.customsTab = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.customsSignerTextBox = new System.Windows.Forms.TextBox();
            this.customsCertifyCheckBox = new System.Windows.Forms.CheckBox();
            this.customsContentsCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).BeginInit();
            this.configTC.SuspendLayout();
            this.dazzleTab.SuspendLayout();
            this.senderTab.SuspendLayout();
            this.returnAddressGroupBox.SuspendLayout();
            this.shipmentTab.SuspendLayout();
            this.optionsGB.SuspendLayout();
            this.servicesGB.SuspendLayout();
            this.layoutTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGV)).BeginInit();
            this.selectedLayoutGB.SuspendLayout();
            this.customsTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(608, 302);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(526, 302);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 3;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // folderDialog
            // 
            this.folderDialog.RootFolder = System.Environment.SpecialFolder.ProgramFiles;
            this.folderDialog.ShowNewFolderButton = false;
            // 
            // settingsBindingSource
            // 
            this.settingsBindingSource.DataError += new System.Windows.Forms.BindingManagerDataErrorEventHandler(this.settingsBindingSource_DataError);
            // 
            // configTC
            // 
            this.configTC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.configTC.Controls.Add(this.dazzleTab);
            this.configTC.Controls.Add(this.senderTab);
            this.configTC.Controls.Add(this.shipmentTab);
            this.configTC.Controls.Add(this.layoutTab);
            this.configTC.Controls.Add(this.customsTab);
            this.configTC.Location = new System.Drawing.Point(0, 0);
            this.configTC.Name = "configTC";
            this.configTC.SelectedIndex = 0;
            this.configTC.Size = new System.Drawing.Size(690, 296);
            this.configTC.TabIndex = 5;
            // 
            // dazzleTab
            // 
            this.dazzleTab.Controls.Add(this.printPackageDetailInformationCB);
            this.dazzleTab.Controls.Add(this.autoCloseCheckBox);
            this.dazzleTab.Controls.Add(this.testModeCheckBox);
            this.dazzleTab.Controls.Add(this.selectLFBtn);
            this.dazzleTab.Controls.Add(this.selectPFBtn);
            this.dazzleTab.Controls.Add(this.layoutFolderLbl);
            this.dazzleTab.Controls.Add(this.layoutFolderTB);
            this.dazzleTab.Controls.Add(this.programFolderTB);
            this.dazzleTab.Controls.Add(this.dazzleProgramFolderLbl);
            this.dazzleTab.Location = new System.Drawing.Point(4, 22);
            this.dazzleTab.Name = "dazzleTab";
            this.dazzleTab.Padding = new System.Windows.Forms.Padding(3);
            this.dazzleTab.Size = new System.Drawing.Size(682, 270);
            this.dazzleTab.TabIndex = 3;
            this.dazzleTab.Text = "DAZzle";
            this.dazzleTab.UseVisualStyleBackColor = true;
            // 
            // printPackageDetailInformationCB
            // 
            this.printPackageDetailInformationCB.AutoSize = true;
            this.printPackageDetailInformationCB.Location = new System.Drawing.Point(89, 117);
            this.printPackageDetailInformationCB.Name = "printPackageDetailInformationCB";
            this.printPackageDetailInformationCB.Size = new System.Drawing.Size(178, 17);
            this.printPackageDetailInformationCB.TabIndex = 9;
            this.printPackageDetailInformationCB.Text = "Print Package Detail Information";
            this.printPackageDetailInformationCB.UseVisualStyleBackColor = true;
            // 
            // autoCloseCheckBox
            // 
            this.autoCloseCheckBox.AutoSize = true;
            this.autoCloseCheckBox.Location = new System.Drawing.Point(89, 94);
            this.autoCloseCheckBox.Name = "autoCloseCheckBox";
            this.autoCloseCheckBox.Size = new System.Drawing.Size(159, 17);
            this.autoCloseCheckBox.TabIndex = 8;
            this.autoCloseCheckBox.Text = "Close DAZzle on completion";
            this.autoCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // testModeCheckBox
            // 
            this.testModeCheckBox.AutoSize = true;
            this.testModeCheckBox.Location = new System.Drawing.Point(89, 71);
            this.testModeCheckBox.Name = "testModeCheckBox";
            this.testModeCheckBox.Size = new System.Drawing.Size(77, 17);
            this.testModeCheckBox.TabIndex = 7;
            this.testModeCheckBox.Text = "Test Mode";
            this.testModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // selectLFBtn
            // 
            this.selectLFBtn.Location = new System.Drawing.Point(647, 42);
            this.selectLFBtn.Name = "selectLFBtn";
            this.selectLFBtn.Size = new System.Drawing.Size(24, 20);
            this.selectLFBtn.TabIndex = 5;
            this.selectLFBtn.Text = "...";
            this.selectLFBtn.UseVisualStyleBackColor = true;
            this.selectLFBtn.Click += new System.EventHandler(this.selectLFBtn_Click);
            // 
            // selectPFBtn
            // 
            this.selectPFBtn.Location = new System.Drawing.Point(647, 16);
            this.selectPFBtn.Name = "selectPFBtn";
            this.selectPFBtn.Size = new System.Drawing.Size(24, 20);
            this.selectPFBtn.TabIndex = 4;
            this.selectPFBtn.Text = "...";
            this.selectPFBtn.UseVisualStyleBackColor = true;
            this.selectPFBtn.Click += new System.EventHandler(this.selectPFBtn_Click);
            // 
            // layoutFolderLbl
            // 
            this.layoutFolderLbl.AutoSize = true;
            this.layoutFolderLbl.Location = new System.Drawing.Point(15, 45);
            this.layoutFolderLbl.Name = "layoutFolderLbl";
            this.layoutFolderLbl.Size = new System.Drawing.Size(74, 13);
            this.layoutFolderLbl.TabIndex = 3;
            this.layoutFolderLbl.Text = "Layout Folder:";
            // 
            // layoutFolderTB
            // 
            this.layoutFolderTB.Location = new System.Drawing.Point(89, 42);
            this.layoutFolderTB.Name = "layoutFolderTB";
            this.layoutFolderTB.Size = new System.Drawing.Size(552, 20);
            this.layoutFolderTB.TabIndex = 2;
            this.layoutFolderTB.TextChanged += new System.EventHandler(this.programFolderTB_TextChanged);
            // 
            // programFolderTB
            // 
            this.programFolderTB.Location = new System.Drawing.Point(89, 16);
            this.programFolderTB.Name = "programFolderTB";
            this.programFolderTB.Size = new System.Drawing.Size(552, 20);
            this.programFolderTB.TabIndex = 1;
            this.programFolderTB.TextChanged += new System.EventHandler(this.programFolderTB_TextChanged);
            // 
            // dazzleProgramFolderLbl
            // 
            this.dazzleProgramFolderLbl.AutoSize = true;
            this.dazzleProgramFolderLbl.Location = new System.Drawing.Point(8, 19);
            this.dazzleProgramFolderLbl.Name = "dazzleProgramFolderLbl";
            this.dazzleProgramFolderLbl.Size = new System.Drawing.Size(81, 13);
            this.dazzleProgramFolderLbl.TabIndex = 0;
            this.dazzleProgramFolderLbl.Text = "Program Folder:";
            // 
            // senderTab
            // 
            this.senderTab.Controls.Add(this.useEndiciaReturnAddressCheckBox);
            this.senderTab.Controls.Add(this.returnAddressGroupBox);
            this.senderTab.Location = new System.Drawing.Point(4, 22);
            this.senderTab.Name = "senderTab";
            this.senderTab.Padding = new System.Windows.Forms.Padding(3);
            this.senderTab.Size = new System.Drawing.Size(682, 270);
            this.senderTab.TabIndex = 0;
            this.senderTab.Text = "Sender";
            this.senderTab.UseVisualStyleBackColor = true;
            // 
            // useEndiciaReturnAddressCheckBox
            // 
            this.useEndiciaReturnAddressCheckBox.AutoSize = true;
            this.useEndiciaReturnAddressCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.useEndiciaReturnAddressCheckBox.Location = new System.Drawing.Point(133, 6);
            this.useEndiciaReturnAddressCheckBox.Name = "useEndiciaReturnAddressCheckBox";
            this.useEndiciaReturnAddressCheckBox.Size = new System.Drawing.Size(159, 17);
            this.useEndiciaReturnAddressCheckBox.TabIndex = 1;
            this.useEndiciaReturnAddressCheckBox.Text = "Use Endicia Return Address";
            this.useEndiciaReturnAddressCheckBox.UseVisualStyleBackColor = false;
            this.useEndiciaReturnAddressCheckBox.CheckedChanged += new System.EventHandler(this.useEndiciaReturnAddressCheckBox_CheckedChanged);
            // 
            // returnAddressGroupBox
            // 
            this.returnAddressGroupBox.Controls.Add(this.addressLine1Lbl);
            this.returnAddressGroupBox.Controls.Add(this.AddressLine6Lbl);
            this.returnAddressGroupBox.Controls.Add(this.addressLine2Lbl);
            this.returnAddressGroupBox.Controls.Add(this.addressLine3Lbl);
            this.returnAddressGroupBox.Controls.Add(this.addressLine4Lbl);
            this.returnAddressGroupBox.Controls.Add(this.addressLine6TB);
            this.returnAddressGroupBox.Controls.Add(this.stateLbl);
            this.returnAddressGroupBox.Controls.Add(this.addressLine5TB);
            this.returnAddressGroupBox.Controls.Add(this.addressLine1TB);
            this.returnAddressGroupBox.Controls.Add(this.addressLine4TB);
            this.returnAddressGroupBox.Controls.Add(this.addressLine2TB);
            this.returnAddressGroupBox.Controls.Add(this.addressLine3TB);
            this.returnAddressGroupBox.Location = new System.Drawing.Point(70, 29);
            this.returnAddressGroupBox.Name = "returnAddressGroupBox";
            this.returnAddressGroupBox.Size = new System.Drawing.Size(285, 195);
            this.returnAddressGroupBox.TabIndex = 18;
            this.returnAddressGroupBox.TabStop = false;
            // 
            // addressLine1Lbl
            // 
            this.addressLine1Lbl.AutoSize = true;
            this.addressLine1Lbl.Location = new System.Drawing.Point(17, 16);
            this.addressLine1Lbl.Name = "addressLine1Lbl";
            this.addressLine1Lbl.Size = new System.Drawing.Size(80, 13);
            this.addressLine1Lbl.TabIndex = 0;
            this.addressLine1Lbl.Text = "Address Line 1:";
            // 
            // AddressLine6Lbl
            // 
            this.AddressLine6Lbl.AutoSize = true;
            this.AddressLine6Lbl.Location = new System.Drawing.Point(15, 151);
            this.AddressLine6Lbl.Name = "AddressLine6Lbl";
            this.AddressLine6Lbl.Size = new System.Drawing.Size(80, 13);
            this.AddressLine6Lbl.TabIndex = 17;
            this.AddressLine6Lbl.Text = "Address Line 6:";
            // 
            // addressLine2Lbl
            // 
            this.addressLine2Lbl.AutoSize = true;
            this.addressLine2Lbl.Location = new System.Drawing.Point(15, 43);
            this.addressLine2Lbl.Name = "addressLine2Lbl";
            this.addressLine2Lbl.Size = new System.Drawing.Size(80, 13);
            this.addressLine2Lbl.TabIndex = 1;
            this.addressLine2Lbl.Text = "Address Line 2:";
            // 
            // addressLine3Lbl
            // 
            this.addressLine3Lbl.AutoSize = true;
            this.addressLine3Lbl.Location = new System.Drawing.Point(15, 70);
            this.addressLine3Lbl.Name = "addressLine3Lbl";
            this.addressLine3Lbl.Size = new System.Drawing.Size(80, 13);
            this.addressLine3Lbl.TabIndex = 2;
            this.addressLine3Lbl.Text = "Address Line 3:";
            // 
            // addressLine4Lbl
            // 
            this.addressLine4Lbl.AutoSize = true;
            this.addressLine4Lbl.Location = new System.Drawing.Point(15, 97);
            this.addressLine4Lbl.Name = "addressLine4Lbl";
            this.addressLine4Lbl.Size = new System.Drawing.Size(80, 13);
            this.addressLine4Lbl.TabIndex = 3;
            this.addressLine4Lbl.Text = "Address Line 4:";
            // 
            // addressLine6TB
            // 
            this.addressLine6TB.Location = new System.Drawing.Point(98, 148);
            this.addressLine6TB.Name = "addressLine6TB";
            this.addressLine6TB.Size = new System.Drawing.Size(162, 20);
            this.addressLine6TB.TabIndex = 11;
            // 
            // stateLbl
            // 
            this.stateLbl.AutoSize = true;
            this.stateLbl.Location = new System.Drawing.Point(15, 124);
            this.stateLbl.Name = "stateLbl";
            this.stateLbl.Size = new System.Drawing.Size(80, 13);
            this.stateLbl.TabIndex = 4;
            this.stateLbl.Text = "Address Line 5:";
            // 
            // addressLine5TB
            // 
            this.addressLine5TB.Location = new System.Drawing.Point(98, 121);
            this.addressLine5TB.Name = "addressLine5TB";
            this.addressLine5TB.Size = new System.Drawing.Size(162, 20);
            this.addressLine5TB.TabIndex = 10;
            // 
            // addressLine1TB
            // 
            this.addressLine1TB.Location = new System.Drawing.Point(98, 13);
            this.addressLine1TB.Name = "addressLine1TB";
            this.addressLine1TB.Size = new System.Drawing.Size(162, 20);
            this.addressLine1TB.TabIndex = 6;
            // 
            // addressLine4TB
            // 
            this.addressLine4TB.Location = new System.Drawing.Point(98, 94);
            this.addressLine4TB.Name = "addressLine4TB";
            this.addressLine4TB.Size = new System.Drawing.Size(162, 20);
            this.addressLine4TB.TabIndex = 9;
            // 
            // addressLine2TB
            // 
            this.addressLine2TB.Location = new System.Drawing.Point(98, 40);
            this.addressLine2TB.Name = "addressLine2TB";
            this.addressLine2TB.Size = new System.Drawing.Size(162, 20);
            this.addressLine2TB.TabIndex = 7;
            // 
            // addressLine3TB
            // 
            this.addressLine3TB.Location = new System.Drawing.Point(98, 67);
            this.addressLine3TB.Name = "addressLine3TB";
            this.addressLine3TB.Size = new System.Drawing.Size(162, 20);
            this.addressLine3TB.TabIndex = 8;
            // 
            // shipmentTab
            // 
            this.shipmentTab.Controls.Add(this.shipmentDescriptionTB);
            this.shipmentTab.Controls.Add(this.label4);
            this.shipmentTab.Controls.Add(this.optionsGB);
            this.shipmentTab.Controls.Add(this.servicesGB);
            this.shipmentTab.Location = new System.Drawing.Point(4, 22);
            this.shipmentTab.Name = "shipmentTab";
            this.shipmentTab.Padding = new System.Windows.Forms.Padding(3);
            this.shipmentTab.Size = new System.Drawing.Size(682, 270);
            this.shipmentTab.TabIndex = 1;
            this.shipmentTab.Text = "Shipment";
            this.shipmentTab.UseVisualStyleBackColor = true;
            // 
            // shipmentDescriptionTB
            // 
            this.shipmentDescriptionTB.Location = new System.Drawing.Point(129, 230);
            this.shipmentDescriptionTB.Name = "shipmentDescriptionTB";
            this.shipmentDescriptionTB.Size = new System.Drawing.Size(282, 20);
            this.shipmentDescriptionTB.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 233);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Shipment Description:";
            // 
            // optionsGB
            // 
            this.optionsGB.Controls.Add(this.nonmachiableCHB);
            this.optionsGB.Controls.Add(this.oversizeCHB);
            this.optionsGB.Controls.Add(this.stealthCHB);
            this.optionsGB.Location = new System.Drawing.Point(80, 167);
            this.optionsGB.Name = "optionsGB";
            this.optionsGB.Size = new System.Drawing.Size(264, 50);
            this.optionsGB.TabIndex = 1;
            this.optionsGB.TabStop = false;
            this.optionsGB.Text = "Options";
            // 
            // nonmachiableCHB
            // 
            this.nonmachiableCHB.AutoSize = true;
            this.nonmachiableCHB.Location = new System.Drawing.Point(152, 20);
            this.nonmachiableCHB.Name = "nonmachiableCHB";
            this.nonmachiableCHB.Size = new System.Drawing.Size(103, 17);
            this.nonmachiableCHB.TabIndex = 5;
            this.nonmachiableCHB.Text = "Non-machinable";
            this.nonmachiableCHB.UseVisualStyleBackColor = true;
            // 
            // oversizeCHB
            // 
            this.oversizeCHB.AutoSize = true;
            this.oversizeCHB.Location = new System.Drawing.Point(79, 19);
            this.oversizeCHB.Name = "oversizeCHB";
            this.oversizeCHB.Size = new System.Drawing.Size(67, 17);
            this.oversizeCHB.TabIndex = 4;
            this.oversizeCHB.Text = "Oversize";
            this.oversizeCHB.UseVisualStyleBackColor = true;
            // 
            // stealthCHB
            // 
            this.stealthCHB.AutoSize = true;
            this.stealthCHB.Location = new System.Drawing.Point(6, 19);
            this.stealthCHB.Name = "stealthCHB";
            this.stealthCHB.Size = new System.Drawing.Size(59, 17);
            this.stealthCHB.TabIndex = 3;
            this.stealthCHB.Text = "Stealth";
            this.stealthCHB.UseVisualStyleBackColor = true;
            // 
            // servicesGB
            // 
            this.servicesGB.Controls.Add(this.signatureConfirmationCHB);
            this.servicesGB.Controls.Add(this.insuranceCB);
            this.servicesGB.Controls.Add(this.label1);
            this.servicesGB.Controls.Add(this.deliveryConfirmationCHB);
            this.servicesGB.Controls.Add(this.internationalCB);
            this.servicesGB.Controls.Add(this.domesticCB);
            this.servicesGB.Controls.Add(this.packagingCB);
            this.servicesGB.Controls.Add(this.internationalLbl);
            this.servicesGB.Controls.Add(this.domesticLbl);
            this.servicesGB.Controls.Add(this.packagingLbl);
            this.servicesGB.Location = new System.Drawing.Point(6, 0);
            this.servicesGB.Name = "servicesGB";
            this.servicesGB.Size = new System.Drawing.Size(413, 161);
            this.servicesGB.TabIndex = 0;
            this.servicesGB.TabStop = false;
            this.servicesGB.Text = "Services";
            // 
            // signatureConfirmationCHB
            // 
            this.signatureConfirmationCHB.AutoSize = true;
            this.signatureConfirmationCHB.Location = new System.Drawing.Point(210, 103);
            this.signatureConfirmationCHB.Name = "signatureConfirmationCHB";
            this.signatureConfirmationCHB.Size = new System.Drawing.Size(132, 17);
            this.signatureConfirmationCHB.TabIndex = 10;
            this.signatureConfirmationCHB.Text = "Signature Confirmation";
            this.signatureConfirmationCHB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.signatureConfirmationCHB.UseVisualStyleBackColor = true;
            // 
            // insuranceCB
            // 
            this.insuranceCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.insuranceCB.FormattingEnabled = true;
            this.insuranceCB.Location = new System.Drawing.Point(80, 124);
            this.insuranceCB.Name = "insuranceCB";
            this.insuranceCB.Size = new System.Drawing.Size(190, 21);
            this.insuranceCB.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Insurance:";
            // 
            // deliveryConfirmationCHB
            // 
            this.deliveryConfirmationCHB.AutoSize = true;
            this.deliveryConfirmationCHB.Location = new System.Drawing.Point(79, 103);
            this.deliveryConfirmationCHB.Name = "deliveryConfirmationCHB";
            this.deliveryConfirmationCHB.Size = new System.Drawing.Size(125, 17);
            this.deliveryConfirmationCHB.TabIndex = 7;
            this.deliveryConfirmationCHB.Text = "Delivery Confirmation";
            this.deliveryConfirmationCHB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.deliveryConfirmationCHB.UseVisualStyleBackColor = true;
            // 
            // internationalCB
            // 
            this.internationalCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.internationalCB.FormattingEnabled = true;
            this.internationalCB.Location = new System.Drawing.Point(80, 76);
            this.internationalCB.Name = "internationalCB";
            this.internationalCB.Size = new System.Drawing.Size(327, 21);
            this.internationalCB.TabIndex = 6;
            // 
            // domesticCB
            // 
            this.domesticCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.domesticCB.FormattingEnabled = true;
            this.domesticCB.Location = new System.Drawing.Point(80, 48);
            this.domesticCB.Name = "domesticCB";
            this.domesticCB.Size = new System.Drawing.Size(327, 21);
            this.domesticCB.TabIndex = 5;
            // 
            // packagingCB
            // 
            this.packagingCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.packagingCB.FormattingEnabled = true;
            this.packagingCB.Location = new System.Drawing.Point(79, 20);
            this.packagingCB.Name = "packagingCB";
            this.packagingCB.Size = new System.Drawing.Size(328, 21);
            this.packagingCB.TabIndex = 4;
            // 
            // internationalLbl
            // 
            this.internationalLbl.AutoSize = true;
            this.internationalLbl.Location = new System.Drawing.Point(6, 79);
            this.internationalLbl.Name = "internationalLbl";
            this.internationalLbl.Size = new System.Drawing.Size(68, 13);
            this.internationalLbl.TabIndex = 2;
            this.internationalLbl.Text = "International:";
            // 
            // domesticLbl
            // 
            this.domesticLbl.AutoSize = true;
            this.domesticLbl.Location = new System.Drawing.Point(20, 51);
            this.domesticLbl.Name = "domesticLbl";
            this.domesticLbl.Size = new System.Drawing.Size(54, 13);
            this.domesticLbl.TabIndex = 1;
            this.domesticLbl.Text = "Domestic:";
            // 
            // packagingLbl
            // 
            this.packagingLbl.AutoSize = true;
            this.packagingLbl.Location = new System.Drawing.Point(13, 23);
            this.packagingLbl.Name = "packagingLbl";
            this.packagingLbl.Size = new System.Drawing.Size(61, 13);
            this.packagingLbl.TabIndex = 0;
            this.packagingLbl.Text = "Packaging:";
            // 
            // layoutTab
            // 
            this.layoutTab.Controls.Add(this.layoutGV);
            this.layoutTab.Controls.Add(this.selectedLayoutGB);
            this.layoutTab.Location = new System.Drawing.Point(4, 22);
            this.layoutTab.Name = "layoutTab";
            this.layoutTab.Padding = new System.Windows.Forms.Padding(3);
            this.layoutTab.Size = new System.Drawing.Size(682, 270);
            this.layoutTab.TabIndex = 2;
            this.layoutTab.Text = "Layout";
            this.layoutTab.UseVisualStyleBackColor = true;
            // 
            // layoutGV
            // 
            this.layoutGV.AllowUserToAddRows = false;
            this.layoutGV.AllowUserToDeleteRows = false;
            this.layoutGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.layoutGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.layoutGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Key,
            this.DefaultLayout});
            this.layoutGV.Location = new System.Drawing.Point(0, 0);
            this.layoutGV.MultiSelect = false;
            this.layoutGV.Name = "layoutGV";
            this.layoutGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.layoutGV.Size = new System.Drawing.Size(679, 192);
            this.layoutGV.TabIndex = 4;
            this.layoutGV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.layoutGV_CellFormatting);
            this.layoutGV.SelectionChanged += new System.EventHandler(this.layoutGV_SelectionChanged);
            // 
            // Key
            // 
            this.Key.DataPropertyName = "Key";
            this.Key.HeaderText = "Service Method";
            this.Key.Name = "Key";
            this.Key.ReadOnly = true;
            this.Key.Width = 98;
            // 
            // DefaultLayout
            // 
            this.DefaultLayout.DataPropertyName = "Value";
            this.DefaultLayout.HeaderText = "Default Layout";
            this.DefaultLayout.Name = "DefaultLayout";
            this.DefaultLayout.ReadOnly = true;
            this.DefaultLayout.Width = 93;
            // 
            // selectedLayoutGB
            // 
            this.selectedLayoutGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.selectedLayoutGB.Controls.Add(this.defaultlayoutCB);
            this.selectedLayoutGB.Controls.Add(this.defauptLayoutLbl);
            this.selectedLayoutGB.Location = new System.Drawing.Point(3, 198);
            this.selectedLayoutGB.Name = "selectedLayoutGB";
            this.selectedLayoutGB.Size = new System.Drawing.Size(673, 52);
            this.selectedLayoutGB.TabIndex = 3;
            this.selectedLayoutGB.TabStop = false;
            this.selectedLayoutGB.Text = "Selected Service Method";
            // 
            // defaultlayoutCB
            // 
            this.defaultlayoutCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultlayoutCB.FormattingEnabled = true;
            this.defaultlayoutCB.Location = new System.Drawing.Point(92, 17);
            this.defaultlayoutCB.Name = "defaultlayoutCB";
            this.defaultlayoutCB.Size = new System.Drawing.Size(575, 21);
            this.defaultlayoutCB.TabIndex = 1;
            this.defaultlayoutCB.SelectionChangeCommitted += new System.EventHandler(this.defaultlayoutCB_SelectionChangeCommitted);
            // 
            // defauptLayoutLbl
            // 
            this.defauptLayoutLbl.AutoSize = true;
            this.defauptLayoutLbl.Location = new System.Drawing.Point(7, 20);
            this.defauptLayoutLbl.Name = "defauptLayoutLbl";
            this.defauptLayoutLbl.Size = new System.Drawing.Size(79, 13);
            this.defauptLayoutLbl.TabIndex = 0;
            this.defauptLayoutLbl.Text = "Default Layout:";
            // 
            // customsTab
            // 
            this.customsTab.Controls.Add(this.groupBox1);
            this.customsTab.Controls.Add(this.customsContentsCB);
            this.customsTab.Controls.Add(this.label2);
            this.customsTab.Location = new System.Drawing.Point(4, 22);
            this.customsTab.Name = "customsTab";
            this.customsTab.Size = new System.Drawing.Size(682, 270);
            this.customsTab.TabIndex = 4;
            this.customsTab.Text = "Customs";
            this.customsTab.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.customsSignerTextBox);
            this.groupBox1.Controls.Add(this.customsCertifyCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(8, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(409, 100);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Digitally Sign and Certify Shipments";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(236, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "(Must be a person\'s name, not a company name)";
            // 
            // customsSignerTextBox
            // 
            this.customsSignerTextBox.Location = new System.Drawing.Point(9, 43);
            this.customsSignerTextBox.Name = "customsSignerTextBox";
            this.customsSignerTextBox.Size = new System.Drawing.Size(394, 20);
            this.customsSignerTextBox.TabIndex = 7;
            // 
            // customsCertifyCheckBox
            // 
            this.customsCertifyCheckBox.AutoSize = true;
            this.customsCertifyCheckBox.Location = new System.Drawing.Point(9, 20);
            this.customsCertifyCheckBox.Name = "customsCertifyCheckBox";
            this.customsCertifyCheckBox.Size = new System.Drawing.Size(360, 17);
            this.customsCertifyCheckBox.TabIndex = 0;
            this.customsCertifyCheckBox.Text = "I certify that the particulars given in this customs declaration are correct";
            this.customsCertifyCheckBox.UseVisualStyleBackColor = true;
            // 
            // customsContentsCB
            // 
            this.customsContentsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customsContentsCB.FormattingEnabled = true;
            this.customsContentsCB.Location = new System.Drawing.Point(86, 18);
            this.customsContentsCB.Name = "customsContentsCB";
            this.customsContentsCB.Size = new System.Drawing.Size(331, 21);
            this.customsContentsCB.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Contents:";
            // 
            // ConfigureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(690, 337);
            this.Controls.Add(this.configTC);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Dazzle";
            ((System.ComponentModel.ISupportInitialize)(this.settingsBindingSource)).EndInit();
            this.configTC.ResumeLayout(false);
            this.dazzleTab.ResumeLayout(false);
            this.dazzleTab.PerformLayout();
            this.senderTab.ResumeLayout(false);
            this.senderTab.PerformLayout();
            this.returnAddressGroupBox.ResumeLayout(false);
            this.returnAddressGroupBox.PerformLayout();
            this.shipmentTab.ResumeLayout(false);
            this.shipmentTab.PerformLayout();
            this.optionsGB.ResumeLayout(false);
            this.optionsGB.PerformLayout();
            this.servicesGB.ResumeLayout(false);
            this.servicesGB.PerformLayout();
            this.layoutTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutGV)).EndInit();
            this.selectedLayoutGB.ResumeLayout(false);
            this.selectedLayoutGB.PerformLayout();
            this.customsTab.ResumeLayout(false);
            this.customsTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
