// The host test harness: RemoteShip's own presenter joined to its real main form (as Program.Main
// joins them, with its handler of exceptions that no window caught) on a UI thread of its own,
// against the order service stand-in on a free port.
//
//   using (var h = HostHarness.Start())          // or Start(copyOfSampleData): logs on as demo/demo
//   {                                            // and shows the first centre's orders in status 2
//       h.ShowOrders(2, 2);                      // picks centre and status in the form, as a user does
//       h.Select(1006, 1007);                    // selects those rows of the grid
//       h.Run("Gout Plugin", "Export", f => { ((ExportForm)f).FileName = path; f.AcceptButton.PerformClick(); });
//       Assert.Contains("Successfully exported 2 orders.", h.Messages);
//       Assert.Equal(3, h.ReadFromService(1006)[0].ShipStatusId);
//   }
//
// - Start(dataFile): copies dataFile (null: SampleData) and starts out/stubs/OrderService/OrderService.exe
//   under mono with the copy; the demo URL of RemoteShip's settings points at it (not saved).
// - Host: the presenter (IPluginHost); Window: the main window; ServiceUrl: the stand-in's base URL.
// - OnUi(action, dialogs) / OnUi(func): runs on the UI thread and waits. Run(plugin, command, dialogs):
//   clicks the command's menu item (or toolbar button or context item) on the UI thread; the host resumes
//   a plug-in that held its threads. Click(text, dialogs): clicks the window's own item with that text. Plugin(name): the plug-in (by IPlugin.Name) the host loaded from out/Plugins.
// - Each modal form that opens while OnUi or Run runs is handed, in order, to the next dialog action (on
//   the UI thread); the action fills the form and closes it (f.AcceptButton.PerformClick()). A form still
//   open after its action (e.g. a refused OK) goes to the next action. Message boxes go to no action: their
//   text is added to Messages and they are answered: Yes or No (YesNoAnswer, default true), else OK.
//   A modal form with no action left, an action that throws, or actions left unused fail the call.
// - ReadFromService(ids): a fresh read of those orders from the stand-in (GetOrdersByIds).
// - InCulture(name, dialog): the dialog action run under that culture (the UI thread's culture goes back
//   when the action returns), e.g. a comma decimal culture for an export or import.
// - Plug-in types: a test project reference to a plug-in with Private="false" resolves to the assembly the
//   host loaded (or loads it from out/Plugins), so a plug-in's Settings.Default is the one the plug-in uses.
// - Dispose: closes the window (answering yes to unsent changes), stops the stand-in, deletes the copy.
// Tests don't run in parallel (one UI at a time). The resolver of plug-in assemblies is in place before
// any test method is compiled, and saved user settings go to <test bin>/user-settings, emptied at the start
// of each run (HarnessFramework).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: Xunit.TestFramework("Com.CalvaZa.Tests.Support.HarnessFramework", "RemoteShip.Tests")]

namespace Com.CalvaZa.Tests.Support
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.RemoteShip.PluginInterface;
    using Com.CalvaZa.RemoteShip.Properties;
    using ServiceStack.ServiceClient.Web;
    using Xunit.Abstractions;
    using Xunit.Sdk;

    public sealed class HostHarness : IDisposable
    {
        public static readonly string Root = FindRoot();
        private static readonly string PluginFolder = Path.Combine(Root, "out", "Plugins");
        private readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();
        private readonly HashSet<Form> busy = new HashSet<Form>();
        private readonly List<string> errors = new List<string>();
        private Process service;
        private string dataCopy;
        private Thread uiThread;
        private System.Windows.Forms.Timer watcher;

        private HostHarness()
        {
            this.Messages = new List<string>();
            this.YesNoAnswer = true;
        }

        public static string SampleData
        {
            get { return Path.Combine(Root, "out", "stubs", "OrderService", "sample-data.json"); }
        }

        public string ServiceUrl { get; private set; }

        public RemoteShipPresenter Host { get; private set; }

        public MainForm Window { get; private set; }

        public List<string> Messages { get; private set; }

        public bool YesNoAnswer { get; set; }

        public static HostHarness Start(string dataFile = null)
        {
            HostHarness harness = new HostHarness();
            try
            {
                harness.StartService(dataFile ?? SampleData);
                harness.StartHost();
                return harness;
            }
            catch
            {
                harness.Dispose();
                throw;
            }
        }

        public void OnUi(Action action, params Action<Form>[] dialogActions)
        {
            lock (this.errors)
            {
                this.errors.Clear();
                this.dialogs.Clear();
                foreach (Action<Form> dialog in dialogActions)
                {
                    this.dialogs.Enqueue(dialog);
                }
            }

            Exception error = null;
            this.Window.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            }));
            int unused = this.dialogs.Count;
            this.dialogs.Clear();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            if (this.errors.Count > 0)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine, this.errors));
            }

            if (unused > 0)
            {
                throw new InvalidOperationException(unused + " dialog action(s) found no dialog; messages: " + string.Join(" | ", this.Messages));
            }
        }

        public T OnUi<T>(Func<T> func)
        {
            T result = default(T);
            this.OnUi(() => { result = func(); });
            return result;
        }

        public void ShowOrders(int centerId, byte status)
        {
            this.OnUi(() =>
            {
                bool changed = Pick(this.Window.centerBox, (Center c) => c.Id == centerId);
                changed |= Pick(this.Window.milestoneBox, (ShipStatus s) => s.Id == status);
                if (!changed)
                {
                    this.Window.getOrdersButton.PerformClick();
                }
            });
        }

        public void Select(params int[] orderIds)
        {
            this.OnUi(() =>
            {
                this.Window.grid.ClearSelection();
                List<DataGridViewRow> rows = this.Window.grid.Rows.Cast<DataGridViewRow>().Where(r => orderIds.Contains(((Order)r.DataBoundItem).Id)).ToList();
                if (rows.Count != orderIds.Length)
                {
                    throw new ArgumentException("Not all of the orders " + string.Join(", ", orderIds) + " are shown");
                }

                rows.ForEach(r => r.Selected = true);
            });
        }

        public IPlugin Plugin(string name)
        {
            return this.Host.plugins.Single(p => p.Name == name);
        }

        public void Run(string pluginName, string commandName, params Action<Form>[] dialogActions)
        {
            Command command = this.Plugin(pluginName).Commands.Single(c => c.CommandName == commandName);
            this.OnUi(() => this.FindItem(item => item.Tag == command, command.CommandName).PerformClick(), dialogActions);
        }

        /// <summary>
        /// Clicks the window's own menu item or button with that text, as a user does.
        /// </summary>
        public void Click(string text, params Action<Form>[] dialogActions)
        {
            this.OnUi(() => this.FindItem(item => item.Text == text, text).PerformClick(), dialogActions);
        }

        public static Action<Form> InCulture(string name, Action<Form> dialog)
        {
            return f =>
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
                dialog(f);
            };
        }

        public List<Order> ReadFromService(params int[] ids)
        {
            return new JsonServiceClient(this.ServiceUrl).Send(new GetOrdersByIds { Ids = ids.ToList() });
        }

        public void Dispose()
        {
            if (this.uiThread != null)
            {
                this.YesNoAnswer = true;
                try
                {
                    this.Window.BeginInvoke(new MethodInvoker(this.Window.Close));
                }
                catch (InvalidOperationException)
                {
                    // The window is already gone.
                }

                this.uiThread.Join(10000);
            }

            if (this.service != null && !this.service.HasExited)
            {
                this.service.Kill();
                this.service.WaitForExit(5000);
            }

            if (this.dataCopy != null)
            {
                File.Delete(this.dataCopy);
            }
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "RemoteShip.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }

            return dir;
        }

        /// <summary>
        /// A plug-in assembly the tests reference without a copy: the one the host loaded, else the
        /// one in out/Plugins.
        /// </summary>
        internal static Assembly ResolvePlugin(object sender, ResolveEventArgs args)
        {
            string name = new AssemblyName(args.Name).Name;
            Assembly loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
            string file = Path.Combine(PluginFolder, name + ".dll");
            return loaded ?? (File.Exists(file) ? Assembly.LoadFrom(file) : null);
        }

        private static bool Pick<T>(ToolStripComboBox box, Func<T, bool> match)
        {
            int index = box.Items.Cast<object>().ToList().FindIndex(x => match((T)x));
            if (index < 0)
            {
                throw new ArgumentException("No such item in the picker");
            }

            bool changed = box.SelectedIndex != index;
            box.SelectedIndex = index;
            return changed;
        }

        private void StartService(string dataFile)
        {
            this.dataCopy = Path.Combine(Path.GetTempPath(), "orders-" + Guid.NewGuid().ToString("N") + ".json");
            File.Copy(dataFile, this.dataCopy);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.Combine(Root, "out", "stubs", "OrderService", "OrderService.exe");
            this.service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + this.dataCopy + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            Task<string> line = Task.Run(() => this.service.StandardOutput.ReadLine());
            if (!line.Wait(30000) || line.Result == null || !line.Result.StartsWith("Listening on"))
            {
                throw new InvalidOperationException("The order service did not start: " + line.Result + this.service.StandardError.ReadToEnd());
            }

            this.ServiceUrl = "http://127.0.0.1:" + port + "/";
        }

        private void StartHost()
        {
            Settings.Default.ConnectionStringDemo = this.ServiceUrl;
            Settings.Default.LiveMode = false;
            Settings.Default.PackSlipId = string.Empty;
            this.dialogs.Enqueue(f =>
            {
                LogOnForm logOn = (LogOnForm)f;
                logOn.UserName = "demo";
                logOn.Password = "demo";
                f.AcceptButton.PerformClick();
            });

            ManualResetEvent loaded = new ManualResetEvent(false);
            this.uiThread = new Thread(() =>
            {
                this.Window = new MainForm();
                this.Host = new RemoteShipPresenter(this.Window, PluginFolder);
                ThreadExceptionEventHandler showError = (sender, e) => Program.ShowError(this.Host, e.Exception);
                Application.ThreadException += showError;
                this.watcher = new System.Windows.Forms.Timer { Interval = 50 };
                this.watcher.Tick += this.Watch;
                this.watcher.Start();
                this.Window.Load += (s, e) => loaded.Set();
                Application.Run(this.Window);
                Application.ThreadException -= showError;
                this.watcher.Dispose();
            });
            this.uiThread.SetApartmentState(ApartmentState.STA);
            this.uiThread.IsBackground = true;
            this.uiThread.Start();
            if (!loaded.WaitOne(30000))
            {
                throw new InvalidOperationException("The main window did not open");
            }

            // Done once the log-on has gone through and the first orders are shown, outside any dialog.
            Stopwatch watch = Stopwatch.StartNew();
            while (!this.OnUiRaw(() => this.Window.grid.DataSource != null && !Application.OpenForms.Cast<Form>().Any(f => f.Modal)))
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60) || !this.uiThread.IsAlive)
                {
                    throw new InvalidOperationException("RemoteShip did not start: " + string.Join(" | ", this.Messages.Concat(this.errors)));
                }

                Thread.Sleep(100);
            }
        }

        private bool OnUiRaw(Func<bool> func)
        {
            try
            {
                return (bool)this.Window.Invoke(func);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private ToolStripItem FindItem(Func<ToolStripItem, bool> match, string name)
        {
            IEnumerable<ToolStripItem> items = new ToolStrip[] { this.Window.menuStrip, this.Window.toolStrip, this.Window.pluginBar, this.Window.gridMenu }
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>());
            Stack<ToolStripItem> stack = new Stack<ToolStripItem>(items);
            while (stack.Count > 0)
            {
                ToolStripItem item = stack.Pop();
                if (match(item))
                {
                    return item;
                }

                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (ToolStripItem child in dropDown.DropDownItems)
                    {
                        stack.Push(child);
                    }
                }
            }

            throw new ArgumentException(name + " has no menu item, button or context item");
        }

        /// <summary>
        /// Ticks on the UI thread, also inside modal loops: answers message boxes and posts each other
        /// modal form to the next dialog action (posted, so that the action's own modal forms get ticks).
        /// </summary>
        private void Watch(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || form.DialogResult != DialogResult.None || this.busy.Contains(form))
                {
                    continue;
                }

                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    this.Messages.Add((string)text.GetValue(form));
                    MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    form.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel
                        ? (this.YesNoAnswer ? DialogResult.Yes : DialogResult.No) : DialogResult.OK;
                    continue;
                }

                Action<Form> action;
                lock (this.errors)
                {
                    if (this.dialogs.Count == 0)
                    {
                        this.errors.Add("Unexpected dialog " + form.GetType().Name + " \"" + form.Text + "\"");
                        form.DialogResult = DialogResult.Cancel;
                        continue;
                    }

                    action = this.dialogs.Dequeue();
                }

                this.busy.Add(form);
                form.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        action(form);
                    }
                    catch (Exception ex)
                    {
                        this.errors.Add("A dialog action failed on " + form.GetType().Name + ": " + ex);
                        if (!form.IsDisposed)
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                    finally
                    {
                        this.busy.Remove(form);
                    }
                }));
            }
        }
    }

    /// <summary>
    /// xunit's own framework, with the resolver of plug-in assemblies registered first, and the user
    /// settings that the program and the plug-ins save kept in a folder of the test run, empty at its start.
    /// </summary>
    public class HarnessFramework : XunitTestFramework
    {
        public HarnessFramework(IMessageSink messageSink) : base(messageSink)
        {
            AppDomain.CurrentDomain.AssemblyResolve += HostHarness.ResolvePlugin;
            string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user-settings");
            if (Directory.Exists(settings))
            {
                Directory.Delete(settings, true);
            }

            Environment.SetEnvironmentVariable("XDG_DATA_HOME", settings);
        }
    }
}
