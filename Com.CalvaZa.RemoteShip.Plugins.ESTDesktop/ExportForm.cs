/*
 * Collects the export file path and two order-selection options in a fixed-size dialog. OK and
 * Cancel close it through their DialogResult values, which Enter and Escape also trigger, and
 * callers then read the three properties for the controls' current state. The browse button fills
 * the path box from a save dialog filtered to .xml files.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.ESTDesktop
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Export options form
    /// </summary>
    public class ExportForm : Form
    {
        private SaveFileDialog saveFileDialog;
        private Label fileNameLabel;
        private TextBox fileNameTextBox;
        private Button browseButton;
        private CheckBox exportAllCheckBox;
        private CheckBox fulFillOnlyCheckBox;
        private Button buttonCancel;
        private Button buttonOK;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportForm" /> class
        /// </summary>
        public ExportForm()
        {
            // Creates every control; the properties dereference these fields, so they must not be
            // read before this runs.
            InitializeComponent();
        }

        /// <summary>
        /// The XML file the delivery requests are written to.
        /// </summary>
        public string FileName
        {
            get
            {
                // Returns the text exactly as typed: it may be empty or lack the .xml extension,
                // because only the browse dialog adds that default.
                return this.fileNameTextBox.Text;
            }
        }

        /// <summary>
        /// When true, every order shown is exported; otherwise only the selected ones.
        /// </summary>
        public bool ExportAll
        {
            get
            {
                return this.exportAllCheckBox.Checked;
            }
        }

        /// <summary>
        /// When true, only orders ready to ship are exported.
        /// </summary>
        public bool ExportFulFillOnly
        {
            get
            {
                return this.fulFillOnlyCheckBox.Checked;
            }
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // If the save dialog is cancelled, the path already in the box stays unchanged.
            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.fileNameTextBox.Text = this.saveFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.exportAllCheckBox = new System.Windows.Forms.CheckBox();
            this.fulFillOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "XML files (*.xml)|*.xml";
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.Location = new System.Drawing.Point(12, 15);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Text = "Export file:";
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
            // exportAllCheckBox
            // 
            this.exportAllCheckBox.Location = new System.Drawing.Point(12, 42);
            this.exportAllCheckBox.Name = "exportAllCheckBox";
            this.exportAllCheckBox.Size = new System.Drawing.Size(300, 18);
            this.exportAllCheckBox.TabIndex = 2;
            this.exportAllCheckBox.Text = "Export all orders shown";
            // 
            // fulFillOnlyCheckBox
            // 
            this.fulFillOnlyCheckBox.Location = new System.Drawing.Point(12, 66);
            this.fulFillOnlyCheckBox.Name = "fulFillOnlyCheckBox";
            this.fulFillOnlyCheckBox.Size = new System.Drawing.Size(300, 18);
            this.fulFillOnlyCheckBox.TabIndex = 3;
            this.fulFillOnlyCheckBox.Text = "Export ready to ship orders only";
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
            // ExportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(355, 131);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.fileNameTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.exportAllCheckBox);
            this.Controls.Add(this.fulFillOnlyCheckBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EST Desktop Export";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
