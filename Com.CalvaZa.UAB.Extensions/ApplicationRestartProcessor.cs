/*
 * Launches the updated application as an activation step. Init keeps the task, and Execute joins
 * the manifest's application location with its start command, then starts that executable with the
 * manifest's start parameters.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.ApplicationBlocks.Updater;
using Microsoft.ApplicationBlocks.Updater.Configuration;

namespace Com.CalvaZa.UAB.Extensions
{
	public class ApplicationRestartProcessor : IActivationProcessor
	{
        private UpdaterTask taskToProcess;
		#region IActivationProcessor Members

		public void Init(ActivationProcessorProviderData config, UpdaterTask task)
		{
			this.taskToProcess = task;
		}

		public void Execute()
		{
			string exe = Path.Combine(this.taskToProcess.Manifest.Application.Location, this.taskToProcess.Manifest.Application.StartCommand);
			// A missing executable is skipped without any exception or error, so the update ends
			// without a restart.
			if(!File.Exists(exe))
			{
				return;
			}

			Process.Start(exe, this.taskToProcess.Manifest.Application.StartParameters);
		}

		public void OnError()
		{                    
		}

		public void PrepareExecution()
		{
		}
		#endregion
	}

	
}
