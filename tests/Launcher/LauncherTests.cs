/*
 * Runs the application launcher's update check end to end, against a local HTTP server and a
 * scratch application folder. The constructor builds that folder with two shell scripts under the
 * launcher's and the application's program names. The scripts only append their name and arguments
 * to started.txt. It also points the launcher configuration's update basePath into the scratch
 * root. Each test writes manifest addresses into files under Plugins and runs the launcher in its
 * own application domain through LauncherRun. It then reads the last download progress, the
 * captured log and which programs were started.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Com.CalvaZa.AppLauncher;
using log4net.Appender;
using log4net.Config;
using Microsoft.ApplicationBlocks.Updater;
using Xunit;

namespace Com.CalvaZa.Tests.Launcher
{
    // The launcher resolves its application, search folder and restart from the current directory,
    // which the tests point at a scratch application folder: no other test may run meanwhile.
    [CollectionDefinition("Launcher", DisableParallelization = true)]
    public class LauncherCollection
    {
    }

    [Collection("Launcher")]
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// Each instance gets its own root; cwd keeps the directory to put back in Dispose.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
        private readonly string app;
        private readonly string started;
        private readonly string cwd = Environment.CurrentDirectory;

        public LauncherTests()
        {
            app = Path.Combine(root, "app");
            started = Path.Combine(root, "started.txt");
            Directory.CreateDirectory(Path.Combine(app, "Plugins"));
            // Harmless stand-ins for the application and the launcher: they only note their start.
            foreach (string exe in new[] { "Com.CalvaZa.RemoteShip.exe", "Com.CalvaZa.AppLauncher.exe" })
            {
                // The script appends its own file name and arguments, for example
                // "Com.CalvaZa.AppLauncher.exe processor", so tests can tell which program started
                // and with what.
                File.WriteAllText(Path.Combine(app, exe), "#!/bin/sh\necho \"${0##*/} $*\" >> '" + started + "'\n");
                // chmod makes the scripts runnable, so these tests need a system with sh and
                // chmod.
                Process("chmod", "+x " + Path.Combine(app, exe));
            }
            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Com.CalvaZa.AppLauncher.exe.config"));
            // The copy differs from the launcher's own config only in basePath, so updater files
            // land in the scratch root.
            File.WriteAllText(Path.Combine(root, "launcher.config"), config.Replace("basePath=\"Updates\"", "basePath=\"" + Path.Combine(root, "updates") + "\""));
            // The launcher resolves its paths from here, hence the collection without parallel
            // runs.
            Environment.CurrentDirectory = app;
        }

        public void Dispose()
        {
            // The directory is restored before the delete, so the process is no longer inside the
            // folder being removed.
            Environment.CurrentDirectory = cwd;
            Directory.Delete(root, true);
        }

        [Fact]
        public void UpdateIsDownloadedActivatedAndRestartsThenTheNextRunStartsTheApplication()
        {
            string a = new string('a', 10000), b = new string('b', 3000), id = Guid.NewGuid().ToString();
            // The server answers the manifest and its two files, and 404 for anything else. The
            // manifest's start command runs the launcher with the argument processor.
            HttpListener server = Serve(out int port, (path) =>
                path == "/manifest.xml" ? "<manifest id='" + id + "' description='two files'>"
                    + "<application location='" + app + "' startCommand='Com.CalvaZa.AppLauncher.exe' startParameters='processor' />"
                    + "<files><file source='a.txt' /><file source='sub/b.txt' /></files><activationProcessors>"
                    + "<processor name='restart' type='Com.CalvaZa.UAB.Extensions.ApplicationRestartProcessor, Com.CalvaZa.UAB.Extensions' />"
                    + "</activationProcessors></manifest>"
                : path == "/a.txt" ? a : path == "/sub/b.txt" ? b : null);
            // update.dat under Plugins holds the manifest address that the launcher checks.
            File.WriteAllText(Path.Combine(app, "Plugins", "update.dat"), "http://127.0.0.1:" + port + "/manifest.xml\n");
            try
            {
                // Progress counts 10000 + 3000 = 13000 bytes over both files.
                Assert.Equal("13000 of 13000 bytes, 2 of 2 files", RunLauncher()[0]);
                Assert.Equal(a, File.ReadAllText(Path.Combine(app, "a.txt")));
                Assert.Equal(b, File.ReadAllText(Path.Combine(app, "sub", "b.txt")));
                // The restart processor starts the manifest's start command; the launcher restarts itself.
                Assert.Equal(new[] { "Com.CalvaZa.AppLauncher.exe", "Com.CalvaZa.AppLauncher.exe processor" }, Started(2).OrderBy(s => s));

                // The restarted launcher finds the manifest applied and starts the application.
                File.Delete(started);
                // On the second run the manifest is already applied, so nothing downloads and the
                // progress text stays empty.
                Assert.Equal("", RunLauncher()[0]);
                Assert.Equal(new[] { "Com.CalvaZa.RemoteShip.exe" }, Started(1));
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void ManifestUriThatDoesNotAnswerIsLoggedAndTheApplicationStarts()
        {
            // Starting and then closing a server leaves a port on which nothing answers.
            Serve(out int port, path => null).Close();
            File.WriteAllText(Path.Combine(app, "Plugins", "update.dat"), "http://127.0.0.1:" + port + "/manifest.xml\n");

            // Index 1 is the log. The error names the application, and startup still goes on to
            // run it.
            Assert.Contains("ERROR Error checking updates for Com.CalvaZa.RemoteShip.exe", RunLauncher()[1]);
            Assert.Equal(new[] { "Com.CalvaZa.RemoteShip.exe" }, Started(1));
        }

        [Fact]
        public void ManifestThatFailsToDownloadOrActivateIsLoggedAndTheLauncherGoesOn()
        {
            string broken = Guid.NewGuid().ToString(), misplaced = Guid.NewGuid().ToString();
            HttpListener server = Serve(out int port, path =>
                path == "/broken.xml" ? "<manifest id='" + broken + "'><files><file source='a.txt' /><file source='missing.txt' /></files></manifest>"
                // The application location names the program instead of its folder.
                : path == "/misplaced.xml" ? "<manifest id='" + misplaced + "'><application location='" + Path.Combine(app, "Com.CalvaZa.RemoteShip.exe") + "' /><files><file source='a.txt' /></files></manifest>"
                : path == "/a.txt" ? "a" : null);
            // missing.txt gets a 404, so the broken manifest fails during download.
            File.WriteAllText(Path.Combine(app, "Plugins", "update.dat"), "http://127.0.0.1:" + port + "/broken.xml\n");
            try
            {
                // Nothing downloaded: the application starts.
                Assert.Contains("ERROR Download error (" + broken + ")", RunLauncher()[1]);
                Assert.Equal(new[] { "Com.CalvaZa.RemoteShip.exe" }, Started(1));

                // The other manifest downloads but fails to activate: the launcher restarts.
                File.Delete(started);
                // A second address file is read alongside update.dat, and the broken manifest is
                // tried again on this run, as the log shows.
                File.WriteAllText(Path.Combine(app, "Plugins", "more.update.dat"), "http://127.0.0.1:" + port + "/misplaced.xml\n");
                string log = RunLauncher()[1];
                Assert.Contains("ERROR Download error (" + broken + ")", log);
                Assert.Contains("ERROR Activation error (" + misplaced + ")", log);
                // Once a manifest has downloaded, the launcher restarts itself, even though
                // activation failed, rather than starting the application.
                Assert.Equal(new[] { "Com.CalvaZa.AppLauncher.exe" }, Started(1));
            }
            finally
            {
                server.Close();
            }
        }

        /// <summary>
        /// Runs the launcher's flow as its Main does, in an application domain of its own (the
        /// launcher's configuration, a fresh updater); answers the last progress and the log.
        /// </summary>
        private string[] RunLauncher()
        {
            // A domain of its own reads the copied launcher.config as its configuration and starts
            // with no updater state from an earlier run; unloading it drops that state.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Path.Combine(root, "launcher.config") };
            AppDomain domain = AppDomain.CreateDomain("launcher", null, setup);
            try
            {
                // LauncherRun derives from MarshalByRefObject, so Run executes inside the new
                // domain and only the string array comes back.
                return ((LauncherRun)domain.CreateInstanceAndUnwrap(typeof(LauncherRun).Assembly.FullName, typeof(LauncherRun).FullName)).Run();
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private string[] Started(int count)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, for the scripts, which run on
            // their own, to have written count lines.
            for (int i = 0; i < 100 && (!File.Exists(started) || File.ReadAllLines(started).Length < count); i++)
            {
                Thread.Sleep(100);
            }
            // Lines are trimmed, and a file that never appeared gives an empty array.
            return File.Exists(started) ? File.ReadAllLines(started).Select(s => s.Trim()).ToArray() : new string[0];
        }

        private static HttpListener Serve(out int port, Func<string, string> content)
        {
            // Port 0 lets the system pick a free port; the probe is stopped so that HttpListener
            // can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext throws once the listener is closed, which ends the loop
                        // through the catch below.
                        HttpListenerContext context = server.GetContext();
                        string text = content(context.Request.Url.AbsolutePath);
                        // A null answer from content means 404 with an empty body.
                        context.Response.StatusCode = text == null ? 404 : 200;
                        byte[] body = System.Text.Encoding.ASCII.GetBytes(text ?? "");
                        context.Response.ContentLength64 = body.Length;
                        // A HEAD request gets the length but no body.
                        if (context.Request.HttpMethod != "HEAD")
                        {
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            }) { IsBackground = true }.Start();
            return server;
        }

        private static void Process(string file, string arguments)
        {
            // Waiting for the process to exit makes the script executable before the test goes on.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file, arguments) { UseShellExecute = false }).WaitForExit();
        }
    }

    /// <summary>
    /// Runs inside the launcher's application domain, so its log4net setup and updater event
    /// handler stay in that domain.
    /// </summary>
    public class LauncherRun : MarshalByRefObject
    {
        public string[] Run()
        {
            MemoryAppender log = new MemoryAppender();
            // Every log event is kept in memory to build the returned log text.
            BasicConfigurator.Configure(log);
            string progress = "";
            // Each progress event overwrites the text, so only the last one is returned.
            ApplicationUpdaterManager.GetUpdater().DownloadProgress += (s, e) =>
                progress = e.BytesTransferred + " of " + e.BytesTotal + " bytes, " + e.FilesTransferred + " of " + e.FilesTotal + " files";
            // On a thread of its own, as Main's; the message box is answered as a user would.
            Thread thread = new Thread(() =>
            {
                // A Windows Forms timer ticks on this thread's message loop, so it still fires
                // while a modal dialog runs here, closing each open modal form every 200 ms.
                using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    ok.Tick += (s, e) => Array.ForEach(Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray(), f => f.Close());
                    ok.Start();
                    new Program().StartApplication();
                }
                // Closes anything still open once StartApplication returns.
                Array.ForEach(Application.OpenForms.Cast<Form>().ToArray(), f => f.Close());
            });
            // Windows Forms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Waits up to 60 seconds; a run that hangs is aborted and reported as a timeout.
            if (!thread.Join(60000))
            {
                thread.Abort();
                throw new TimeoutException("The launcher did not finish.");
            }
            // Log lines are level, a space and the message, joined by newlines, which the tests
            // search with Contains.
            return new[] { progress, string.Join("\n", log.GetEvents().Select(e => e.Level + " " + e.RenderedMessage)) };
        }
    }
}
