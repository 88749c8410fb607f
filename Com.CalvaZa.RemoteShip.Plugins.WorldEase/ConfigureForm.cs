/*
 * Edits the WorldEase application settings in one text box per setting. The constructor copies
 * each setting into its box, and closing with OK copies every box back and saves. The boxes are
 * built in a loop from settingNames, so the form grows with that array.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.CalvaZa.RemoteShip.Plugins.WorldEase.Properties;

namespace Com.CalvaZa.RemoteShip.Plugins.WorldEase
{
    /// <summary>
    /// Form to configure the shipper and importer settings. Each text box is named after the
    /// setting it edits.
    /// </summary>
    public class ConfigureForm : Form
    {
        /// <summary>
        /// settingNames and labels are parallel: index i of each, and textBoxes[i], refer to one
        /// setting, so a new setting needs an entry in both arrays at the same position.
        /// </summary>
        private static readonly String[] settingNames = new String[] { "ShipperAcountNumber", "PackageDescription", "ImporterCompanyName", "ImporterAttention", "ImporterAddress1", "ImporterAddress2", "ImporterAddress3", "ImporterCity", "ImporterState", "ImporterZip", "ImporterCountry", "ImporterPhone", "ImporterAccountNumber" };
        private static readonly String[] labels = new String[] { "Shipper Account Number:", "Package Description:", "Importer Company Name:", "Importer Attention:", "Importer Address 1:", "Importer Address 2:", "Importer Address 3:", "Importer City:", "Importer State:", "Importer Zip:", "Importer Country:", "Importer Phone:", "Importer Account Number:" };
        private TextBox[] textBoxes;
        private Button buttonOK;
        private Button buttonCancel;

        public ConfigureForm()
        {
            this.InitializeComponent();
            for (int i = 0; i < settingNames.Length; i++)
            {
                // Each name must exist in Settings as a string setting, otherwise the indexer or
                // the cast throws here.
                this.textBoxes[i].Text = (String)Settings.Default[settingNames[i]];
            }
        }

        /// <summary>
        /// Only an OK close writes the boxes back and saves them.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancel, Esc or the close box leave DialogResult other than OK, so edits are dropped.
            if (this.DialogResult == DialogResult.OK)
            {
                for (int i = 0; i < settingNames.Length; i++)
                {
                    Settings.Default[settingNames[i]] = this.textBoxes[i].Text;
                }
                // Without Save the new values would last only for this run.
                Settings.Default.Save();
            }

            base.OnClosing(e);
        }

        /// <summary>
        /// Rows sit 26 pixels apart: for 13 settings the last box is at y 6+26*12=318, the buttons
        /// at 12+26*13=350, and the client height is 47+338=385.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxes = new TextBox[settingNames.Length];
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            for (int i = 0; i < settingNames.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(12, 9 + 26 * i);
                label.Text = labels[i];
                this.textBoxes[i] = new TextBox();
                this.textBoxes[i].Location = new System.Drawing.Point(160, 6 + 26 * i);
                this.textBoxes[i].Name = settingNames[i];
                this.textBoxes[i].Size = new System.Drawing.Size(250, 20);
                this.textBoxes[i].TabIndex = i;
                this.Controls.Add(label);
                this.Controls.Add(this.textBoxes[i]);
            }
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(254, 12 + 26 * settingNames.Length);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = settingNames.Length;
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(335, 12 + 26 * settingNames.Length);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = settingNames.Length + 1;
            this.buttonCancel.Text = "Cancel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(422, 47 + 26 * settingNames.Length);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfigureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WorldEase Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
