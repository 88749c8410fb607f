/*
 * Dialog that collects the path of the XML file EST wrote back, along with two import options. The
 * caller shows it modally and, after an OK result, reads FileName, SkipShipped and SaveChanges.
 * Both option boxes start checked. Enter and Esc trigger OK and Cancel through AcceptButton and
 * CancelButton. Neither button validates the path, so the caller must handle an empty or
 * nonexistent file.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Import options form
    /// </summary>
    public class ImportForm : Form
    {
        private OpenFileDialog openFileDialog;
        private Label fileNameLabel;
        private TextBox fileNameTextBox;
        private Button browseButton;
        private CheckBox skipShippedCheckBox;
        private CheckBox saveChangesCheckBox;
        private Button buttonCancel;
        private Button buttonOK;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportForm" /> class
        /// </summary>
        public ImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The XML file EST wrote back.
        /// </summary>
        public string FileName
        {
            get
            {
                // The path is returned exactly as typed or browsed, with no trimming or existence
                // check.
                return this.fileNameTextBox.Text;
            }
        }

        /// <summary>
        /// When true, only orders already exported are updated; shipped ones are skipped.
        /// </summary>
        public bool SkipShipped
        {
            get
            {
                return this.skipShippedCheckBox.Checked;
            }
        }

        /// <summary>
        /// When true, the changes are transmitted once the import is complete.
        /// </summary>
        public bool SaveChanges
        {
            get
            {
                return this.saveChangesCheckBox.Checked;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // Cancelling the browse dialog leaves any path already in the box unchanged.
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.fileNameTextBox.Text = this.openFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.skipShippedCheckBox = new System.Windows.Forms.CheckBox();
            this.saveChangesCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "XML files (*.xml)|*.xml";
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.Location = new System.Drawing.Point(12, 15);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Text = "Import file:";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Location = new System.Drawing.Point(90, 12);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(220, 20);
            this.fileNameTextBox.TabIndex = 0;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(316, 10);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(27, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // skipShippedCheckBox
            // 
            this.skipShippedCheckBox.Checked = true;
            this.skipShippedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.skipShippedCheckBox.Location = new System.Drawing.Point(12, 42);
            this.skipShippedCheckBox.Name = "skipShippedCheckBox";
            this.skipShippedCheckBox.Size = new System.Drawing.Size(300, 18);
            this.skipShippedCheckBox.TabIndex = 2;
            this.skipShippedCheckBox.Text = "Only exported orders, skip shipped ones";
            // 
            // saveChangesCheckBox
            // 
            this.saveChangesCheckBox.Checked = true;
            this.saveChangesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveChangesCheckBox.Location = new System.Drawing.Point(12, 66);
            this.saveChangesCheckBox.Name = "saveChangesCheckBox";
            this.saveChangesCheckBox.Size = new System.Drawing.Size(300, 18);
            this.saveChangesCheckBox.TabIndex = 3;
            this.saveChangesCheckBox.Text = "Transmit changes when complete";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(268, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(187, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            // 
            // ImportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(355, 131);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.skipShippedCheckBox);
            this.Controls.Add(this.saveChangesCheckBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EST Desktop Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
