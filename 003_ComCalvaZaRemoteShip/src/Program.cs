namespace Com.CalvaZa.RemoteShip
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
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

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            new RemoteShipPresenter(form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins"));
            Application.Run(form);
        }
    }
}
