using System;
using System.Windows.Forms;

namespace Com.CalvaZa.AppLauncher
{
	/// <summary>
	/// Shows what the updater is doing and how far the download has come.
	/// </summary>
	public partial class ProgressForm : Form
	{
		public ProgressForm()
		{
			InitializeComponent();
		}

		public void SetStatus(string status)
		{
			statusLabel.Text = status;
		}

		/// <summary>
		/// The bar follows the bytes; the line below it counts files and bytes.
		/// </summary>
		public void setProgress(long bytesTransferred, long bytesTotal, int filesTransferred, int filesTotal)
		{
			progressBar.Value = bytesTotal > 0 ? (int)Math.Min(100, bytesTransferred * 100 / bytesTotal) : 0;
			progressLabel.Text = String.Format("{0} of {1} files, {2:N0} of {3:N0} bytes", filesTransferred, filesTotal, bytesTransferred, bytesTotal);
		}
	}
}
