/*
 * Lets the user pick the paths of the export and import CSV files and keeps them in the user
 * settings. The constructor fills the two text boxes from the stored settings, and each browse
 * button puts a chosen path into its box. Closing with OK writes both boxes back and saves them;
 * any other result leaves the stored settings as they were. Plugin opens it modally from
 * Configure, and from Export when a path is not set.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form to configure the export and import files
    /// </summary>
	public class ConfigureForm : Form
	{
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private Label label1;
        private TextBox exportFileTB;
        private SaveFileDialog saveFileDialog;
        private Button exportFileButton;
        private Button importFileButton;
        private Label label5;
        private TextBox importFileTB;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureForm" /> class
        /// </summary>
        public ConfigureForm()
        {
            // InitializeComponent must run first, because it creates the text boxes filled on the
            // next two lines; the boxes show whatever paths were last saved.
            InitializeComponent();
            this.exportFileTB.Text = global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ExportFile;
            this.importFileTB.Text = global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ImportFile;
        }

        /// <summary>
        /// Override of closing event
        /// </summary>
        /// <param name="e">Event Args</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // DialogResult is OK only when the OK button closed the form, since that button
            // carries DialogResult.OK. Both paths are then copied even if blank, and Save persists
            // them for later sessions.
            if ( this.DialogResult == System.Windows.Forms.DialogResult.OK )
            {
                global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ExportFile = this.exportFileTB.Text;
                global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.ImportFile = this.importFileTB.Text;
                global::Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager.Properties.Settings.Default.Save();
            }

            base.OnClosing (e);
        }

        /// <summary>
        /// The chosen path only fills the text box, and nothing is stored until the form closes
        /// with OK. Cancelling the file dialog leaves the box unchanged, and the dialog's filter
        /// limits the choice to .csv files.
        /// </summary>
        private void exportFileButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.exportFileTB.Text = saveFileDialog.FileName;
            }
        }

        private void importFileButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.importFileTB.Text = saveFileDialog.FileName;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigureForm));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.exportFileTB = new System.Windows.Forms.TextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportFileButton = new System.Windows.Forms.Button();
            this.importFileButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.importFileTB = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(233, 68);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(144, 68);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Export File:";
            // 
            // exportFileTB
            // 
            this.exportFileTB.Location = new System.Drawing.Point(86, 6);
            this.exportFileTB.Name = "exportFileTB";
            this.exportFileTB.Size = new System.Drawing.Size(325, 20);
            this.exportFileTB.TabIndex = 0;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Comma separated (*.csv)|*.csv";
            // 
            // exportFileButton
            // 
            this.exportFileButton.Location = new System.Drawing.Point(414, 5);
            this.exportFileButton.Margin = new System.Windows.Forms.Padding(0);
            this.exportFileButton.Name = "exportFileButton";
            this.exportFileButton.Size = new System.Drawing.Size(28, 20);
            this.exportFileButton.TabIndex = 18;
            this.exportFileButton.Text = "...";
            this.exportFileButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.exportFileButton.UseVisualStyleBackColor = true;
            this.exportFileButton.Click += new System.EventHandler(this.exportFileButton_Click);
            // 
            // importFileButton
            // 
            this.importFileButton.Location = new System.Drawing.Point(414, 31);
            this.importFileButton.Margin = new System.Windows.Forms.Padding(0);
            this.importFileButton.Name = "importFileButton";
            this.importFileButton.Size = new System.Drawing.Size(28, 20);
            this.importFileButton.TabIndex = 21;
            this.importFileButton.Text = "...";
            this.importFileButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.importFileButton.UseVisualStyleBackColor = true;
            this.importFileButton.Click += new System.EventHandler(this.importFileButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Import File:";
            // 
            // importFileTB
            // 
            this.importFileTB.Location = new System.Drawing.Point(86, 32);
            this.importFileTB.Name = "importFileTB";
            this.importFileTB.Size = new System.Drawing.Size(325, 20);
            this.importFileTB.TabIndex = 19;
            // 
            // ConfigureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(453, 106);
            this.Controls.Add(this.importFileButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.importFileTB);
            this.Controls.Add(this.exportFileButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.exportFileTB);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fedex Ship Manager Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
