/*
 * A launcher checks for updates, downloads and activates them, then starts a configured
 * application or restarts itself. The default update check runs first, then any manifest URI read
 * from files in the configured search folders. The lists below carry each manifest from selection
 * through one-at-a-time download to activation. StartApplication pumps window messages while the
 * updater's event handlers move that state forward. It stops when a handler clears the downloading
 * flag. Main sets up log4net from an embedded resource before any of this and shuts it down
 * afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Collections.Specialized;
using Com.CalvaZa.AppLauncher.Properties;
using Microsoft.ApplicationBlocks.Updater;
using Microsoft.Win32;
using log4net;
using log4net.Config;

namespace Com.CalvaZa.AppLauncher
{
	public class Program
	{
		/// <summary>
		/// Holds manifests whose download completed and that wait for activation; when an
		/// activation completes or fails and the list ends up empty, the launcher restarts.
		/// </summary>
		ArrayList manifestsToBeActivated=new ArrayList();
		/// <summary>
		/// Holds only manifests with at least one file; the head entry is the one currently
		/// downloading, and handlers remove it before starting the next.
		/// </summary>
		List<Manifest> manifestsToDownload=new List<Manifest>();
		/// <summary>
		/// Matched as a substring anywhere in the full path that Directory.GetFiles returns, so
		/// "old-update.dat.bak" also matches.
		/// </summary>
		const string fileNamePattern="update.dat";
		public delegate void SetProgressDelegate(long bTransferred, long bTotal, int fTransferred, int fTotal);
		public delegate void SetStatusDelegate(string status);
		ProgressForm pForm;
		ApplicationUpdaterManager updater;
		/// <summary>
		/// Keeps the loop in StartApplication pumping messages; only the download-error and
		/// activation handlers set it back to false.
		/// </summary>
		bool downloading=false;
		/// <summary>
		/// Number of selected manifests still expected to reach activation; it starts at the
		/// selected count and drops by one for each download error.
		/// </summary>
		int applicableManifests=0;
		Manifest currentManifest;
		StringCollection searchFolders;
		private static ILog log;
		bool CheckInetBeforeStart;
		string exeFileName;
		SetProgressDelegate progressDelegate;
		SetStatusDelegate statusDelegate;

		/// <summary>
		/// Reads the settings and subscribes the handlers; the subscriptions must exist before
		/// StartApplication calls BeginDownload.
		/// </summary>
		public Program()
		{
			log = LogManager.GetLogger(GetType());
			exeFileName = Settings.Default.StartApplication;
			searchFolders = Settings.Default.SearchFolders;
			CheckInetBeforeStart = Settings.Default.CheckInetBeforeStart;
			
			updater=ApplicationUpdaterManager.GetUpdater();
			updater.DownloadStarted+=new DownloadStartedEventHandler(updater_DownloadStarted);
			updater.DownloadProgress+=new DownloadProgressEventHandler(updater_DownloadProgress);
			updater.DownloadCompleted+=new DownloadCompletedEventHandler(updater_DownloadCompleted);
			updater.DownloadError+=new DownloadErrorEventHandler(updater_DownloadError);
			updater.ActivationInitializing += new ActivationInitializingEventHandler(updater_ActivationInitializing);
			updater.ActivationStarted += new ActivationStartedEventHandler(updater_ActivationStarted);
			updater.ActivationInitializationAborted += new ActivationInitializationAbortedEventHandler(updater_ActivationInitializationAborted);
			updater.ActivationError += new ActivationErrorEventHandler(updater_ActivationError);
			updater.ActivationCompleted += new ActivationCompletedEventHandler(updater_ActivationCompleted);
			updater.PendingUpdatesDetected += new PendingUpdatesDetectedEventHandler(updater_PendingUpdatesDetected);
		}

		/// <summary>
		/// Appends only manifests whose Files collection is non-empty; a null or empty array adds
		/// nothing.
		/// </summary>
		private void SelectToDownload(List<Manifest> manifestsToDownload, Manifest[] manifests)
		{
			if(manifests!=null && manifests.Length>0)
			{
				for(int i=0;i<manifests.Length;i++)
				{
					if(manifests[i].Files!=null && manifests[i].Files.Count>0)
					{
						manifestsToDownload.Add(manifests[i]);
					}
				}
			}
		}

		public void StartApplication()
		{
			// With CheckInetBeforeStart the updates are checked only when a connection is up;
			// without one the application starts at once.
			if(!CheckInetBeforeStart || InternetCS.IsConnectedToInternet())
			{
				try
				{
					SelectToDownload(manifestsToDownload, updater.CheckForUpdates());
					if (searchFolders != null && searchFolders.Count>0)
					{
						for(int i=0; i<searchFolders.Count;i++)
						{
							if(Directory.Exists(searchFolders[i]))
							{
								string[] files = Directory.GetFiles(searchFolders[i]);
								if(files != null && files.Length > 0) 
								{
									for(int j = 0; j < files.Length; j++)
									{
										if(files[j].IndexOf(fileNamePattern) != -1)
										{
											// Only the first line is used as the manifest URI; any
											// exception in this try block ends the scan of all
											// remaining files and folders, but manifests already
											// selected are still downloaded.
											StreamReader file = File.OpenText(files[j]);
											string manifestUri = file.ReadLine(); 
											file.Close();
											SelectToDownload(manifestsToDownload,updater.CheckForUpdates(new Uri(manifestUri)));
										}
									}
								}
							}
						}
					}
				}
				catch(Exception ex)
				{
					log.Error( "Error checking updates for " + exeFileName, ex );
				}
				if(manifestsToDownload.Count!=0)
				{
					MessageBox.Show("There are new updates available! The application will now download them.", "New updates available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					updater.CancelPendingUpdates();
					// Captured before the first download so completions can be counted against it,
					// e.g. three selected manifests give 3.
					applicableManifests=manifestsToDownload.Count;
                    // Builds a space-separated id list for the log; the trailing space is trimmed,
                    // so ids 4 and 7 give "4 7".
                    string manifestIds = "";
					foreach (Manifest manifest in manifestsToDownload)
					{
						manifest.Apply = true;
                        manifestIds += manifest.ManifestId.ToString() + " ";
					}
                    manifestIds = manifestIds.Trim();
                    log.Info( "Downloading manifests (" + manifestIds + ") for " + exeFileName);
					pForm= new ProgressForm();
					// The handlers pass these delegates to pForm.Invoke, so the form's controls
					// are updated on the thread that created the form.
					progressDelegate = new SetProgressDelegate(pForm.setProgress);
					statusDelegate = new SetStatusDelegate(pForm.SetStatus);
					pForm.Show();
					// Manifests are downloaded one at a time; updater_DownloadCompleted (or
					// updater_DownloadError) starts the next one from the head of the list until the
					// list is empty.
					updater.BeginDownload(new Manifest[] { manifestsToDownload[0] });
					downloading=true;
					// Wait until downloading is completed
					while(downloading)
					{
						// Each DoEvents call processes pending messages, including the Invoke
						// calls posted by the updater's handlers, so the form stays responsive
						// until a handler clears the flag.
						Application.DoEvents();
					}
				}
				else
				{
					RunApplication();
				}
			}
			else
			{
				RunApplication();
			}
		}
		
		/// <summary>
		/// The working directory is the executable's folder; a bare file name yields an empty
		/// directory, so the current directory is used. Start failures are logged and not rethrown.
		/// </summary>
		private void RunApplication()
		{
			try
			{
				ProcessStartInfo psi=new ProcessStartInfo(exeFileName);
				psi.WorkingDirectory=Path.GetDirectoryName(exeFileName);
				psi.CreateNoWindow=true;
				Process.Start(psi);
			}
			catch(Exception ex)
			{
				log.Error("Error starting " + exeFileName + " application", ex);
			}
		}

		/// <summary>
		/// Starts a new launcher process by relative name; that process runs its own update check
		/// before starting the application.
		/// </summary>
		private void RestartMe()
		{
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo("Com.CalvaZa.AppLauncher.exe");
				psi.WorkingDirectory = Path.GetDirectoryName("Com.CalvaZa.AppLauncher.exe");
				psi.CreateNoWindow=true;
				Process.Start(psi);
			} 
			catch(Exception ex)
			{
				log.Error( "Error restarting updater... ", ex);
			}
		}

		/// <summary>
		/// Copies the ArrayList into a Manifest array for the updater, then empties it.
		/// </summary>
		private void ActivateCall()
		{
			updater.Activate((Manifest[])manifestsToBeActivated.ToArray(typeof (Manifest)));
			manifestsToBeActivated.Clear();
		}

		private void updater_DownloadStarted(object sender, DownloadStartedEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Download Started for " + e.Manifest.Description + "..."});
			currentManifest=e.Manifest;
		}

		private void updater_DownloadProgress(object sender, DownloadProgressEventArgs e)
		{
			if (pForm != null)
				pForm.Invoke(progressDelegate, new object[] { e.BytesTransferred, e.BytesTotal, e.FilesTransferred, e.FilesTotal });
		}

		private void updater_DownloadCompleted(object sender, ManifestEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Download Completed for "+e.Manifest.Description+"."});
			// Moves the finished manifest from the download list to the activation list before the
			// next download starts from the head.
			manifestsToBeActivated.Add(e.Manifest);
			manifestsToDownload.Remove(e.Manifest);
			if(manifestsToDownload.Count!=0)
			{
				updater.BeginDownload(new Manifest[] { manifestsToDownload[0] });
			}
			else
			{
				// Activation runs only once every selected manifest has downloaded, counted
				// against the total captured before the first download started, less the
				// manifests that failed to download.
				if (manifestsToBeActivated.Count==applicableManifests)
					ActivateCall();
			}
		}
		
		private void updater_DownloadError(object sender, ManifestErrorEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Download error for "+e.Manifest.Description+"..."});
            log.Error( "Download error (" + e.Manifest.ManifestId.ToString() + ") for " + exeFileName, e.Exception );
			// The failed manifest is left out and the others go on as after a completed download;
			// when none is left to activate, the application starts as when nothing is new.
			applicableManifests--;
			manifestsToDownload.Remove(e.Manifest);
			if(manifestsToDownload.Count!=0)
				updater.BeginDownload(new Manifest[] { manifestsToDownload[0] });
			else if(applicableManifests!=0)
				ActivateCall();
			else
			{
				// Every download failed, so the current application version is started, as when no
				// update exists.
				RunApplication();
				downloading=false;
			}
		}

		private void updater_ActivationInitializing(object sender, ManifestEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Activation intitalizing for" + e.Manifest.Description+"..."});
		}

		private void updater_ActivationStarted(object sender, ManifestEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Activation Started for" + e.Manifest.Description+"..."});
		}

		private void updater_ActivationInitializationAborted(object sender, ManifestEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Activation Initialization aborted for " + e.Manifest.Description+"..."});
            log.Warn( "Activation Initialization aborted (" + e.Manifest.ManifestId.ToString() + ") for " + exeFileName);
		}

		private void updater_ActivationError(object sender, ManifestErrorEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Activation Error for "+ e.Manifest.Description+"..."});
            log.Error( "Activation error (" + e.Manifest.ManifestId.ToString() + ") for " + exeFileName, e.Exception );
			// Goes on as after a completed activation: once none is left the launcher restarts.
			manifestsToBeActivated.Remove(e.Manifest);
			// Clearing the flag ends the wait loop, and Main then shuts down logging while the
			// restarted launcher continues.
			if (manifestsToBeActivated.Count ==0)
			{
				RestartMe();
				downloading=false;
			}
		}

		private void updater_ActivationCompleted(object sender, ActivationCompleteEventArgs e)
		{
			pForm.Invoke(statusDelegate, new object[] {"Activation Completed for "+e.Manifest.Description+"."});
			manifestsToBeActivated.Remove(e.Manifest);
			if (manifestsToBeActivated.Count ==0)
			{
                RestartMe();
				// After the last activation completes, the loop ends and this process exits once
				// Main returns.
				downloading=false;
			}
		}

		private void updater_PendingUpdatesDetected(object sender, PendingUpdatesDetectedEventArgs e)
		{
		}

		/// <summary>
		/// Windows Forms message boxes and forms require a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream configStream;
			if( assembly != null)
			{
				// The resource name is the assembly name plus ".logging.config"; when the resource
				// is missing, log4net stays unconfigured.
				configStream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".logging.config");
				if (configStream != null)
				{
					XmlConfigurator.Configure(configStream);
				}
			}

			Program launcher = new Program();
			launcher.StartApplication();
			
			// Runs after StartApplication returns, whether the application started at once or the
			// download loop ended, and flushes and closes the appenders.
			LogManager.Shutdown();
		}
	}
}
