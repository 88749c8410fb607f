/*
 * A modal dialog that collects a text file path, typed or picked with the browse button, plus one
 * option. OK and Cancel close it through their DialogResult, after which callers read FileName and
 * DoNotUpdateShipped.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.ServiComex
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Import options form
    /// </summary>
    public class ImportForm : Form
    {
        private Label label1;
        private TextBox fileNameTB;
        private Button fileNameButton;
        private OpenFileDialog openFileDialog;
        private CheckBox doNotUpdateShippedCheckBox;
        private Button buttonOK;
        private Button buttonCancel;

        public ImportForm()
        {
            InitializeComponent();
        }

        public string FileName
        {
            get { return this.fileNameTB.Text; }
        }

        /// <summary>
        /// Starts true, because InitializeComponent checks the box.
        /// </summary>
        public bool DoNotUpdateShipped
        {
            get { return this.doNotUpdateShippedCheckBox.Checked; }
        }

        private void fileNameButton_Click(object sender, EventArgs e)
        {
            // A cancelled browse keeps the current path.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.fileNameTB.Text = openFileDialog.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.fileNameTB = new System.Windows.Forms.TextBox();
            this.fileNameButton = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.doNotUpdateShippedCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Import File:";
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
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // doNotUpdateShippedCheckBox
            // 
            this.doNotUpdateShippedCheckBox.Checked = true;
            this.doNotUpdateShippedCheckBox.Location = new System.Drawing.Point(12, 36);
            this.doNotUpdateShippedCheckBox.Name = "doNotUpdateShippedCheckBox";
            this.doNotUpdateShippedCheckBox.Size = new System.Drawing.Size(200, 18);
            this.doNotUpdateShippedCheckBox.TabIndex = 2;
            this.doNotUpdateShippedCheckBox.Text = "Do not update shipped orders";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(286, 60);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(367, 60);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // ImportForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(453, 94);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileNameTB);
            this.Controls.Add(this.fileNameButton);
            this.Controls.Add(this.doNotUpdateShippedCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ServiComex Import";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
