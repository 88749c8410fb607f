/*
 * Edits the plugin's persisted settings in one modal dialog: sender address, customs export
 * details, a second exchange rate stored as ReconcileExchangeRate, and email notification choices.
 * The constructor fills three drop-down lists from fixed key/value pairs, then copies each value
 * from Settings.Default into its control. OnClosing copies the values back and saves them, but
 * only when the dialog closed with OK. Checkbox handlers enable or disable the panel or fields
 * each checkbox governs. The two Get Rate buttons and the currency list ask the shared
 * CurrencyConverter for a rate and write it into a NumericUpDown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;

using Com.CalvaZa.RemoteShip.Plugins.ESTDesktop.Properties;

using Zayko.Finance;

namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop
{
  /// <summary>
  /// Settings form for this plugin
  /// </summary>
  public class ConfigureForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// One converter instance serves the currency-change handler and both Get Rate buttons. It
        /// is created with the form and never replaced.
        /// </summary>
        private CurrencyConverter converter = new CurrencyConverter();
        private Label label3;
        /// <summary>
        /// Export rate, shown with four decimal places. The currency handler forces it to 1.00 for
        /// CAD, and SetExportExchangeRate overwrites it with a fetched rate for other currencies.
        /// </summary>
        private NumericUpDown expExchangeRateUD;
        private Label label4;
        private GroupBox senderGB;
        /// <summary>
        /// Drives SetSenderEnabled. It sits inside senderGB beside the fields it governs, which is
        /// why those fields are toggled one by one instead of disabling the whole group.
        /// </summary>
        private CheckBox specifySenderCB;
        private TextBox contactNameTB;
        private Label contactNameLbl;
        private TextBox companyNameTB;
        private Label companyNameLbl;
        private TextBox address1TB;
        private Label address1Lbl;
        private TextBox postalCodeTB;
        private Label postalCodeLbl;
        private TextBox stateTB;
        private Label stateLbl;
        private TextBox cityTB;
        private Label cityLbl;
        private TextBox address2TB;
        private Label address2Lbl;
        private TextBox phoneTB;
        private Label phoneLbl;
        private TextBox countryCodeTB;
        private Label countryCodeLbl;
        private GroupBox groupBox2;
        private CheckBox createCustomsFormsCB;
        /// <summary>
        /// Holds every customs input except the Create Customs Forms checkbox, so disabling this
        /// panel leaves that checkbox usable for turning it back on.
        /// </summary>
        private Panel customsPnl;
        private ComboBox expReasonComboBox;
        private Label label5;
        private TextBox expReasonOtherTB;
        private Label expReasonOtherLbl;
        private TextBox additionalInfoTb;
        private Label label6;
        private ComboBox expCurrencyComboBox;
        private Label label7;
        private Button expExchangeRateBtn;
        /// <summary>
        /// Wraps the export rate box, its Get Rate button and the auto-update checkbox. It is
        /// disabled whenever the export currency is CAD.
        /// </summary>
        private Panel expExchangeratePnl;
        private CheckBox updateExportExchangeRateCB;
        private GroupBox groupBox3;
        /// <summary>
        /// Like customsPnl, it excludes its governing checkbox, so reconcileShipPriceCB can always
        /// re-enable it.
        /// </summary>
        private Panel shipPricePnl;
        private CheckBox reconcileShipPriceCB;
        private CheckBox updateReconcileExchangeRateCB;
        private NumericUpDown reconcileExchangeRateUD;
        private Button reconcileShipPriceBtn;
        private Label label1;
        private GroupBox groupBox1;
        private Panel emailPnl;
        private CheckBox sendEmailNotificationsCB;
        private Label label2;
        private TextBox emailOnBehalfTB;
        private Label label8;
        private TextBox emailMailedByTB;
        private CheckBox emailClientOnShipCB;
        private Label label9;
        private CheckBox emailMailedOnBehalfOnDeliveryCB;
        private CheckBox emailMailedOnBehalfOnExceptionCB;
        private CheckBox emailMailedOnBehalfOnShipCB;
        private CheckBox emailMailedByOnDeliveryCB;
        private CheckBox emailMailedByOnExceptionCB;
        private CheckBox emailMailedByOnShipCB;
        private CheckBox emailClientOnDeliveryCB;
        private CheckBox emailClientOnExceptionCB;
        /// <summary>
        /// Lists subject choices by key. Unlike the other two lists it has no selection handler,
        /// and its key is saved through ToString rather than a cast.
        /// </summary>
        private ComboBox emailSubjectCB;
        private Label label10;
        private TextBox emailTextTb;
        private Label label11;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Com.CalvaZa.RemoteShip.Plugins.ESTDesktop.ConfigureForm" /> class.
        /// </summary>
        public ConfigureForm()
        {
            // InitializeComponent must run first: it creates every control and wires the event
            // handlers that the data binding and setting loads below will trigger.
            InitializeComponent();

            //reason for export
            List<KeyValuePair<string, string>> reasons = new List<KeyValuePair<string, string>>();
            // Keys are what settings store and what the handlers compare; Value is only the text
            // the user sees. The reason handler enables the Other Reason box only for the OTH key.
            reasons.Add(new KeyValuePair<string, string>("DOC", "Document"));
            reasons.Add(new KeyValuePair<string, string>("GIF", "Gift"));
            reasons.Add(new KeyValuePair<string, string>("OTH", "Other/Not Applicable"));
            reasons.Add(new KeyValuePair<string, string>("REP", "Repair Warranty"));
            reasons.Add(new KeyValuePair<string, string>("SAM", "Commercial Sample"));
            reasons.Add(new KeyValuePair<string, string>("SOG", "Sale of Good"));

            // DisplayMember and ValueMember are set before DataSource. When binding then selects
            // the first item and raises SelectedIndexChanged, SelectedValue already returns the
            // Key string the handler compares; without ValueMember it would return the whole pair.
            expReasonComboBox.DisplayMember = "Value";
            expReasonComboBox.ValueMember = "Key";
            expReasonComboBox.DataSource = reasons;

            //currency
            List<KeyValuePair<string, string>> currencies = new List<KeyValuePair<string, string>>();
            // Only CAD and USD are offered. CAD is the currency the export rate is fetched
            // against, so choosing it pins the rate to 1.00.
            currencies.Add(new KeyValuePair<string, string>("CAD", "CAD"));
            currencies.Add(new KeyValuePair<string, string>("USD", "USD"));

            expCurrencyComboBox.DisplayMember = "Value";
            expCurrencyComboBox.ValueMember = "Key";
            expCurrencyComboBox.DataSource = currencies;

            //email subject
            List<KeyValuePair<string, string>> subject = new List<KeyValuePair<string, string>>();
            subject.Add(new KeyValuePair<string, string>("TRACKING_NUM", "Tracking Number"));
            subject.Add(new KeyValuePair<string, string>("ITEM_REF1", "Order ID/Ref #1"));
            subject.Add(new KeyValuePair<string, string>("ITEM_REF2", "Item Ref #2"));

            emailSubjectCB.DisplayMember = "Value";
            emailSubjectCB.ValueMember = "Key";
            emailSubjectCB.DataSource = subject;

            //load settings
            specifySenderCB.Checked = Settings.Default.SpecifySender;
            companyNameTB.Text = Settings.Default.SenderCompanyName;
            contactNameTB.Text = Settings.Default.SenderContactName;
            address1TB.Text = Settings.Default.SenderAddress1;
            address2TB.Text = Settings.Default.SenderAddress2;
            cityTB.Text = Settings.Default.SenderCity;
            stateTB.Text = Settings.Default.SenderState;
            postalCodeTB.Text = Settings.Default.SenderPostalCode;
            countryCodeTB.Text = Settings.Default.SenderCountry;
            phoneTB.Text = Settings.Default.SenderPhone;
            createCustomsFormsCB.Checked = Settings.Default.CreateCustomsForms;
            // Assigning SelectedValue raises SelectedIndexChanged when the choice differs from the
            // current one, so the Other Reason box's enabled state follows the stored reason.
            expReasonComboBox.SelectedValue = Settings.Default.ReasonForExport;
            expReasonOtherTB.Text = Settings.Default.ReasonForExportOther;
            additionalInfoTb.Text = Settings.Default.ExportAdditionalInfo;
            // Selecting a stored USD here runs the currency handler, which may fetch a live rate
            // silently. The next line then overwrites that with the stored rate, so the saved
            // value wins at load; keep this order.
            expCurrencyComboBox.SelectedValue = Settings.Default.ExportCurrency;
            // NumericUpDown.Value throws if the stored number lies outside the control's Minimum
            // and Maximum, which the designer leaves at their defaults of 0 and 100.
            expExchangeRateUD.Value = Settings.Default.ExportExchangeRate;
            updateExportExchangeRateCB.Checked = Settings.Default.UpdateExportExchangeRate;
            reconcileShipPriceCB.Checked = Settings.Default.ReconcileShipPrice;
            reconcileExchangeRateUD.Value = Settings.Default.ReconcileExchangeRate;
            updateReconcileExchangeRateCB.Checked = Settings.Default.UpdateReconcileExchangeRate;
            sendEmailNotificationsCB.Checked = Settings.Default.SendEmailNotifications;
            emailSubjectCB.SelectedValue = Settings.Default.EmailSubject;
            emailTextTb.Text = Settings.Default.EmailText;
            emailClientOnShipCB.Checked = Settings.Default.EmailClientOnShip;
            emailClientOnExceptionCB.Checked = Settings.Default.EmailClientOnException;
            emailClientOnDeliveryCB.Checked = Settings.Default.EmailClientOnDelivery;
            emailMailedByTB.Text = Settings.Default.EmailMailedBy;
            emailOnBehalfTB.Text = Settings.Default.EmailOnBehalf;
            emailMailedByOnShipCB.Checked = Settings.Default.EmailMailedByOnShip;
            emailMailedByOnExceptionCB.Checked = Settings.Default.EmailMailedByOnException;
            emailMailedByOnDeliveryCB.Checked = Settings.Default.EmailMailedByOnDelivery;
            emailMailedOnBehalfOnDeliveryCB.Checked = Settings.Default.EmailMailedOnBehalfOnDelivery;
            emailMailedOnBehalfOnExceptionCB.Checked = Settings.Default.EmailMailedOnBehalfOnException;
            emailMailedOnBehalfOnShipCB.Checked = Settings.Default.EmailMailedOnBehalfOnShip;

            // Assigning Checked raises CheckedChanged only when the value changes. The sender
            // checkbox starts unchecked with its fields enabled, so a stored false would leave
            // them enabled without this call. The other three section checkboxes start checked
            // with their panels enabled, so either stored value ends consistent.
            SetSenderEnabled(specifySenderCB.Checked);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closing" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs" /> that contains the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only the OK button carries DialogResult.OK. Cancel, Escape (the form's CancelButton)
            // or any other close leaves stored settings untouched, and edits made in the dialog
            // are discarded.
            if (this.DialogResult == DialogResult.OK)
            {
                //save settings
                Settings.Default.SpecifySender = this.specifySenderCB.Checked;
                // Address fields are trimmed before saving. Additional info, email text and the
                // mailed-by and on-behalf boxes are saved exactly as typed.
                Settings.Default.SenderCompanyName = companyNameTB.Text.Trim();
                Settings.Default.SenderContactName = contactNameTB.Text.Trim();
                Settings.Default.SenderAddress1 = address1TB.Text.Trim();
                Settings.Default.SenderAddress2 = address2TB.Text.Trim();
                Settings.Default.SenderCity = cityTB.Text.Trim();
                Settings.Default.SenderState = stateTB.Text.Trim();
                Settings.Default.SenderPostalCode = postalCodeTB.Text.Trim();
                Settings.Default.SenderCountry = countryCodeTB.Text.Trim();
                Settings.Default.SenderPhone = phoneTB.Text.Trim();
                Settings.Default.CreateCustomsForms = createCustomsFormsCB.Checked;
                // The combo boxes save their bound Key, such as SOG or USD, not the display text,
                // matching what the constructor assigns back to SelectedValue.
                Settings.Default.ReasonForExport = (string)expReasonComboBox.SelectedValue;
                Settings.Default.ReasonForExportOther = expReasonOtherTB.Text.Trim();
                Settings.Default.ExportAdditionalInfo = additionalInfoTb.Text;
                Settings.Default.ExportCurrency = (string)expCurrencyComboBox.SelectedValue;
                Settings.Default.ExportExchangeRate = expExchangeRateUD.Value;
                Settings.Default.UpdateExportExchangeRate = updateExportExchangeRateCB.Checked;
                Settings.Default.ReconcileShipPrice = reconcileShipPriceCB.Checked;
                Settings.Default.ReconcileExchangeRate = reconcileExchangeRateUD.Value;
                Settings.Default.UpdateReconcileExchangeRate = updateReconcileExchangeRateCB.Checked;
                Settings.Default.SendEmailNotifications = sendEmailNotificationsCB.Checked;
                Settings.Default.EmailSubject = emailSubjectCB.SelectedValue.ToString();
                Settings.Default.EmailText = emailTextTb.Text;
                Settings.Default.EmailClientOnShip = emailClientOnShipCB.Checked;
                Settings.Default.EmailClientOnException = emailClientOnExceptionCB.Checked;
                Settings.Default.EmailClientOnDelivery = emailClientOnDeliveryCB.Checked;
                Settings.Default.EmailMailedBy = emailMailedByTB.Text;
                Settings.Default.EmailOnBehalf = emailOnBehalfTB.Text;
                Settings.Default.EmailMailedByOnShip = emailMailedByOnShipCB.Checked;
                Settings.Default.EmailMailedByOnException = emailMailedByOnExceptionCB.Checked;
                Settings.Default.EmailMailedByOnDelivery = emailMailedByOnDeliveryCB.Checked;
                Settings.Default.EmailMailedOnBehalfOnDelivery = emailMailedOnBehalfOnDeliveryCB.Checked;
                Settings.Default.EmailMailedOnBehalfOnException = emailMailedOnBehalfOnExceptionCB.Checked;
                Settings.Default.EmailMailedOnBehalfOnShip = emailMailedOnBehalfOnShipCB.Checked;
                // Save persists all values in one call. Because it runs before base.OnClosing
                // raises the Closing event, settings are already written even if a subscriber then
                // cancels the close.
                Settings.Default.Save();
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Toggles each sender label and text box individually. specifySenderCB is left alone
        /// because it lives in the same group box and must stay clickable to turn the fields back
        /// on.
        /// </summary>
        private void SetSenderEnabled(bool enabled)
        {
            companyNameLbl.Enabled = enabled;
            companyNameTB.Enabled = enabled;
            contactNameLbl.Enabled = enabled;
            contactNameTB.Enabled = enabled;
            address1Lbl.Enabled = enabled;
            address1TB.Enabled = enabled;
            address2Lbl.Enabled = enabled;
            address2TB.Enabled = enabled;
            cityLbl.Enabled = enabled;
            cityTB.Enabled = enabled;
            stateLbl.Enabled = enabled;
            stateTB.Enabled = enabled;
            postalCodeLbl.Enabled = enabled;
            postalCodeTB.Enabled = enabled;
            countryCodeLbl.Enabled = enabled;
            countryCodeTB.Enabled = enabled;
            phoneLbl.Enabled = enabled;
            phoneTB.Enabled = enabled;
        }

        private void specifySenderCB_CheckedChanged(object sender, EventArgs e)
        {
            SetSenderEnabled(specifySenderCB.Checked);
        }

        private void expReasonComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables the free-text reason only for OTH. Its text is still saved, trimmed,
            // whatever reason is selected.
            if (expReasonComboBox.SelectedValue.ToString() == "OTH")
            {
                expReasonOtherLbl.Enabled = true;
                expReasonOtherTB.Enabled = true;
            }
            else
            {
                expReasonOtherLbl.Enabled = false;
                expReasonOtherTB.Enabled = false;
            }
        }

        private void createCustomsFormsCB_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel disables every control inside it, including the nested
            // exchange-rate panel. The settings inside keep their values and are still saved on
            // OK.
            customsPnl.Enabled = createCustomsFormsCB.Checked;
        }

        private void expExchangeRateBtn_Click(object sender, EventArgs e)
        {
            // Manual fetch, so failures are reported to the user.
            SetExportExchangeRate(true);
        }

        private void expCurrencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For CAD the rate is fixed at 1.00 and the rate panel is locked. For any other
            // currency, a silent fetch replaces the rate only on success, leaving the old value
            // otherwise, and the panel is unlocked for manual edits or Get Rate.
            if (expCurrencyComboBox.SelectedValue.ToString() == "CAD")
            {
                expExchangeRateUD.Value = 1.00m;
                expExchangeratePnl.Enabled = false;
            }
            else
            {
                SetExportExchangeRate(false);
                expExchangeratePnl.Enabled = true;
            }
        }

        /// <summary>
        /// Asks the converter for the selected currency against CAD and copies data.Rate, converted
        /// to decimal, into the export rate box. Any exception lands in the bare catch, whether
        /// from the lookup, the decimal conversion or an out-of-range Value. showerror decides
        /// whether the user then sees a message box or nothing.
        /// </summary>
        private void SetExportExchangeRate(bool showerror)
        {
            CurrencyData data;
            try
            {
                data = converter.GetCurrencyData(expCurrencyComboBox.SelectedValue.ToString(), "CAD");
                expExchangeRateUD.Value = Convert.ToDecimal(data.Rate);
            }
            catch
            {
                if (showerror)
                {
                    MessageBox.Show("Can not retrieve exchage rate.", "Error retrieving exchange rate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void reconcileShipPriceCB_CheckedChanged(object sender, EventArgs e)
        {
            // Only the panel is toggled; the rate and auto-update choice inside it are saved on OK
            // either way.
            shipPricePnl.Enabled = reconcileShipPriceCB.Checked;            
        }

        private void reconcileShipPriceBtn_Click(object sender, EventArgs e)
        {
            CurrencyData data;
            try
            {
                // Always fetches CAD against USD, independent of the export currency chosen above.
                // Failures are always reported, since this runs only from a button click.
                data = converter.GetCurrencyData("CAD", "USD");
                reconcileExchangeRateUD.Value = Convert.ToDecimal(data.Rate);
            }
            catch
            {                
                MessageBox.Show("Can not retrieve exchage rate.", "Error retrieving exchange rate", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        private void sendEmailNotificationsCB_CheckedChanged(object sender, EventArgs e)
        {
            // Disables every notification option at once. Their values are kept and still written
            // to settings on OK.
            emailPnl.Enabled = sendEmailNotificationsCB.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for an explicit Dispose call (disposing true)
            // and only if it exists. base.Dispose runs in both cases to release the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.expExchangeRateUD = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.senderGB = new System.Windows.Forms.GroupBox();
            this.phoneTB = new System.Windows.Forms.TextBox();
            this.phoneLbl = new System.Windows.Forms.Label();
            this.countryCodeTB = new System.Windows.Forms.TextBox();
            this.countryCodeLbl = new System.Windows.Forms.Label();
            this.postalCodeTB = new System.Windows.Forms.TextBox();
            this.postalCodeLbl = new System.Windows.Forms.Label();
            this.stateTB = new System.Windows.Forms.TextBox();
            this.stateLbl = new System.Windows.Forms.Label();
            this.cityTB = new System.Windows.Forms.TextBox();
            this.cityLbl = new System.Windows.Forms.Label();
            this.address2TB = new System.Windows.Forms.TextBox();
            this.address2Lbl = new System.Windows.Forms.Label();
            this.address1TB = new System.Windows.Forms.TextBox();
            this.address1Lbl = new System.Windows.Forms.Label();
            this.contactNameTB = new System.Windows.Forms.TextBox();
            this.contactNameLbl = new System.Windows.Forms.Label();
            this.companyNameTB = new System.Windows.Forms.TextBox();
            this.companyNameLbl = new System.Windows.Forms.Label();
            this.specifySenderCB = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.createCustomsFormsCB = new System.Windows.Forms.CheckBox();
            this.customsPnl = new System.Windows.Forms.Panel();
            this.expExchangeratePnl = new System.Windows.Forms.Panel();
            this.updateExportExchangeRateCB = new System.Windows.Forms.CheckBox();
            this.expExchangeRateBtn = new System.Windows.Forms.Button();
            this.expCurrencyComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.additionalInfoTb = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.expReasonOtherTB = new System.Windows.Forms.TextBox();
            this.expReasonOtherLbl = new System.Windows.Forms.Label();
            this.expReasonComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.shipPricePnl = new System.Windows.Forms.Panel();
            this.updateReconcileExchangeRateCB = new System.Windows.Forms.CheckBox();
            this.reconcileExchangeRateUD = new System.Windows.Forms.NumericUpDown();
            this.reconcileShipPriceBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.reconcileShipPriceCB = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.emailPnl = new System.Windows.Forms.Panel();
            this.emailTextTb = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.emailSubjectCB = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.emailMailedOnBehalfOnDeliveryCB = new System.Windows.Forms.CheckBox();
            this.emailMailedOnBehalfOnExceptionCB = new System.Windows.Forms.CheckBox();
            this.emailMailedOnBehalfOnShipCB = new System.Windows.Forms.CheckBox();
            this.emailMailedByOnDeliveryCB = new System.Windows.Forms.CheckBox();
            this.emailMailedByOnExceptionCB = new System.Windows.Forms.CheckBox();
            this.emailMailedByOnShipCB = new System.Windows.Forms.CheckBox();
            this.emailClientOnDeliveryCB = new System.Windows.Forms.CheckBox();
            this.emailClientOnExceptionCB = new System.Windows.Forms.CheckBox();
            this.emailClientOnShipCB = new System.Windows.Forms.CheckBox();
            this.emailOnBehalfTB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.emailMailedByTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sendEmailNotificationsCB = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.expExchangeRateUD)).BeginInit();
            this.senderGB.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.customsPnl.SuspendLayout();
            this.expExchangeratePnl.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.shipPricePnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileExchangeRateUD)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.emailPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(574, 520);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(476, 520);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Exchange Rate:";
            // 
            // expExchangeRateUD
            // 
            this.expExchangeRateUD.DecimalPlaces = 4;
            this.expExchangeRateUD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.expExchangeRateUD.Location = new System.Drawing.Point(100, 5);
            this.expExchangeRateUD.Name = "expExchangeRateUD";
            this.expExchangeRateUD.Size = new System.Drawing.Size(80, 20);
            this.expExchangeRateUD.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "($CAD/$USD)";
            // 
            // senderGB
            // 
            this.senderGB.Controls.Add(this.phoneTB);
            this.senderGB.Controls.Add(this.phoneLbl);
            this.senderGB.Controls.Add(this.countryCodeTB);
            this.senderGB.Controls.Add(this.countryCodeLbl);
            this.senderGB.Controls.Add(this.postalCodeTB);
            this.senderGB.Controls.Add(this.postalCodeLbl);
            this.senderGB.Controls.Add(this.stateTB);
            this.senderGB.Controls.Add(this.stateLbl);
            this.senderGB.Controls.Add(this.cityTB);
            this.senderGB.Controls.Add(this.cityLbl);
            this.senderGB.Controls.Add(this.address2TB);
            this.senderGB.Controls.Add(this.address2Lbl);
            this.senderGB.Controls.Add(this.address1TB);
            this.senderGB.Controls.Add(this.address1Lbl);
            this.senderGB.Controls.Add(this.contactNameTB);
            this.senderGB.Controls.Add(this.contactNameLbl);
            this.senderGB.Controls.Add(this.companyNameTB);
            this.senderGB.Controls.Add(this.companyNameLbl);
            this.senderGB.Controls.Add(this.specifySenderCB);
            this.senderGB.Location = new System.Drawing.Point(12, 12);
            this.senderGB.Name = "senderGB";
            this.senderGB.Size = new System.Drawing.Size(319, 313);
            this.senderGB.TabIndex = 18;
            this.senderGB.TabStop = false;
            // 
            // phoneTB
            // 
            this.phoneTB.Location = new System.Drawing.Point(97, 274);
            this.phoneTB.Name = "phoneTB";
            this.phoneTB.Size = new System.Drawing.Size(200, 20);
            this.phoneTB.TabIndex = 28;
            // 
            // phoneLbl
            // 
            this.phoneLbl.AutoSize = true;
            this.phoneLbl.Location = new System.Drawing.Point(6, 277);
            this.phoneLbl.Name = "phoneLbl";
            this.phoneLbl.Size = new System.Drawing.Size(41, 13);
            this.phoneLbl.TabIndex = 27;
            this.phoneLbl.Text = "Phone:";
            // 
            // countryCodeTB
            // 
            this.countryCodeTB.Location = new System.Drawing.Point(97, 242);
            this.countryCodeTB.MaxLength = 2;
            this.countryCodeTB.Name = "countryCodeTB";
            this.countryCodeTB.Size = new System.Drawing.Size(34, 20);
            this.countryCodeTB.TabIndex = 26;
            // 
            // countryCodeLbl
            // 
            this.countryCodeLbl.AutoSize = true;
            this.countryCodeLbl.Location = new System.Drawing.Point(6, 245);
            this.countryCodeLbl.Name = "countryCodeLbl";
            this.countryCodeLbl.Size = new System.Drawing.Size(74, 13);
            this.countryCodeLbl.TabIndex = 25;
            this.countryCodeLbl.Text = "Country Code:";
            // 
            // postalCodeTB
            // 
            this.postalCodeTB.Location = new System.Drawing.Point(97, 210);
            this.postalCodeTB.Name = "postalCodeTB";
            this.postalCodeTB.Size = new System.Drawing.Size(200, 20);
            this.postalCodeTB.TabIndex = 24;
            // 
            // postalCodeLbl
            // 
            this.postalCodeLbl.AutoSize = true;
            this.postalCodeLbl.Location = new System.Drawing.Point(6, 213);
            this.postalCodeLbl.Name = "postalCodeLbl";
            this.postalCodeLbl.Size = new System.Drawing.Size(67, 13);
            this.postalCodeLbl.TabIndex = 23;
            this.postalCodeLbl.Text = "Postal Code:";
            // 
            // stateTB
            // 
            this.stateTB.Location = new System.Drawing.Point(97, 178);
            this.stateTB.Name = "stateTB";
            this.stateTB.Size = new System.Drawing.Size(200, 20);
            this.stateTB.TabIndex = 22;
            // 
            // stateLbl
            // 
            this.stateLbl.AutoSize = true;
            this.stateLbl.Location = new System.Drawing.Point(6, 181);
            this.stateLbl.Name = "stateLbl";
            this.stateLbl.Size = new System.Drawing.Size(80, 13);
            this.stateLbl.TabIndex = 21;
            this.stateLbl.Text = "Provice (State):";
            // 
            // cityTB
            // 
            this.cityTB.Location = new System.Drawing.Point(97, 146);
            this.cityTB.Name = "cityTB";
            this.cityTB.Size = new System.Drawing.Size(200, 20);
            this.cityTB.TabIndex = 20;
            // 
            // cityLbl
            // 
            this.cityLbl.AutoSize = true;
            this.cityLbl.Location = new System.Drawing.Point(6, 149);
            this.cityLbl.Name = "cityLbl";
            this.cityLbl.Size = new System.Drawing.Size(27, 13);
            this.cityLbl.TabIndex = 19;
            this.cityLbl.Text = "City:";
            // 
            // address2TB
            // 
            this.address2TB.Location = new System.Drawing.Point(97, 114);
            this.address2TB.Name = "address2TB";
            this.address2TB.Size = new System.Drawing.Size(200, 20);
            this.address2TB.TabIndex = 18;
            // 
            // address2Lbl
            // 
            this.address2Lbl.AutoSize = true;
            this.address2Lbl.Location = new System.Drawing.Point(6, 117);
            this.address2Lbl.Name = "address2Lbl";
            this.address2Lbl.Size = new System.Drawing.Size(57, 13);
            this.address2Lbl.TabIndex = 17;
            this.address2Lbl.Text = "Address 2:";
            // 
            // address1TB
            // 
            this.address1TB.Location = new System.Drawing.Point(97, 82);
            this.address1TB.Name = "address1TB";
            this.address1TB.Size = new System.Drawing.Size(200, 20);
            this.address1TB.TabIndex = 16;
            // 
            // address1Lbl
            // 
            this.address1Lbl.AutoSize = true;
            this.address1Lbl.Location = new System.Drawing.Point(8, 85);
            this.address1Lbl.Name = "address1Lbl";
            this.address1Lbl.Size = new System.Drawing.Size(57, 13);
            this.address1Lbl.TabIndex = 15;
            this.address1Lbl.Text = "Address 1:";
            // 
            // contactNameTB
            // 
            this.contactNameTB.Location = new System.Drawing.Point(97, 50);
            this.contactNameTB.Name = "contactNameTB";
            this.contactNameTB.Size = new System.Drawing.Size(200, 20);
            this.contactNameTB.TabIndex = 14;
            // 
            // contactNameLbl
            // 
            this.contactNameLbl.AutoSize = true;
            this.contactNameLbl.Location = new System.Drawing.Point(6, 53);
            this.contactNameLbl.Name = "contactNameLbl";
            this.contactNameLbl.Size = new System.Drawing.Size(78, 13);
            this.contactNameLbl.TabIndex = 13;
            this.contactNameLbl.Text = "Contact Name:";
            // 
            // companyNameTB
            // 
            this.companyNameTB.Location = new System.Drawing.Point(97, 18);
            this.companyNameTB.Name = "companyNameTB";
            this.companyNameTB.Size = new System.Drawing.Size(200, 20);
            this.companyNameTB.TabIndex = 12;
            // 
            // companyNameLbl
            // 
            this.companyNameLbl.AutoSize = true;
            this.companyNameLbl.Location = new System.Drawing.Point(6, 21);
            this.companyNameLbl.Name = "companyNameLbl";
            this.companyNameLbl.Size = new System.Drawing.Size(85, 13);
            this.companyNameLbl.TabIndex = 11;
            this.companyNameLbl.Text = "Company Name:";
            // 
            // specifySenderCB
            // 
            this.specifySenderCB.AutoSize = true;
            this.specifySenderCB.Location = new System.Drawing.Point(11, 0);
            this.specifySenderCB.Name = "specifySenderCB";
            this.specifySenderCB.Size = new System.Drawing.Size(98, 17);
            this.specifySenderCB.TabIndex = 0;
            this.specifySenderCB.Text = "Specify Sender";
            this.specifySenderCB.UseVisualStyleBackColor = true;
            this.specifySenderCB.CheckedChanged += new System.EventHandler(this.specifySenderCB_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.createCustomsFormsCB);
            this.groupBox2.Controls.Add(this.customsPnl);
            this.groupBox2.Location = new System.Drawing.Point(337, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 220);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            // 
            // createCustomsFormsCB
            // 
            this.createCustomsFormsCB.AutoSize = true;
            this.createCustomsFormsCB.Checked = true;
            this.createCustomsFormsCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.createCustomsFormsCB.Location = new System.Drawing.Point(17, -1);
            this.createCustomsFormsCB.Name = "createCustomsFormsCB";
            this.createCustomsFormsCB.Size = new System.Drawing.Size(131, 17);
            this.createCustomsFormsCB.TabIndex = 1;
            this.createCustomsFormsCB.Text = "Create Customs Forms";
            this.createCustomsFormsCB.UseVisualStyleBackColor = true;
            this.createCustomsFormsCB.CheckedChanged += new System.EventHandler(this.createCustomsFormsCB_CheckedChanged);
            // 
            // customsPnl
            // 
            this.customsPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customsPnl.Controls.Add(this.expExchangeratePnl);
            this.customsPnl.Controls.Add(this.expCurrencyComboBox);
            this.customsPnl.Controls.Add(this.label7);
            this.customsPnl.Controls.Add(this.additionalInfoTb);
            this.customsPnl.Controls.Add(this.label6);
            this.customsPnl.Controls.Add(this.expReasonOtherTB);
            this.customsPnl.Controls.Add(this.expReasonOtherLbl);
            this.customsPnl.Controls.Add(this.expReasonComboBox);
            this.customsPnl.Controls.Add(this.label5);
            this.customsPnl.Location = new System.Drawing.Point(7, 19);
            this.customsPnl.Name = "customsPnl";
            this.customsPnl.Size = new System.Drawing.Size(306, 191);
            this.customsPnl.TabIndex = 0;
            // 
            // expExchangeratePnl
            // 
            this.expExchangeratePnl.Controls.Add(this.updateExportExchangeRateCB);
            this.expExchangeratePnl.Controls.Add(this.expExchangeRateUD);
            this.expExchangeratePnl.Controls.Add(this.expExchangeRateBtn);
            this.expExchangeratePnl.Controls.Add(this.label3);
            this.expExchangeratePnl.Location = new System.Drawing.Point(0, 135);
            this.expExchangeratePnl.Name = "expExchangeratePnl";
            this.expExchangeratePnl.Size = new System.Drawing.Size(303, 50);
            this.expExchangeratePnl.TabIndex = 21;
            // 
            // updateExportExchangeRateCB
            // 
            this.updateExportExchangeRateCB.AutoSize = true;
            this.updateExportExchangeRateCB.Checked = true;
            this.updateExportExchangeRateCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.updateExportExchangeRateCB.Location = new System.Drawing.Point(100, 32);
            this.updateExportExchangeRateCB.Name = "updateExportExchangeRateCB";
            this.updateExportExchangeRateCB.Size = new System.Drawing.Size(126, 17);
            this.updateExportExchangeRateCB.TabIndex = 21;
            this.updateExportExchangeRateCB.Text = "Update Automatically";
            this.updateExportExchangeRateCB.UseVisualStyleBackColor = true;
            // 
            // expExchangeRateBtn
            // 
            this.expExchangeRateBtn.Image = global::Com.CalvaZa.RemoteShip.Plugins.ESTDesktop.Properties.Resources.yahoo3;
            this.expExchangeRateBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.expExchangeRateBtn.Location = new System.Drawing.Point(191, 2);
            this.expExchangeRateBtn.Name = "expExchangeRateBtn";
            this.expExchangeRateBtn.Size = new System.Drawing.Size(98, 23);
            this.expExchangeRateBtn.TabIndex = 20;
            this.expExchangeRateBtn.Text = "Get Rate";
            this.expExchangeRateBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.expExchangeRateBtn.UseVisualStyleBackColor = true;
            this.expExchangeRateBtn.Click += new System.EventHandler(this.expExchangeRateBtn_Click);
            // 
            // expCurrencyComboBox
            // 
            this.expCurrencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.expCurrencyComboBox.FormattingEnabled = true;
            this.expCurrencyComboBox.Location = new System.Drawing.Point(100, 113);
            this.expCurrencyComboBox.Name = "expCurrencyComboBox";
            this.expCurrencyComboBox.Size = new System.Drawing.Size(189, 21);
            this.expCurrencyComboBox.TabIndex = 19;
            this.expCurrencyComboBox.SelectedIndexChanged += new System.EventHandler(this.expCurrencyComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Currency:";
            // 
            // additionalInfoTb
            // 
            this.additionalInfoTb.Location = new System.Drawing.Point(100, 71);
            this.additionalInfoTb.MaxLength = 80;
            this.additionalInfoTb.Multiline = true;
            this.additionalInfoTb.Name = "additionalInfoTb";
            this.additionalInfoTb.Size = new System.Drawing.Size(189, 37);
            this.additionalInfoTb.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Additional Info:";
            // 
            // expReasonOtherTB
            // 
            this.expReasonOtherTB.Enabled = false;
            this.expReasonOtherTB.Location = new System.Drawing.Point(100, 28);
            this.expReasonOtherTB.MaxLength = 35;
            this.expReasonOtherTB.Multiline = true;
            this.expReasonOtherTB.Name = "expReasonOtherTB";
            this.expReasonOtherTB.Size = new System.Drawing.Size(189, 37);
            this.expReasonOtherTB.TabIndex = 15;
            // 
            // expReasonOtherLbl
            // 
            this.expReasonOtherLbl.AutoSize = true;
            this.expReasonOtherLbl.Enabled = false;
            this.expReasonOtherLbl.Location = new System.Drawing.Point(3, 31);
            this.expReasonOtherLbl.Name = "expReasonOtherLbl";
            this.expReasonOtherLbl.Size = new System.Drawing.Size(76, 13);
            this.expReasonOtherLbl.TabIndex = 14;
            this.expReasonOtherLbl.Text = "Other Reason:";
            // 
            // expReasonComboBox
            // 
            this.expReasonComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.expReasonComboBox.FormattingEnabled = true;
            this.expReasonComboBox.Location = new System.Drawing.Point(100, 4);
            this.expReasonComboBox.Name = "expReasonComboBox";
            this.expReasonComboBox.Size = new System.Drawing.Size(189, 21);
            this.expReasonComboBox.TabIndex = 13;
            this.expReasonComboBox.SelectedIndexChanged += new System.EventHandler(this.expReasonComboBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Reason For Export:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.shipPricePnl);
            this.groupBox3.Controls.Add(this.reconcileShipPriceCB);
            this.groupBox3.Location = new System.Drawing.Point(337, 236);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(318, 89);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            // 
            // shipPricePnl
            // 
            this.shipPricePnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shipPricePnl.Controls.Add(this.updateReconcileExchangeRateCB);
            this.shipPricePnl.Controls.Add(this.reconcileExchangeRateUD);
            this.shipPricePnl.Controls.Add(this.reconcileShipPriceBtn);
            this.shipPricePnl.Controls.Add(this.label4);
            this.shipPricePnl.Controls.Add(this.label1);
            this.shipPricePnl.Location = new System.Drawing.Point(7, 16);
            this.shipPricePnl.Name = "shipPricePnl";
            this.shipPricePnl.Size = new System.Drawing.Size(305, 67);
            this.shipPricePnl.TabIndex = 3;
            // 
            // updateReconcileExchangeRateCB
            // 
            this.updateReconcileExchangeRateCB.AutoSize = true;
            this.updateReconcileExchangeRateCB.Checked = true;
            this.updateReconcileExchangeRateCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.updateReconcileExchangeRateCB.Location = new System.Drawing.Point(106, 39);
            this.updateReconcileExchangeRateCB.Name = "updateReconcileExchangeRateCB";
            this.updateReconcileExchangeRateCB.Size = new System.Drawing.Size(126, 17);
            this.updateReconcileExchangeRateCB.TabIndex = 25;
            this.updateReconcileExchangeRateCB.Text = "Update Automatically";
            this.updateReconcileExchangeRateCB.UseVisualStyleBackColor = true;
            // 
            // reconcileExchangeRateUD
            // 
            this.reconcileExchangeRateUD.DecimalPlaces = 4;
            this.reconcileExchangeRateUD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.reconcileExchangeRateUD.Location = new System.Drawing.Point(106, 12);
            this.reconcileExchangeRateUD.Name = "reconcileExchangeRateUD";
            this.reconcileExchangeRateUD.Size = new System.Drawing.Size(80, 20);
            this.reconcileExchangeRateUD.TabIndex = 22;
            // 
            // reconcileShipPriceBtn
            // 
            this.reconcileShipPriceBtn.Image = global::Com.CalvaZa.RemoteShip.Plugins.ESTDesktop.Properties.Resources.yahoo3;
            this.reconcileShipPriceBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reconcileShipPriceBtn.Location = new System.Drawing.Point(197, 9);
            this.reconcileShipPriceBtn.Name = "reconcileShipPriceBtn";
            this.reconcileShipPriceBtn.Size = new System.Drawing.Size(98, 23);
            this.reconcileShipPriceBtn.TabIndex = 24;
            this.reconcileShipPriceBtn.Text = "Get Rate";
            this.reconcileShipPriceBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.reconcileShipPriceBtn.UseVisualStyleBackColor = true;
            this.reconcileShipPriceBtn.Click += new System.EventHandler(this.reconcileShipPriceBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Exchange Rate:";
            // 
            // reconcileShipPriceCB
            // 
            this.reconcileShipPriceCB.AutoSize = true;
            this.reconcileShipPriceCB.Checked = true;
            this.reconcileShipPriceCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reconcileShipPriceCB.Location = new System.Drawing.Point(10, 0);
            this.reconcileShipPriceCB.Name = "reconcileShipPriceCB";
            this.reconcileShipPriceCB.Size = new System.Drawing.Size(145, 17);
            this.reconcileShipPriceCB.TabIndex = 2;
            this.reconcileShipPriceCB.Text = "Reconcile Shipping Price";
            this.reconcileShipPriceCB.UseVisualStyleBackColor = true;
            this.reconcileShipPriceCB.CheckedChanged += new System.EventHandler(this.reconcileShipPriceCB_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.emailPnl);
            this.groupBox1.Controls.Add(this.sendEmailNotificationsCB);
            this.groupBox1.Location = new System.Drawing.Point(12, 331);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(644, 183);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // emailPnl
            // 
            this.emailPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emailPnl.Controls.Add(this.emailTextTb);
            this.emailPnl.Controls.Add(this.label11);
            this.emailPnl.Controls.Add(this.emailSubjectCB);
            this.emailPnl.Controls.Add(this.label10);
            this.emailPnl.Controls.Add(this.label9);
            this.emailPnl.Controls.Add(this.emailMailedOnBehalfOnDeliveryCB);
            this.emailPnl.Controls.Add(this.emailMailedOnBehalfOnExceptionCB);
            this.emailPnl.Controls.Add(this.emailMailedOnBehalfOnShipCB);
            this.emailPnl.Controls.Add(this.emailMailedByOnDeliveryCB);
            this.emailPnl.Controls.Add(this.emailMailedByOnExceptionCB);
            this.emailPnl.Controls.Add(this.emailMailedByOnShipCB);
            this.emailPnl.Controls.Add(this.emailClientOnDeliveryCB);
            this.emailPnl.Controls.Add(this.emailClientOnExceptionCB);
            this.emailPnl.Controls.Add(this.emailClientOnShipCB);
            this.emailPnl.Controls.Add(this.emailOnBehalfTB);
            this.emailPnl.Controls.Add(this.label8);
            this.emailPnl.Controls.Add(this.emailMailedByTB);
            this.emailPnl.Controls.Add(this.label2);
            this.emailPnl.Location = new System.Drawing.Point(7, 16);
            this.emailPnl.Name = "emailPnl";
            this.emailPnl.Size = new System.Drawing.Size(631, 161);
            this.emailPnl.TabIndex = 3;
            // 
            // emailTextTb
            // 
            this.emailTextTb.Location = new System.Drawing.Point(13, 104);
            this.emailTextTb.MaxLength = 150;
            this.emailTextTb.Multiline = true;
            this.emailTextTb.Name = "emailTextTb";
            this.emailTextTb.Size = new System.Drawing.Size(601, 47);
            this.emailTextTb.TabIndex = 33;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(300, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "Personalize your message (text only, maximum 150 characters)";
            // 
            // emailSubjectCB
            // 
            this.emailSubjectCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.emailSubjectCB.FormattingEnabled = true;
            this.emailSubjectCB.Location = new System.Drawing.Point(483, 12);
            this.emailSubjectCB.Name = "emailSubjectCB";
            this.emailSubjectCB.Size = new System.Drawing.Size(137, 21);
            this.emailSubjectCB.TabIndex = 31;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(399, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 30;
            this.label10.Text = "Email Subject:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Notify Client:";
            // 
            // emailMailedOnBehalfOnDeliveryCB
            // 
            this.emailMailedOnBehalfOnDeliveryCB.AutoSize = true;
            this.emailMailedOnBehalfOnDeliveryCB.Location = new System.Drawing.Point(511, 62);
            this.emailMailedOnBehalfOnDeliveryCB.Name = "emailMailedOnBehalfOnDeliveryCB";
            this.emailMailedOnBehalfOnDeliveryCB.Size = new System.Drawing.Size(81, 17);
            this.emailMailedOnBehalfOnDeliveryCB.TabIndex = 28;
            this.emailMailedOnBehalfOnDeliveryCB.Text = "On Delivery";
            this.emailMailedOnBehalfOnDeliveryCB.UseVisualStyleBackColor = true;
            // 
            // emailMailedOnBehalfOnExceptionCB
            // 
            this.emailMailedOnBehalfOnExceptionCB.AutoSize = true;
            this.emailMailedOnBehalfOnExceptionCB.Location = new System.Drawing.Point(415, 62);
            this.emailMailedOnBehalfOnExceptionCB.Name = "emailMailedOnBehalfOnExceptionCB";
            this.emailMailedOnBehalfOnExceptionCB.Size = new System.Drawing.Size(90, 17);
            this.emailMailedOnBehalfOnExceptionCB.TabIndex = 27;
            this.emailMailedOnBehalfOnExceptionCB.Text = "On Exception";
            this.emailMailedOnBehalfOnExceptionCB.UseVisualStyleBackColor = true;
            // 
            // emailMailedOnBehalfOnShipCB
            // 
            this.emailMailedOnBehalfOnShipCB.AutoSize = true;
            this.emailMailedOnBehalfOnShipCB.Location = new System.Drawing.Point(322, 62);
            this.emailMailedOnBehalfOnShipCB.Name = "emailMailedOnBehalfOnShipCB";
            this.emailMailedOnBehalfOnShipCB.Size = new System.Drawing.Size(87, 17);
            this.emailMailedOnBehalfOnShipCB.TabIndex = 26;
            this.emailMailedOnBehalfOnShipCB.Text = "On Shipment";
            this.emailMailedOnBehalfOnShipCB.UseVisualStyleBackColor = true;
            // 
            // emailMailedByOnDeliveryCB
            // 
            this.emailMailedByOnDeliveryCB.AutoSize = true;
            this.emailMailedByOnDeliveryCB.Location = new System.Drawing.Point(511, 39);
            this.emailMailedByOnDeliveryCB.Name = "emailMailedByOnDeliveryCB";
            this.emailMailedByOnDeliveryCB.Size = new System.Drawing.Size(81, 17);
            this.emailMailedByOnDeliveryCB.TabIndex = 25;
            this.emailMailedByOnDeliveryCB.Text = "On Delivery";
            this.emailMailedByOnDeliveryCB.UseVisualStyleBackColor = true;
            // 
            // emailMailedByOnExceptionCB
            // 
            this.emailMailedByOnExceptionCB.AutoSize = true;
            this.emailMailedByOnExceptionCB.Location = new System.Drawing.Point(415, 39);
            this.emailMailedByOnExceptionCB.Name = "emailMailedByOnExceptionCB";
            this.emailMailedByOnExceptionCB.Size = new System.Drawing.Size(90, 17);
            this.emailMailedByOnExceptionCB.TabIndex = 24;
            this.emailMailedByOnExceptionCB.Text = "On Exception";
            this.emailMailedByOnExceptionCB.UseVisualStyleBackColor = true;
            // 
            // emailMailedByOnShipCB
            // 
            this.emailMailedByOnShipCB.AutoSize = true;
            this.emailMailedByOnShipCB.Location = new System.Drawing.Point(322, 39);
            this.emailMailedByOnShipCB.Name = "emailMailedByOnShipCB";
            this.emailMailedByOnShipCB.Size = new System.Drawing.Size(87, 17);
            this.emailMailedByOnShipCB.TabIndex = 23;
            this.emailMailedByOnShipCB.Text = "On Shipment";
            this.emailMailedByOnShipCB.UseVisualStyleBackColor = true;
            // 
            // emailClientOnDeliveryCB
            // 
            this.emailClientOnDeliveryCB.AutoSize = true;
            this.emailClientOnDeliveryCB.Location = new System.Drawing.Point(299, 14);
            this.emailClientOnDeliveryCB.Name = "emailClientOnDeliveryCB";
            this.emailClientOnDeliveryCB.Size = new System.Drawing.Size(81, 17);
            this.emailClientOnDeliveryCB.TabIndex = 22;
            this.emailClientOnDeliveryCB.Text = "On Delivery";
            this.emailClientOnDeliveryCB.UseVisualStyleBackColor = true;
            // 
            // emailClientOnExceptionCB
            // 
            this.emailClientOnExceptionCB.AutoSize = true;
            this.emailClientOnExceptionCB.Location = new System.Drawing.Point(203, 14);
            this.emailClientOnExceptionCB.Name = "emailClientOnExceptionCB";
            this.emailClientOnExceptionCB.Size = new System.Drawing.Size(90, 17);
            this.emailClientOnExceptionCB.TabIndex = 21;
            this.emailClientOnExceptionCB.Text = "On Exception";
            this.emailClientOnExceptionCB.UseVisualStyleBackColor = true;
            // 
            // emailClientOnShipCB
            // 
            this.emailClientOnShipCB.AutoSize = true;
            this.emailClientOnShipCB.Location = new System.Drawing.Point(110, 14);
            this.emailClientOnShipCB.Name = "emailClientOnShipCB";
            this.emailClientOnShipCB.Size = new System.Drawing.Size(87, 17);
            this.emailClientOnShipCB.TabIndex = 20;
            this.emailClientOnShipCB.Text = "On Shipment";
            this.emailClientOnShipCB.UseVisualStyleBackColor = true;
            // 
            // emailOnBehalfTB
            // 
            this.emailOnBehalfTB.Location = new System.Drawing.Point(107, 61);
            this.emailOnBehalfTB.MaxLength = 70;
            this.emailOnBehalfTB.Name = "emailOnBehalfTB";
            this.emailOnBehalfTB.Size = new System.Drawing.Size(200, 20);
            this.emailOnBehalfTB.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Mailed On Behalf:";
            // 
            // emailMailedByTB
            // 
            this.emailMailedByTB.Location = new System.Drawing.Point(107, 37);
            this.emailMailedByTB.MaxLength = 70;
            this.emailMailedByTB.Name = "emailMailedByTB";
            this.emailMailedByTB.Size = new System.Drawing.Size(200, 20);
            this.emailMailedByTB.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Mailed By:";
            // 
            // sendEmailNotificationsCB
            // 
            this.sendEmailNotificationsCB.AutoSize = true;
            this.sendEmailNotificationsCB.Checked = true;
            this.sendEmailNotificationsCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sendEmailNotificationsCB.Location = new System.Drawing.Point(10, 0);
            this.sendEmailNotificationsCB.Name = "sendEmailNotificationsCB";
            this.sendEmailNotificationsCB.Size = new System.Drawing.Size(140, 17);
            this.sendEmailNotificationsCB.TabIndex = 2;
            this.sendEmailNotificationsCB.Text = "Send Email Notifications";
            this.sendEmailNotificationsCB.UseVisualStyleBackColor = true;
            this.sendEmailNotificationsCB.CheckedChanged += new System.EventHandler(this.sendEmailNotificationsCB_CheckedChanged);
            // 
            // ConfigureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(677, 555);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.senderGB);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EST Desktop Settings";
            ((System.ComponentModel.ISupportInitialize)(this.expExchangeRateUD)).EndInit();
            this.senderGB.ResumeLayout(false);
            this.senderGB.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.customsPnl.ResumeLayout(false);
            this.customsPnl.PerformLayout();
            this.expExchangeratePnl.ResumeLayout(false);
            this.expExchangeratePnl.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.shipPricePnl.ResumeLayout(false);
            this.shipPricePnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileExchangeRateUD)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.emailPnl.ResumeLayout(false);
            this.emailPnl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
