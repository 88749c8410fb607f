namespace Com.CalvaZa.RemoteShip
{
    /// <summary>
    /// Edits the tracking number of the selected order.
    /// </summary>
    public partial class TrackingNumberForm : System.Windows.Forms.Form
    {
        public TrackingNumberForm()
        {
            this.InitializeComponent();
        }

        public string TrackingNumber
        {
            get { return this.textBoxTrackingNumber.Text; }
            set { this.textBoxTrackingNumber.Text = value; }
        }
    }
}
