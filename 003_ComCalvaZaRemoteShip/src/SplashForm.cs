namespace Com.CalvaZa.RemoteShip
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A small window without a frame that tells the user what the program is busy with.
    /// </summary>
    public class SplashForm : Form
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };

        public SplashForm()
        {
            this.Controls.Add(this.label);
            this.ClientSize = new Size(420, 90);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
        }

        public string Message
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }
    }
}
