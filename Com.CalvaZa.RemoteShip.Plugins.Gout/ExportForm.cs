/*
 * Modal dialog that collects an export file path and two flags; the OK and Cancel buttons set
 * DialogResult, and the plugin's Closing handler reads FileName, ExportAll and ExportFulFillOnly
 * before the form is disposed. The properties read the controls live, so they reflect whatever the
 * user left in them at close.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Gout
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Export options form
    /// </summary>
    public class ExportForm : Form
    {
        private Label label1;
        private TextBox fileNameTB;
        private Button browseButton;
        private CheckBox exportAllCheckBox;
        private CheckBox exportFulFillOnlyCheckBox;
        private Button buttonOK;
        private Button buttonCancel;
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportForm" /> class
        /// </summary>
        public ExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text as typed or filled by the browse dialog; it may be empty, which the
        /// plugin's Closing handler rejects.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileNameTB.Text;
            }
        }

        /// <summary>
        /// When true, all orders shown in the grid are exported instead of the selected ones.
        /// </summary>
        public bool ExportAll
        {
            get
            {
                return this.exportAllCheckBox.Checked;
            }
        }

        /// <summary>
        /// The box is not checked in the designer code, so this starts false.
        /// </summary>
        public bool ExportFulFillOnly
        {
            get
            {
                return this.exportFulFillOnlyCheckBox.Checked;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // Cancelling the save dialog leaves the current text unchanged.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.fileNameTB.Text = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.fileNameTB = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.exportAllCheckBox = new System.Windows.Forms.CheckBox();
            this.exportFulFillOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "File:";
            // 
            // fileNameTB
            // 
            this.fileNameTB.Location = new System.Drawing.Point(50, 6);
            this.fileNameTB.Name = "fileNameTB";
            this.fileNameTB.Size = new System.Drawing.Size(300, 20);
            this.fileNameTB.TabIndex = 0;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(353, 5);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(28, 20);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // exportAllCheckBox
            // 
            this.exportAllCheckBox.Location = new System.Drawing.Point(12, 34);
            this.exportAllCheckBox.Name = "exportAllCheckBox";
            this.exportAllCheckBox.Size = new System.Drawing.Size(200, 18);
            this.exportAllCheckBox.TabIndex = 2;
            this.exportAllCheckBox.Text = "Export all orders";
            // 
            // exportFulFillOnlyCheckBox
            // 
            this.exportFulFillOnlyCheckBox.Location = new System.Drawing.Point(12, 58);
            this.exportFulFillOnlyCheckBox.Name = "exportFulFillOnlyCheckBox";
            this.exportFulFillOnlyCheckBox.Size = new System.Drawing.Size(200, 18);
            this.exportFulFillOnlyCheckBox.TabIndex = 3;
            this.exportFulFillOnlyCheckBox.Text = "Export processed orders only";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(225, 88);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(306, 88);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Comma separated (*.csv)|*.csv";
            // 
            // ExportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(393, 123);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileNameTB);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.exportAllCheckBox);
            this.Controls.Add(this.exportFulFillOnlyCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gout Export";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
