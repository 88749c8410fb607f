/*
 * Lets the user edit a stored shipper code in a small dialog. The constructor fills the text box
 * from saved settings, and closing with OK writes the text back and saves it, while Cancel or any
 * other close drops the edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.CalvaZa.RemoteShip.Plugins.UPS.Properties;

namespace Com.CalvaZa.RemoteShip.Plugins.UPS
{
    /// <summary>
    /// Form to configure the shipper code
    /// </summary>
    public class ConfigureForm : Form
    {
        private Label shipperCodeLabel;
        private TextBox shipperCodeTB;
        private Button buttonOK;
        private Button buttonCancel;

        public ConfigureForm()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, which creates the text box.
            this.shipperCodeTB.Text = Settings.Default.ShipperCode;
        }

        /// <summary>
        /// Only an OK close saves the shipper code.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The result is OK from the OK button or from Enter, since it is the AcceptButton.
            // Escape gives Cancel.
            if (this.DialogResult == DialogResult.OK)
            {
                Settings.Default.ShipperCode = this.shipperCodeTB.Text;
                Settings.Default.Save();
            }

            base.OnClosing(e);
        }

        private void InitializeComponent()
        {
            this.shipperCodeLabel = new System.Windows.Forms.Label();
            this.shipperCodeTB = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.shipperCodeLabel.AutoSize = true;
            this.shipperCodeLabel.Location = new System.Drawing.Point(12, 9);
            this.shipperCodeLabel.Text = "Shipper Code:";
            this.shipperCodeTB.Location = new System.Drawing.Point(96, 6);
            this.shipperCodeTB.Name = "shipperCodeTB";
            this.shipperCodeTB.Size = new System.Drawing.Size(180, 20);
            this.shipperCodeTB.TabIndex = 0;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(120, 38);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(201, 38);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(288, 73);
            this.Controls.AddRange(new Control[] { this.shipperCodeLabel, this.shipperCodeTB, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UPS Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
