/*
 * Collects the export settings for a dialog: the target path, all shown orders or only the
 * selected ones, and fulfill orders only. The caller can prefill the path through FileName and
 * then reads it with both flags after the form closes, checking the DialogResult set by OK or
 * Cancel. Enter and Esc map to those buttons.
 */
using System;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.UPSConnect
{
    /// <summary>
    /// Export options form: the file to write and which orders go into it.
    /// </summary>
    public class ExportForm : Form
    {
        private Label fileNameLabel;
        private TextBox fileNameTB;
        private Button fileNameButton;
        private CheckBox exportAllCheckBox;
        private CheckBox exportFulFillOnlyCheckBox;
        private Button buttonOK;
        private Button buttonCancel;
        private SaveFileDialog saveFileDialog;

        public ExportForm()
        {
            this.InitializeComponent();
        }

        public String FileName
        {
            get
            {
                return this.fileNameTB.Text;
            }
            // Lets the caller prefill the path before ShowDialog; the browse button and typing
            // overwrite it.
            set
            {
                this.fileNameTB.Text = value;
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

        private void fileNameButton_Click(Object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path goes into the box only on OK; Cancel keeps what was there.
                this.fileNameTB.Text = this.saveFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.fileNameTB = new System.Windows.Forms.TextBox();
            this.fileNameButton = new System.Windows.Forms.Button();
            this.exportAllCheckBox = new System.Windows.Forms.CheckBox();
            this.exportFulFillOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(12, 9);
            this.fileNameLabel.Text = "Export File:";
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
            this.exportAllCheckBox.Location = new System.Drawing.Point(12, 34);
            this.exportAllCheckBox.Name = "exportAllCheckBox";
            this.exportAllCheckBox.Size = new System.Drawing.Size(250, 18);
            this.exportAllCheckBox.TabIndex = 2;
            this.exportAllCheckBox.Text = "Export all orders shown";
            this.exportFulFillOnlyCheckBox.Checked = true;
            this.exportFulFillOnlyCheckBox.Location = new System.Drawing.Point(12, 58);
            this.exportFulFillOnlyCheckBox.Name = "exportFulFillOnlyCheckBox";
            this.exportFulFillOnlyCheckBox.Size = new System.Drawing.Size(250, 18);
            this.exportFulFillOnlyCheckBox.TabIndex = 3;
            this.exportFulFillOnlyCheckBox.Text = "Export fulfill orders only";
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
            this.saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(453, 121);
            this.Controls.AddRange(new Control[] { this.fileNameLabel, this.fileNameTB, this.fileNameButton, this.exportAllCheckBox, this.exportFulFillOnlyCheckBox, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UPS Connect Export";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
