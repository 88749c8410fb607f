/*
 * Shows a fixed tool-window dialog, centred on its parent, where the user picks a .csv file and
 * two import options that start checked. The properties return each control's current value, so
 * reading them after the dialog closes gives the user's final choices.
 */
using System;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.UPSConnect
{
    /// <summary>
    /// Import options form: the tracking file to read and how its rows are applied.
    /// </summary>
    public class ImportForm : Form
    {
        private Label fileNameLabel;
        private TextBox fileNameTB;
        private Button fileNameButton;
        private CheckBox pendingShipOnlyCheckBox;
        private CheckBox saveChangesCheckBox;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog;

        public ImportForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the raw text box value, which may be empty or typed by hand, since nothing here
        /// validates it.
        /// </summary>
        public String FileName
        {
            get
            {
                return this.fileNameTB.Text;
            }
        }

        /// <summary>
        /// When true, only orders pending shipment are marked shipped.
        /// </summary>
        public Boolean PendingShipOnly
        {
            get
            {
                return this.pendingShipOnlyCheckBox.Checked;
            }
        }

        public Boolean SaveChanges
        {
            get
            {
                return this.saveChangesCheckBox.Checked;
            }
        }

        private void fileNameButton_Click(Object sender, EventArgs e)
        {
            // The path is replaced only when the file dialog returns OK; cancelling leaves any
            // typed text alone.
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.fileNameTB.Text = this.openFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.fileNameTB = new System.Windows.Forms.TextBox();
            this.fileNameButton = new System.Windows.Forms.Button();
            this.pendingShipOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.saveChangesCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(12, 9);
            this.fileNameLabel.Text = "Import File:";
            this.fileNameTB.Location = new System.Drawing.Point(86, 6);
            this.fileNameTB.Name = "fileNameTB";
            this.fileNameTB.Size = new System.Drawing.Size(325, 20);
            this.fileNameTB.TabIndex = 0;
            this.fileNameButton.Location = new System.Drawing.Point(414, 5);
            this.fileNameButton.Size = new System.Drawing.Size(28, 20);
            this.fileNameButton.TabIndex = 1;
            this.fileNameButton.Text = "...";
            this.fileNameButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.fileNameButton.Click += new System.EventHandler(this.fileNameButton_Click);
            this.pendingShipOnlyCheckBox.Checked = true;
            this.pendingShipOnlyCheckBox.Location = new System.Drawing.Point(12, 34);
            this.pendingShipOnlyCheckBox.Name = "pendingShipOnlyCheckBox";
            this.pendingShipOnlyCheckBox.Size = new System.Drawing.Size(250, 18);
            this.pendingShipOnlyCheckBox.TabIndex = 2;
            this.pendingShipOnlyCheckBox.Text = "Pending ship orders only";
            this.saveChangesCheckBox.Checked = true;
            this.saveChangesCheckBox.Location = new System.Drawing.Point(12, 58);
            this.saveChangesCheckBox.Name = "saveChangesCheckBox";
            this.saveChangesCheckBox.Size = new System.Drawing.Size(250, 18);
            this.saveChangesCheckBox.TabIndex = 3;
            this.saveChangesCheckBox.Text = "Transmit changes when complete";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(283, 86);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(367, 86);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.openFileDialog.Filter = "Comma separated (*.csv)|*.csv";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(453, 121);
            this.Controls.AddRange(new Control[] { this.fileNameLabel, this.fileNameTB, this.fileNameButton, this.pendingShipOnlyCheckBox, this.saveChangesCheckBox, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UPS Connect Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
