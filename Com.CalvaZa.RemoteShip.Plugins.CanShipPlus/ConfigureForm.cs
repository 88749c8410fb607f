/*
 * Edits the stored account number, weight unit and exchange rate in a modal dialog. The
 * constructor copies Settings.Default into the controls, and OnClosing writes them back and saves
 * only on an OK close, so Cancel leaves the stored values untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.CalvaZa.RemoteShip.Plugins.CanShipPlus.Properties;

namespace Com.CalvaZa.RemoteShip.Plugins.CanShipPlus {
    /// <summary>
    /// Form to configure the account number, the weight unit and the exchange rate
    /// </summary>
    public class ConfigureForm : Form {
        private Label label1;
        private TextBox accountNumberTB;
        private RadioButton poundsRadioButton;
        private RadioButton kilosRadioButton;
        private Label label2;
        private NumericUpDown exchangeRateNUD;
        private Button buttonOK;
        private Button buttonCancel;

        public ConfigureForm() {
            InitializeComponent();
            accountNumberTB.Text = Settings.Default.AccountNumber;
            // Both buttons are set from the one flag, so exactly one starts checked.
            poundsRadioButton.Checked = Settings.Default.IsPounds;
            kilosRadioButton.Checked = !Settings.Default.IsPounds;
            // NumericUpDown throws if the stored rate lies outside its range, here 0 to 1000 as
            // set in InitializeComponent.
            exchangeRateNUD.Value = Settings.Default.ExchangeRate;
        }

        protected override void OnClosing(CancelEventArgs e) {
            // Only an OK close saves the values.
            if (DialogResult == DialogResult.OK) {
                Settings.Default.AccountNumber = accountNumberTB.Text;
                Settings.Default.IsPounds = poundsRadioButton.Checked;
                Settings.Default.ExchangeRate = exchangeRateNUD.Value;
                Settings.Default.Save();
            }

            base.OnClosing(e);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.accountNumberTB = new System.Windows.Forms.TextBox();
            this.poundsRadioButton = new System.Windows.Forms.RadioButton();
            this.kilosRadioButton = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.exchangeRateNUD = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.exchangeRateNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Account Number:";
            // 
            // accountNumberTB
            // 
            this.accountNumberTB.Location = new System.Drawing.Point(110, 6);
            this.accountNumberTB.Name = "accountNumberTB";
            this.accountNumberTB.Size = new System.Drawing.Size(150, 20);
            this.accountNumberTB.TabIndex = 0;
            // 
            // poundsRadioButton
            // 
            this.poundsRadioButton.Location = new System.Drawing.Point(12, 34);
            this.poundsRadioButton.Name = "poundsRadioButton";
            this.poundsRadioButton.Size = new System.Drawing.Size(80, 18);
            this.poundsRadioButton.TabIndex = 1;
            this.poundsRadioButton.Text = "Pounds";
            // 
            // kilosRadioButton
            // 
            this.kilosRadioButton.Location = new System.Drawing.Point(110, 34);
            this.kilosRadioButton.Name = "kilosRadioButton";
            this.kilosRadioButton.Size = new System.Drawing.Size(80, 18);
            this.kilosRadioButton.TabIndex = 2;
            this.kilosRadioButton.Text = "Kilograms";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Name = "label2";
            this.label2.Text = "Exchange Rate:";
            // 
            // exchangeRateNUD
            // 
            this.exchangeRateNUD.DecimalPlaces = 4;
            this.exchangeRateNUD.Location = new System.Drawing.Point(110, 60);
            this.exchangeRateNUD.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.exchangeRateNUD.Name = "exchangeRateNUD";
            this.exchangeRateNUD.Size = new System.Drawing.Size(80, 20);
            this.exchangeRateNUD.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(104, 94);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(185, 94);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // ConfigureForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(272, 129);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.accountNumberTB);
            this.Controls.Add(this.poundsRadioButton);
            this.Controls.Add(this.kilosRadioButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.exchangeRateNUD);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CanShip Plus Settings";
            ((System.ComponentModel.ISupportInitialize)(this.exchangeRateNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
