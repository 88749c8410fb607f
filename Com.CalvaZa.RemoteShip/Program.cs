namespace Com.CalvaZa.RemoteShip
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.PluginInterface;
    using Com.CalvaZa.RemoteShip.Properties;

    public static class Program
    {
        /// <summary>
        /// Joins the main window to its presenter, which loads the plug-ins from the Plugins folder
        /// beside the program, and runs it.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            if (!string.IsNullOrEmpty(Settings.Default.UICulture))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.UICulture);
            }

            Thread.CurrentThread.Name = "UI";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            RemoteShipPresenter presenter = new RemoteShipPresenter(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins"));
            Application.ThreadException += (sender, e) => ShowError(presenter, e.Exception);
            Application.Run(form);
        }

        /// <summary>
        /// An exception that no handler of the windows caught (a plug-in dialog's Closing, say) is
        /// logged and shown as a failed plug-in command is, and the program goes on.
        /// </summary>
        public static void ShowError(IPluginHost host, Exception ex)
        {
            // Windows leaves a dialog whose Closing threw open without a result, to be closed again;
            // mono keeps the result and takes the close as done, so that the dialog could not close.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal && form.DialogResult != DialogResult.None)
                {
                    form.DialogResult = DialogResult.None;
                    typeof(Form).GetField("close_raised", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(form, false);
                }
            }

            host.HideSplash();
            host.LogError("Unhandled exception", ex);
            host.ShowStopMessage(ex.Message);
        }
    }
}
