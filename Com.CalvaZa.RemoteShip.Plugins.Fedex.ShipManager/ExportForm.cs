/*
 * A fixed-size modal dialog: OK or Cancel sets its DialogResult, and the checkbox state is read
 * through ExportAll while the dialog closes.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager
{
    using System.Windows.Forms;

    /// <summary>
    /// Export options form
    /// </summary>
    public class ExportForm : Form
    {
        private Button buttonCancel;
        private Button buttonOK;
        private CheckBox exportAllCheckBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportForm" /> class
        /// </summary>
        public ExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When true, every order shown is exported; otherwise only the selected ones.
        /// </summary>
        public bool ExportAll
        {
            get
            {
                // The checkbox starts unchecked, so the default is selected orders only.
                return this.exportAllCheckBox.Checked;
            }
        }

        /// <summary>
        /// AcceptButton and CancelButton let Enter and Escape close the dialog as OK or Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.exportAllCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(105, 48);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(24, 48);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // exportAllCheckBox
            // 
            this.exportAllCheckBox.Location = new System.Drawing.Point(12, 12);
            this.exportAllCheckBox.Name = "exportAllCheckBox";
            this.exportAllCheckBox.Size = new System.Drawing.Size(180, 18);
            this.exportAllCheckBox.TabIndex = 0;
            this.exportAllCheckBox.Text = "Export all orders shown";
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(205, 83);
            this.Controls.Add(this.exportAllCheckBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fedex Export";
            this.ResumeLayout(false);
        }
    }
}
