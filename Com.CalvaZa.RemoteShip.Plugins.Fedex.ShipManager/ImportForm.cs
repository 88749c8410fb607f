/*
 * Asks how an import should run. Once it is closed, Plugin reads the three checkbox states through
 * read-only properties in its Closing handler. All three boxes start checked. The transmit box
 * governs the clear box, so the import file can be cleared only when changes are also transmitted.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager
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
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components;
        private OpenFileDialog openFileDialog;
        private Button buttonCancel;
        private Button buttonOK;
        private CheckBox saveChangesCheckBox;
        private CheckBox skipShippedCheckBox;
        private System.Windows.Forms.CheckBox deleteFileCheckBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportForm" /> class
        /// </summary>
        public ImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True makes the import leave orders that are already marked shipped untouched.
        /// </summary>
        public bool SkipShipped
        {
            get
            {
                return this.skipShippedCheckBox.Checked;
            }
        }

        public bool SaveChanges
        {
            get
            {
                return this.saveChangesCheckBox.Checked;
            }
        }

        public bool ClearImportFile
        {
            get
            {
                return this.deleteFileCheckBox.Checked;
            }
        }

        private void saveChangesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment sets Checked first, then Enabled from the same value.
            // Unchecking transmit also unchecks and greys out clear. Rechecking transmit
            // re-enables clear and checks it again, whatever the user had chosen before.
            deleteFileCheckBox.Enabled = deleteFileCheckBox.Checked = saveChangesCheckBox.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.saveChangesCheckBox = new System.Windows.Forms.CheckBox();
            this.skipShippedCheckBox = new System.Windows.Forms.CheckBox();
            this.deleteFileCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Comma separated (*.csv)|*.csv";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(105, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(24, 96);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // saveChangesCheckBox
            // 
            this.saveChangesCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.saveChangesCheckBox.Checked = true;
            this.saveChangesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveChangesCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.saveChangesCheckBox.Location = new System.Drawing.Point(12, 36);
            this.saveChangesCheckBox.Name = "saveChangesCheckBox";
            this.saveChangesCheckBox.Size = new System.Drawing.Size(192, 18);
            this.saveChangesCheckBox.TabIndex = 19;
            this.saveChangesCheckBox.Text = "Transmit changes when complete";
            this.saveChangesCheckBox.UseVisualStyleBackColor = false;
            this.saveChangesCheckBox.CheckedChanged += new System.EventHandler(this.saveChangesCheckBox_CheckedChanged);
            // 
            // skipShippedCheckBox
            // 
            this.skipShippedCheckBox.Checked = true;
            this.skipShippedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.skipShippedCheckBox.Location = new System.Drawing.Point(12, 12);
            this.skipShippedCheckBox.Name = "skipShippedCheckBox";
            this.skipShippedCheckBox.Size = new System.Drawing.Size(139, 18);
            this.skipShippedCheckBox.TabIndex = 18;
            this.skipShippedCheckBox.Text = "Skip Shipped Orders";
            // 
            // deleteFileCheckBox
            // 
            this.deleteFileCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.deleteFileCheckBox.Checked = true;
            this.deleteFileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.deleteFileCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deleteFileCheckBox.Location = new System.Drawing.Point(12, 60);
            this.deleteFileCheckBox.Name = "deleteFileCheckBox";
            this.deleteFileCheckBox.Size = new System.Drawing.Size(192, 18);
            this.deleteFileCheckBox.TabIndex = 20;
            this.deleteFileCheckBox.Text = "Clear Import File";
            this.deleteFileCheckBox.UseVisualStyleBackColor = false;
            // 
            // ImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(205, 131);
            this.Controls.Add(this.deleteFileCheckBox);
            this.Controls.Add(this.saveChangesCheckBox);
            this.Controls.Add(this.skipShippedCheckBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fedex Import";
            this.ResumeLayout(false);

        }
    }
}
