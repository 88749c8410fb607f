/*
 * Collects two export paths, one for the shipment file and one for the invoice file, plus the
 * flags for all shown orders and fulfill orders only. The caller reads ShipFileName, InvFileName
 * and both flags after the form closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.WorldEase
{
    /// <summary>
    /// Export options form: the shipment and invoice files to write and which orders go into them.
    /// </summary>
    public class ExportForm : Form
    {
        private Label shipFileNameLabel;
        private TextBox shipFileNameTB;
        private Button shipFileNameButton;
        private Label invFileNameLabel;
        private TextBox invFileNameTB;
        private Button invFileNameButton;
        private CheckBox exportAllCheckBox;
        private CheckBox exportFulFillOnlyCheckBox;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// One dialog serves both browse buttons, and its FileName keeps the last choice, so the
        /// second browse opens with the first path.
        /// </summary>
        private SaveFileDialog saveFileDialog;

        public ExportForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returned as typed, with no check; it can be empty or the same as InvFileName.
        /// </summary>
        public String ShipFileName
        {
            get
            {
                return this.shipFileNameTB.Text;
            }
        }

        /// <summary>
        /// Returned as typed, with no check, like ShipFileName.
        /// </summary>
        public String InvFileName
        {
            get
            {
                return this.invFileNameTB.Text;
            }
        }

        /// <summary>
        /// When true, every order shown is exported; otherwise only the selected ones.
        /// </summary>
        public Boolean ExportAll
        {
            get
            {
                return this.exportAllCheckBox.Checked;
            }
        }

        public Boolean ExportFulFillOnly
        {
            get
            {
                return this.exportFulFillOnlyCheckBox.Checked;
            }
        }

        /// <summary>
        /// Fills only the shipment box; on cancel it stays unchanged.
        /// </summary>
        private void shipFileNameButton_Click(Object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.shipFileNameTB.Text = this.saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Fills only the invoice box; on cancel it stays unchanged.
        /// </summary>
        private void invFileNameButton_Click(Object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.invFileNameTB.Text = this.saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// The invoice row sits 26 pixels below the shipment row, and the later controls move down
        /// by the same amount.
        /// </summary>
        private void InitializeComponent()
        {
            this.shipFileNameLabel = new System.Windows.Forms.Label();
            this.shipFileNameTB = new System.Windows.Forms.TextBox();
            this.shipFileNameButton = new System.Windows.Forms.Button();
            this.invFileNameLabel = new System.Windows.Forms.Label();
            this.invFileNameTB = new System.Windows.Forms.TextBox();
            this.invFileNameButton = new System.Windows.Forms.Button();
            this.exportAllCheckBox = new System.Windows.Forms.CheckBox();
            this.exportFulFillOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            this.shipFileNameLabel.AutoSize = true;
            this.shipFileNameLabel.Location = new System.Drawing.Point(12, 9);
            this.shipFileNameLabel.Text = "Shipment File:";
            this.shipFileNameTB.Location = new System.Drawing.Point(96, 6);
            this.shipFileNameTB.Name = "shipFileNameTB";
            this.shipFileNameTB.Size = new System.Drawing.Size(315, 20);
            this.shipFileNameTB.TabIndex = 0;
            this.shipFileNameButton.Location = new System.Drawing.Point(414, 5);
            this.shipFileNameButton.Size = new System.Drawing.Size(28, 20);
            this.shipFileNameButton.TabIndex = 1;
            this.shipFileNameButton.Text = "...";
            this.shipFileNameButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.shipFileNameButton.Click += new System.EventHandler(this.shipFileNameButton_Click);
            this.invFileNameLabel.AutoSize = true;
            this.invFileNameLabel.Location = new System.Drawing.Point(12, 35);
            this.invFileNameLabel.Text = "Invoice File:";
            this.invFileNameTB.Location = new System.Drawing.Point(96, 32);
            this.invFileNameTB.Name = "invFileNameTB";
            this.invFileNameTB.Size = new System.Drawing.Size(315, 20);
            this.invFileNameTB.TabIndex = 2;
            this.invFileNameButton.Location = new System.Drawing.Point(414, 31);
            this.invFileNameButton.Size = new System.Drawing.Size(28, 20);
            this.invFileNameButton.TabIndex = 3;
            this.invFileNameButton.Text = "...";
            this.invFileNameButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.invFileNameButton.Click += new System.EventHandler(this.invFileNameButton_Click);
            this.exportAllCheckBox.Location = new System.Drawing.Point(12, 60);
            this.exportAllCheckBox.Name = "exportAllCheckBox";
            this.exportAllCheckBox.Size = new System.Drawing.Size(250, 18);
            this.exportAllCheckBox.TabIndex = 4;
            this.exportAllCheckBox.Text = "Export all orders shown";
            this.exportFulFillOnlyCheckBox.Checked = true;
            this.exportFulFillOnlyCheckBox.Location = new System.Drawing.Point(12, 84);
            this.exportFulFillOnlyCheckBox.Name = "exportFulFillOnlyCheckBox";
            this.exportFulFillOnlyCheckBox.Size = new System.Drawing.Size(250, 18);
            this.exportFulFillOnlyCheckBox.TabIndex = 5;
            this.exportFulFillOnlyCheckBox.Text = "Export fulfill orders only";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(283, 112);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(367, 112);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.saveFileDialog.Filter = "Comma separated (*.csv)|*.csv";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(453, 147);
            this.Controls.AddRange(new Control[] { this.shipFileNameLabel, this.shipFileNameTB, this.shipFileNameButton, this.invFileNameLabel, this.invFileNameTB, this.invFileNameButton, this.exportAllCheckBox, this.exportFulFillOnlyCheckBox, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WorldEase Export";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
