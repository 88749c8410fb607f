namespace Com.CalvaZa.RemoteShip
{
    /// <summary>
    /// A small window without a frame that tells the user what the program is busy with.
    /// </summary>
    public partial class SplashForm : System.Windows.Forms.Form
    {
        public SplashForm()
        {
            this.InitializeComponent();
        }

        public string Message
        {
            get { return this.labelMessage.Text; }
            set { this.labelMessage.Text = value; }
        }
    }
}
