namespace Com.CalvaZa.RemoteShip
{
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// The program's name, version and copyright.
    /// </summary>
    public partial class AboutBox : System.Windows.Forms.Form
    {
        public AboutBox()
        {
            // This call must run first because it creates labelAbout.
            this.InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assembly.Location);
            this.labelAbout.Text = "RemoteShip\r\nVersion " + assembly.GetName().Version + "\r\n" + info.LegalCopyright;
        }
    }
}
