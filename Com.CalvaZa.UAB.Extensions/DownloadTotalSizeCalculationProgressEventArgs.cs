/*
 * Read-only event data for the total-size phase of a download: the manifest's file count and how
 * many files have been measured so far, e.g. (5, 3) after the third file.
 */
using System;

namespace Com.CalvaZa.UAB.Extensions
{
	public sealed class DownloadTotalSizeCalculationProgressEventArgs : EventArgs
	{
		#region Members

		private int _totalFiles = 0;
		private int _calculatedFiles = 0;

		#endregion

		#region Properties

        public int TotalFiles
		{
			get
			{
				return this._totalFiles;
			}
		}

        public int CalculatedFiles
		{
			get
			{
				return this._calculatedFiles;
			}
		} 

		#endregion

		public DownloadTotalSizeCalculationProgressEventArgs(int totalFiles, int calculatedFiles)
		{
			this._totalFiles = totalFiles;
			this._calculatedFiles = calculatedFiles;
		}
	}
}
