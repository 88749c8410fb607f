namespace Com.CalvaZa.RemoteShip
{
    /// <summary>
    /// Asks for the user name and password; the main window checks them when OK closes it.
    /// </summary>
    public partial class LogOnForm : System.Windows.Forms.Form
    {
        public LogOnForm()
        {
            this.InitializeComponent();
        }

        public string UserName
        {
            get { return this.textBoxUserName.Text; }
            set { this.textBoxUserName.Text = value; }
        }

        public string Password
        {
            get { return this.textBoxPassword.Text; }
            set { this.textBoxPassword.Text = value; }
        }
    }
}
