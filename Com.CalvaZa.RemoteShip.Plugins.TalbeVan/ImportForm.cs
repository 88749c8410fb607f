/*
 * A modal options dialog for importing a spreadsheet. The user types or browses to an .xls path
 * and sets two checkboxes, and the three read-only properties expose those control values. The OK
 * and Cancel buttons carry DialogResult values and are the form's accept and cancel buttons, so
 * Enter or Escape closes the dialog with that result.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.TalbeVan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Import options form
    /// </summary>
    public class ImportForm : Form
    {
        private Label label1;
        private TextBox fileNameTB;
        private Button browseButton;
        private CheckBox pendingShipOnlyCheckBox;
        private CheckBox saveChangesCheckBox;
        private Button buttonOK;
        private Button buttonCancel;
        private OpenFileDialog openFileDialog;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportForm" /> class
        /// </summary>
        public ImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the text box contents as they stand, with no check, so an empty or hand-typed
        /// path reaches the caller unchanged.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileNameTB.Text;
            }
        }

        /// <summary>
        /// When true, only pending-ship orders are marked shipped.
        /// </summary>
        public bool PendingShipOnly
        {
            get
            {
                return this.pendingShipOnlyCheckBox.Checked;
            }
        }

        public bool SaveChanges
        {
            get
            {
                return this.saveChangesCheckBox.Checked;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // If the file dialog is cancelled, the text box keeps its earlier value.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.fileNameTB.Text = openFileDialog.FileName;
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
            this.pendingShipOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.saveChangesCheckBox = new System.Windows.Forms.CheckBox();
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
            // pendingShipOnlyCheckBox
            // 
            this.pendingShipOnlyCheckBox.Checked = true;
            this.pendingShipOnlyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pendingShipOnlyCheckBox.Location = new System.Drawing.Point(12, 34);
            this.pendingShipOnlyCheckBox.Name = "pendingShipOnlyCheckBox";
            this.pendingShipOnlyCheckBox.Size = new System.Drawing.Size(200, 18);
            this.pendingShipOnlyCheckBox.TabIndex = 2;
            this.pendingShipOnlyCheckBox.Text = "Pending ship orders only";
            // 
            // saveChangesCheckBox
            // 
            this.saveChangesCheckBox.Checked = true;
            this.saveChangesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveChangesCheckBox.Location = new System.Drawing.Point(12, 58);
            this.saveChangesCheckBox.Name = "saveChangesCheckBox";
            this.saveChangesCheckBox.Size = new System.Drawing.Size(200, 18);
            this.saveChangesCheckBox.TabIndex = 3;
            this.saveChangesCheckBox.Text = "Transmit changes when complete";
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
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Excel 97-2003 (*.xls)|*.xls";
            // 
            // ImportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(393, 123);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileNameTB);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.pendingShipOnlyCheckBox);
            this.Controls.Add(this.saveChangesCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TalbeVan Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
