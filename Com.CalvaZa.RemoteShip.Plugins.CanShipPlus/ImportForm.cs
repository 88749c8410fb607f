/*
 * A modal dialog that asks for a .csv manifest and whether to skip shipped orders. Browsing fills
 * the text box, and OK or Cancel closes the form with the matching DialogResult. After that the
 * caller reads FileName and SkipShipped.
 */
using System;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.CanShipPlus {
    /// <summary>
    /// Import options form
    /// </summary>
    public class ImportForm : Form {
        private Label label1;
        private TextBox fileNameTB;
        private Button browseButton;
        private CheckBox skipShippedCheckBox;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog;

        public ImportForm() {
            InitializeComponent();
        }

        /// <summary>
        /// The file name is whatever the text box holds; it is not checked to exist and may be
        /// empty.
        /// </summary>
        public string FileName {
            get { return fileNameTB.Text; }
        }

        /// <summary>
        /// When true, orders already marked shipped keep their tracking, date, weight and price.
        /// </summary>
        public bool SkipShipped {
            // InitializeComponent checks the box, so this is true unless the user clears it.
            get { return skipShippedCheckBox.Checked; }
        }

        private void browseButton_Click(object sender, EventArgs e) {
            // A cancelled browse leaves the earlier text in place.
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                fileNameTB.Text = openFileDialog.FileName;
            }
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.fileNameTB = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.skipShippedCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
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
            // skipShippedCheckBox
            // 
            this.skipShippedCheckBox.Checked = true;
            this.skipShippedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.skipShippedCheckBox.Location = new System.Drawing.Point(12, 34);
            this.skipShippedCheckBox.Name = "skipShippedCheckBox";
            this.skipShippedCheckBox.Size = new System.Drawing.Size(200, 18);
            this.skipShippedCheckBox.TabIndex = 2;
            this.skipShippedCheckBox.Text = "Skip Shipped Orders";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(225, 64);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(306, 64);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Comma separated (*.csv)|*.csv";
            // 
            // ImportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(393, 99);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileNameTB);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.skipShippedCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CanShip Plus Import Manifest";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
