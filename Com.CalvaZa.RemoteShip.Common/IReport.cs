namespace Com.CalvaZa.RemoteShip.ReportInterface
{
	/// <summary>
	/// A packing slip: the manifest resource names of its main report and its two subreports, in the
	/// assembly that defines the class.
	/// </summary>
	public interface IReport
	{
		string Id { get; }
		string Name { get; }
		string MainReport { get; }
		string ItemsSubReport { get; }
		string PackagesSubReport { get; }
	}
}

namespace Com.CalvaZa.Windows.Forms
{
	/// <summary>
	/// Raised when a dialog is about to close with OK; setting Cancel keeps it open.
	/// </summary>
	public delegate void CancelDialogEventHandler(object sender, System.ComponentModel.CancelEventArgs e);
}
