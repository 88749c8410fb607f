namespace Com.CalvaZa.RemoteShip
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the user name and password; the main window checks them when OK closes it.
    /// </summary>
    public class LogOnForm : Form
    {
        private readonly TextBox textBoxUserName = new TextBox { Location = new Point(100, 15), Width = 170 };
        private readonly TextBox textBoxPassword = new TextBox { Location = new Point(100, 45), Width = 170, UseSystemPasswordChar = true };

        public LogOnForm()
        {
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(114, 80) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(195, 80) };
            this.Controls.AddRange(new Control[]
            {
                new Label { Text = "User name:", Location = new Point(12, 18), AutoSize = true }, this.textBoxUserName,
                new Label { Text = "Password:", Location = new Point(12, 48), AutoSize = true }, this.textBoxPassword,
                buttonOK, buttonCancel
            });
            this.Text = "Log on";
            this.ClientSize = new Size(285, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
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
