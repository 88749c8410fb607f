/*
 * Collects export options: a target path, typed or picked through a save dialog limited to .xls
 * files, plus two check boxes. OK and Cancel set the dialog result, and the plug-in reads these
 * properties while the form is closing.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.BrideTor
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Export options form
    /// </summary>
    public class ExportForm : Form
    {
        private Label label1;
        private TextBox fileNameTB;
        private Button fileNameButton;
        private SaveFileDialog saveFileDialog;
        private CheckBox exportFulFillOnlyCheckBox;
        private CheckBox exportAllCheckBox;
        private Button buttonOK;
        private Button buttonCancel;

        public ExportForm()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get { return this.fileNameTB.Text; }
        }

        /// <summary>
        /// Checked by default, so fulfilment-only export applies unless the user clears it.
        /// </summary>
        public bool ExportFulFillOnly
        {
            get { return this.exportFulFillOnlyCheckBox.Checked; }
        }

        public bool ExportAll
        {
            get { return this.exportAllCheckBox.Checked; }
        }

        /// <summary>
        /// A cancelled dialog leaves any typed name unchanged.
        /// </summary>
        private void fileNameButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.fileNameTB.Text = saveFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.fileNameTB = new System.Windows.Forms.TextBox();
            this.fileNameButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportFulFillOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.exportAllCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Export File:";
            // 
            // fileNameTB
            // 
            this.fileNameTB.Location = new System.Drawing.Point(86, 6);
            this.fileNameTB.Name = "fileNameTB";
            this.fileNameTB.Size = new System.Drawing.Size(325, 20);
            this.fileNameTB.TabIndex = 0;
            // 
            // fileNameButton
            // 
            this.fileNameButton.Location = new System.Drawing.Point(414, 5);
            this.fileNameButton.Name = "fileNameButton";
            this.fileNameButton.Size = new System.Drawing.Size(28, 20);
            this.fileNameButton.TabIndex = 1;
            this.fileNameButton.Text = "...";
            this.fileNameButton.Click += new System.EventHandler(this.fileNameButton_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
            // 
            // exportFulFillOnlyCheckBox
            // 
            this.exportFulFillOnlyCheckBox.Checked = true;
            this.exportFulFillOnlyCheckBox.Location = new System.Drawing.Point(12, 36);
            this.exportFulFillOnlyCheckBox.Name = "exportFulFillOnlyCheckBox";
            this.exportFulFillOnlyCheckBox.Size = new System.Drawing.Size(200, 18);
            this.exportFulFillOnlyCheckBox.TabIndex = 2;
            this.exportFulFillOnlyCheckBox.Text = "Export fulfill orders only";
            // 
            // exportAllCheckBox
            // 
            this.exportAllCheckBox.Location = new System.Drawing.Point(12, 60);
            this.exportAllCheckBox.Name = "exportAllCheckBox";
            this.exportAllCheckBox.Size = new System.Drawing.Size(200, 18);
            this.exportAllCheckBox.TabIndex = 3;
            this.exportAllCheckBox.Text = "Export all orders in the list";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(286, 84);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(367, 84);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // ExportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(453, 118);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileNameTB);
            this.Controls.Add(this.fileNameButton);
            this.Controls.Add(this.exportFulFillOnlyCheckBox);
            this.Controls.Add(this.exportAllCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TH Logistics Export";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
