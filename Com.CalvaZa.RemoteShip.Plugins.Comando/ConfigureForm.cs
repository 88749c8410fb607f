/*
 * Loads the account number, the fixed-weight flag and the fixed weight from the application
 * settings into a small dialog, and writes them back and saves them only when the dialog closes
 * with OK. InitializeComponent has to run first in the constructor, because the control fields
 * stay null until it creates them. Cancel or a plain close writes nothing back, so the stored
 * settings keep their old values.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Comando
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Form to configure the account number and the fixed label weight
    /// </summary>
    public class ConfigureForm : Form
    {
        private Label label1;
        private TextBox accountNumberTB;
        private CheckBox useFixedWeightCheckBox;
        private NumericUpDown fixedWeightNUD;
        private Button buttonOK;
        private Button buttonCancel;

        public ConfigureForm()
        {
            InitializeComponent();
            this.accountNumberTB.Text = Properties.Settings.Default.AccountNumber;
            this.useFixedWeightCheckBox.Checked = Properties.Settings.Default.UseFixedWeight;
            // A stored weight outside 0 to 1000 makes this assignment throw, because the control's
            // Maximum is 1000 and its Minimum is left at the default 0.
            this.fixedWeightNUD.Value = Properties.Settings.Default.FixedWeight;
        }

        /// <summary>
        /// Only an OK close writes the values back and saves them.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                Properties.Settings.Default.AccountNumber = this.accountNumberTB.Text;
                Properties.Settings.Default.UseFixedWeight = this.useFixedWeightCheckBox.Checked;
                Properties.Settings.Default.FixedWeight = this.fixedWeightNUD.Value;
                Properties.Settings.Default.Save();
            }

            base.OnClosing(e);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.accountNumberTB = new System.Windows.Forms.TextBox();
            this.useFixedWeightCheckBox = new System.Windows.Forms.CheckBox();
            this.fixedWeightNUD = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fixedWeightNUD)).BeginInit();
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
            this.accountNumberTB.Size = new System.Drawing.Size(160, 20);
            this.accountNumberTB.TabIndex = 0;
            // 
            // useFixedWeightCheckBox
            // 
            this.useFixedWeightCheckBox.Location = new System.Drawing.Point(12, 34);
            this.useFixedWeightCheckBox.Name = "useFixedWeightCheckBox";
            this.useFixedWeightCheckBox.Size = new System.Drawing.Size(160, 18);
            this.useFixedWeightCheckBox.TabIndex = 1;
            this.useFixedWeightCheckBox.Text = "Use fixed weight (kg):";
            // 
            // fixedWeightNUD
            // 
            this.fixedWeightNUD.DecimalPlaces = 2;
            this.fixedWeightNUD.Location = new System.Drawing.Point(180, 32);
            this.fixedWeightNUD.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.fixedWeightNUD.Name = "fixedWeightNUD";
            this.fixedWeightNUD.Size = new System.Drawing.Size(90, 20);
            this.fixedWeightNUD.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(114, 62);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(195, 62);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // ConfigureForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(282, 96);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.accountNumberTB);
            this.Controls.Add(this.useFixedWeightCheckBox);
            this.Controls.Add(this.fixedWeightNUD);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comando Settings";
            ((System.ComponentModel.ISupportInitialize)(this.fixedWeightNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
