namespace Com.CalvaZa.RemoteShip
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the tracking number of the selected order.
    /// </summary>
    public class TrackingNumberForm : Form
    {
        private readonly TextBox textBoxTrackingNumber = new TextBox { Location = new Point(12, 30), Width = 258 };

        public TrackingNumberForm()
        {
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(114, 62) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(195, 62) };
            this.Controls.AddRange(new Control[]
            {
                new Label { Text = "Tracking number:", Location = new Point(12, 10), AutoSize = true }, this.textBoxTrackingNumber, buttonOK, buttonCancel
            });
            this.Text = "Tracking number";
            this.ClientSize = new Size(285, 97);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        public string TrackingNumber
        {
            get { return this.textBoxTrackingNumber.Text; }
            set { this.textBoxTrackingNumber.Text = value; }
        }
    }
}
