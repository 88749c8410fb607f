/*
 * Collects three output file paths and an export-all flag, which the caller reads through the
 * read-only properties once the dialog has closed. The Tag of each browse button holds its text
 * box, so one shared click handler and one save dialog fill the box that belongs to whichever
 * button was clicked. Paths come back exactly as typed or picked, and an untouched box gives an
 * empty string.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Comando
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Export options form: the address, label and item files
    /// </summary>
    public class ExportForm : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox exportFileTB;
        private TextBox printFileTB;
        private TextBox itemFileTB;
        private Button exportFileButton;
        private Button printFileButton;
        private Button itemFileButton;
        private SaveFileDialog saveFileDialog;
        private CheckBox exportAllCheckBox;
        private Button buttonOK;
        private Button buttonCancel;

        public ExportForm()
        {
            InitializeComponent();
        }

        public string ExportFile
        {
            get { return this.exportFileTB.Text; }
        }

        public string PrintFile
        {
            get { return this.printFileTB.Text; }
        }

        public string ItemFile
        {
            get { return this.itemFileTB.Text; }
        }

        public bool ExportAll
        {
            get { return this.exportAllCheckBox.Checked; }
        }

        /// <summary>
        /// Cancelling the save dialog leaves the box's current text unchanged.
        /// </summary>
        private void fileButton_Click(object sender, EventArgs e)
        {
            // Each browse button carries its text box in Tag.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ((TextBox)((Button)sender).Tag).Text = saveFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.exportFileTB = new System.Windows.Forms.TextBox();
            this.printFileTB = new System.Windows.Forms.TextBox();
            this.itemFileTB = new System.Windows.Forms.TextBox();
            this.exportFileButton = new System.Windows.Forms.Button();
            this.printFileButton = new System.Windows.Forms.Button();
            this.itemFileButton = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportAllCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels, file boxes and browse buttons
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Address File:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Text = "Label File:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Text = "Item File:";
            this.exportFileTB.Location = new System.Drawing.Point(86, 6);
            this.exportFileTB.Name = "exportFileTB";
            this.exportFileTB.Size = new System.Drawing.Size(325, 20);
            this.exportFileTB.TabIndex = 0;
            this.printFileTB.Location = new System.Drawing.Point(86, 32);
            this.printFileTB.Name = "printFileTB";
            this.printFileTB.Size = new System.Drawing.Size(325, 20);
            this.printFileTB.TabIndex = 2;
            this.itemFileTB.Location = new System.Drawing.Point(86, 58);
            this.itemFileTB.Name = "itemFileTB";
            this.itemFileTB.Size = new System.Drawing.Size(325, 20);
            this.itemFileTB.TabIndex = 4;
            this.exportFileButton.Location = new System.Drawing.Point(414, 5);
            this.exportFileButton.Name = "exportFileButton";
            this.exportFileButton.Size = new System.Drawing.Size(28, 20);
            this.exportFileButton.TabIndex = 1;
            this.exportFileButton.Text = "...";
            this.exportFileButton.Tag = this.exportFileTB;
            this.exportFileButton.Click += new System.EventHandler(this.fileButton_Click);
            this.printFileButton.Location = new System.Drawing.Point(414, 31);
            this.printFileButton.Name = "printFileButton";
            this.printFileButton.Size = new System.Drawing.Size(28, 20);
            this.printFileButton.TabIndex = 3;
            this.printFileButton.Text = "...";
            this.printFileButton.Tag = this.printFileTB;
            this.printFileButton.Click += new System.EventHandler(this.fileButton_Click);
            this.itemFileButton.Location = new System.Drawing.Point(414, 57);
            this.itemFileButton.Name = "itemFileButton";
            this.itemFileButton.Size = new System.Drawing.Size(28, 20);
            this.itemFileButton.TabIndex = 5;
            this.itemFileButton.Text = "...";
            this.itemFileButton.Tag = this.itemFileTB;
            this.itemFileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // exportAllCheckBox
            // 
            this.exportAllCheckBox.Location = new System.Drawing.Point(12, 84);
            this.exportAllCheckBox.Name = "exportAllCheckBox";
            this.exportAllCheckBox.Size = new System.Drawing.Size(200, 18);
            this.exportAllCheckBox.TabIndex = 6;
            this.exportAllCheckBox.Text = "Export all orders in the list";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(286, 108);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(367, 108);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            // 
            // ExportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(453, 142);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.exportFileTB);
            this.Controls.Add(this.printFileTB);
            this.Controls.Add(this.itemFileTB);
            this.Controls.Add(this.exportFileButton);
            this.Controls.Add(this.printFileButton);
            this.Controls.Add(this.itemFileButton);
            this.Controls.Add(this.exportAllCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comando Export";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
