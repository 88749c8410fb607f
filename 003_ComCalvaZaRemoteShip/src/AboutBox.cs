namespace Com.CalvaZa.RemoteShip
{
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// The program's name, version and copyright.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assembly.Location);
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(195, 85) };
            this.Controls.AddRange(new Control[]
            {
                new Label { Text = "RemoteShip\r\nVersion " + assembly.GetName().Version + "\r\n" + info.LegalCopyright, Location = new Point(12, 12), Size = new Size(258, 60) },
                buttonOK
            });
            this.Text = "About RemoteShip";
            this.ClientSize = new Size(285, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonOK;
        }
    }
}
