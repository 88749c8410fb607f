/*
 * Runs the main window's session, from the user's log-on to reading, editing, printing and sending
 * shipping orders, through an order service reached by a JSON client. The constructor subscribes
 * to every view event. UIStarted opens the log-on dialog, whose EndLogOnRequested creates the
 * client, and only then does StartSession read the centres and statuses, load the plug-ins once,
 * start the view and read the orders. Edits change Order objects in a BindingList whose
 * ListChanged keeps the view's dirty flag current; TransmitUpdates sends the changed orders, and
 * ConfirmLosingChanges asks before anything would drop them. Plug-ins call back through the
 * IPluginHost members, and a one-minute timer refreshes the server time offset unless PauseThreads
 * holds it.
 */
namespace Com.CalvaZa.RemoteShip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows.Forms;
    using Com.CalvaZa.RemoteShip.Common;
    using Com.CalvaZa.RemoteShip.PluginInterface;
    using Com.CalvaZa.RemoteShip.Properties;
    using Com.CalvaZa.RemoteShip.ReportInterface;
    using NLog;
    using ServiceStack.ServiceClient.Web;

    /// <summary>
    /// Drives the main window through IRemoteShipUI, reads and writes the orders through the order
    /// service, and is the host of the plug-ins loaded from the plug-in folder.
    /// </summary>
    public class RemoteShipPresenter : IPluginHost
    {
        private static readonly Logger Log = LogManager.GetLogger("RemoteShip");

        private readonly IRemoteShipUI view;
        private readonly string pluginFolder;
        private readonly Settings settings = Settings.Default;
        private readonly Dictionary<string, IReport> packSlips = new Dictionary<string, IReport>();
        private readonly IReport defaultPackSlip;
        /// <summary>
        /// This is the Windows Forms timer, so its Tick runs on the UI thread; 60000 ms makes the
        /// time offset refresh once a minute.
        /// </summary>
        private readonly Timer timeTimer = new Timer { Interval = 60000 };
        private JsonServiceClient client;
        private bool loggedOn;
        private List<Center> centers;
        private List<ShipStatus> shipStatuses;
        private List<ShipStatusTransition> transitions;
        /// <summary>
        /// This stays null until the first session loads the plug-ins, and StartSession uses that
        /// null to load them only once.
        /// </summary>
        internal List<IPlugin> plugins;
        private IReport currentPackSlip;
        private BindingList<Order> orders = new BindingList<Order>();
        private TimeSpan timeOffset;
        private bool threadsPaused;

        public RemoteShipPresenter(IRemoteShipUI view, string pluginFolder)
        {
            this.view = view;
            this.pluginFolder = pluginFolder;
            // The program's own assembly supplies the fallback pack slip: the first IReport class
            // it finds, or null if there is none. Its slips also go into packSlips, so the Options
            // dialog lists them.
            this.defaultPackSlip = this.AddPackSlips(Assembly.GetExecutingAssembly()).FirstOrDefault();
            this.timeTimer.Tick += this.TimeTimer_Tick;

            view.UIStarted += (s, e) => this.LogOn();
            view.EndLogOnRequested += this.View_EndLogOnRequested;
            view.GetOrdersRequested += (s, e) => this.Guard("Reading the orders", this.GetOrders);
            view.CenterChanging += (s, e) => e.Cancel = !this.ConfirmLosingChanges("Change the centre and lose them?");
            view.ExitRequested += this.View_ExitRequested;
            view.ChangeStatusRequested += (s, e) => this.ChangeStatus();
            view.EditTrackRequested += (s, e) => this.EditTrackingNumber();
            view.CancelChangesRequested += (s, e) => this.CancelChanges();
            // If one send fails, the finally block in TransmitUpdates still logs the orders sent
            // before it, and Guard shows the error in place of the count.
            view.TransmitDataRequested += (s, e) => this.Guard("Transmit", () => this.view.ShowInfoMessage(this.TransmitUpdates().Length + " order(s) transmitted.", "Transmit"));
            view.PrintAllRequested += (s, e) => this.Guard("Print", this.PrintAll);
            view.PrintSelectedRequested += (s, e) => this.Guard("Print", this.PrintSelected);
            view.EditOptionsRequested += (s, e) => this.Guard("Options", this.EditOptions);
            view.AboutRequested += (s, e) => { using (AboutBox about = new AboutBox()) { about.ShowDialog(); } };
        }

        public TimeSpan TimeOffset
        {
            get { return this.timeOffset; }
        }

        public Dictionary<string, IReport> PackSlips
        {
            get { return this.packSlips; }
        }

        /// <summary>
        /// The pack slip set last, else the one saved in the settings, else the program's own.
        /// </summary>
        public IReport CurrentPackSlip
        {
            get
            {
                IReport slip;
                // If nothing has been set, the saved PackSlipId is looked up: with "A" saved and a
                // slip of Id "A" loaded, that slip is used; otherwise defaultPackSlip is used. The
                // null guard is needed because TryGetValue throws on a null key.
                return this.currentPackSlip ?? (this.packSlips.TryGetValue(this.settings.PackSlipId ?? string.Empty, out slip) ? slip : this.defaultPackSlip);
            }

            set
            {
                this.currentPackSlip = value;
            }
        }

        public string ConnectionStringLive
        {
            get { return this.settings.ConnectionStringLive; }
        }

        public string ConnectionStringDemo
        {
            get { return this.settings.ConnectionStringDemo; }
        }

        public bool LiveModeActive
        {
            get { return this.settings.LiveMode; }
        }

        public List<Order> GetSelectedOrdersList(Expression<Func<Order, bool>> filter, bool updateStatus, List<byte> initialStatuses, byte newStatus, bool transmitUpdates)
        {
            // Both list methods go through OrdersList and differ only in where the ids come from:
            // the rows selected in the view here, the rows passing the view's filter in
            // GetFilteredOrdersList.
            return this.OrdersList(this.view.GetSelectedOrders(), filter, updateStatus, initialStatuses, newStatus, transmitUpdates);
        }

        public List<Order> GetFilteredOrdersList(Expression<Func<Order, bool>> filter, bool updateStatus, List<byte> initialStatuses, byte newStatus, bool transmitUpdates)
        {
            return this.OrdersList(this.view.GetFilteredOrders(), filter, updateStatus, initialStatuses, newStatus, transmitUpdates);
        }

        /// <summary>
        /// Loads the orders from the service into the host's list, replacing the ones it holds.
        /// </summary>
        public void ReadOrders(List<int> orderId)
        {
            // A fetched order replaces a held order with the same Id in place, keeping its
            // position in the list, so any unsent change to that order is dropped. An order not
            // yet held is appended.
            foreach (Order order in this.client.Send(new GetOrdersByIds { Ids = orderId }))
            {
                order.AcceptChanges();
                Order old = this.GetOriginalRowById(order.Id);
                if (old == null)
                {
                    this.orders.Add(order);
                }
                else
                {
                    this.orders[this.orders.IndexOf(old)] = order;
                }
            }

            // This is recomputed from the whole list, since an order replaced in place may have
            // been the only changed one.
            this.view.SetDirty(this.orders.Any(o => o.IsDirty));
        }

        public Order GetOriginalRowById(int orderId)
        {
            return this.orders.FirstOrDefault(o => o.Id == orderId);
        }

        /// <summary>
        /// Sends each changed order as an OrderUpdate (the service knows a request by its type's
        /// name, so never the Order itself) and accepts its changes.
        /// </summary>
        public int[] TransmitUpdates()
        {
            List<int> sent = new List<int>();
            try
            {
                // The changed orders are copied first, so accepting changes inside the loop cannot
                // alter the sequence being enumerated.
                foreach (Order order in this.orders.Where(o => o.IsDirty).ToList())
                {
                    this.client.Send(new OrderUpdate
                    {
                        Id = order.Id,
                        ShipStatusId = order.ShipStatusId,
                        ShippingDate = order.ShippingDate,
                        ShippingPriceTotal = order.ShippingPriceTotal,
                        ShippingWeightTotal = order.ShippingWeightTotal,
                        TrackingNumber = order.TrackingNumber
                    });
                    // Changes are accepted only after Send returns. A failed send therefore leaves
                    // that order and all later ones changed, and the exception ends the loop.
                    order.AcceptChanges();
                    sent.Add(order.Id);
                }
            }
            finally
            {
                // This also runs when a send throws, so the dirty flag and the log show exactly
                // the orders that went out.
                this.view.SetDirty(this.orders.Any(o => o.IsDirty));
                this.LogInfo("Transmitted the orders " + string.Join(", ", sent), null);
            }

            return sent.ToArray();
        }

        public string AssignCardToAgent(int agentId, string cardNumber)
        {
            return this.client.Send(new AssignCard { AgentId = agentId, CardNumber = cardNumber }).Result;
        }

        /// <summary>
        /// With unsent changes the user decides whether to go on; going on holds the host's
        /// background work until ResumeThreads.
        /// </summary>
        public bool CheckChangesAndHold()
        {
            // Returns false without pausing. After a true result the caller owns the pause and
            // must call ResumeThreads.
            if (!this.ConfirmLosingChanges("Go on and keep them unsent?"))
            {
                return false;
            }

            this.PauseThreads();
            return true;
        }

        public void PauseThreads()
        {
            this.threadsPaused = true;
            this.timeTimer.Stop();
        }

        public void ResumeThreads()
        {
            // The timer restarts only if work was paused and a session is running. A call without
            // an earlier pause only clears the flag.
            if (this.threadsPaused && this.loggedOn)
            {
                this.timeTimer.Start();
            }

            this.threadsPaused = false;
        }

        public void ShowMessage(string message, string title)
        {
            this.view.ShowMessage(message, title);
        }

        public void ShowMessage(string message)
        {
            this.view.ShowMessage(message);
        }

        public void ShowInfoMessage(string message, string title)
        {
            this.view.ShowInfoMessage(message, title);
        }

        public void ShowInfoMessage(string message)
        {
            this.view.ShowInfoMessage(message);
        }

        public void ShowWarningMessage(string message, string title)
        {
            this.view.ShowWarningMessage(message, title);
        }

        public void ShowWarningMessage(string message)
        {
            this.view.ShowWarningMessage(message);
        }

        public void ShowStopMessage(string message, string title)
        {
            this.view.ShowStopMessage(message, title);
        }

        public void ShowStopMessage(string message)
        {
            this.view.ShowStopMessage(message);
        }

        public bool ShowYesNoMessage(string message, string title)
        {
            return this.view.ShowYesNoMessage(message, title);
        }

        public bool ShowYesNoMessage(string message)
        {
            return this.view.ShowYesNoMessage(message);
        }

        public void ShowSplash(string text)
        {
            this.view.ShowSplash(text);
        }

        public void HideSplash()
        {
            this.view.HideSplash();
        }

        public void LogInfo(string message, Exception ex)
        {
            // NLog's overload takes the exception first; every caller here passes null unless it
            // logs a failure.
            Log.Info(ex, message);
        }

        public void LogError(string message, Exception ex)
        {
            Log.Error(ex, message);
        }

        public void LogWarning(string message, Exception ex)
        {
            Log.Warn(ex, message);
        }

        public void LogFatal(string message, Exception ex)
        {
            Log.Fatal(ex, message);
        }

        public void PrintAll()
        {
            this.Print(this.view.GetFilteredOrders());
        }

        public void PrintSelected()
        {
            this.Print(this.view.GetSelectedOrders());
        }

        private List<Order> OrdersList(List<int> ids, Expression<Func<Order, bool>> filter, bool updateStatus, List<byte> initialStatuses, byte newStatus, bool transmitUpdates)
        {
            // Ids with no loaded order are dropped. For example, ids 5 and 9 with only 5 loaded
            // give a list holding just order 5.
            IEnumerable<Order> list = ids.Select(this.GetOriginalRowById).Where(o => o != null);
            if (filter != null)
            {
                // The expression is compiled on every call and then applied as a plain delegate to
                // the loaded orders.
                list = list.Where(filter.Compile());
            }

            List<Order> result = list.ToList();
            if (updateStatus)
            {
                // Unlike ChangeStatus, this skips the transitions table: any order whose status is
                // in initialStatuses gets newStatus, so initialStatuses must be given whenever
                // updateStatus is true.
                foreach (Order order in result.Where(o => initialStatuses.Contains(o.ShipStatusId)))
                {
                    order.ShipStatusId = newStatus;
                }
            }

            if (transmitUpdates)
            {
                // This sends every changed order in the list, not only the ones in result.
                this.TransmitUpdates();
            }

            return result;
        }

        private void Print(List<int> ids)
        {
            List<Order> list = ids.Select(this.GetOriginalRowById).Where(o => o != null).ToList();
            if (list.Count == 0)
            {
                this.view.ShowWarningMessage("There are no orders to print.", "Print");
                return;
            }

            // The centre is looked up in the list read at session start, so printing needs a
            // session. If no centre matches the current id, null is passed.
            this.view.ShowReport(this.CurrentPackSlip, list, this.centers.FirstOrDefault(c => c.Id == this.view.GetCurrentCenterId()), this.shipStatuses);
        }

        /// <summary>
        /// The log-on dialog checks the user with the service; once it is accepted the session starts.
        /// </summary>
        private void LogOn()
        {
            // Resetting the flag and stopping the timer first means a log-on dialog that ends
            // without success starts no session. The flag is read after view.LogOn returns, so the
            // dialog must have raised EndLogOnRequested before then.
            this.loggedOn = false;
            this.timeTimer.Stop();
            this.view.LogOn();
            if (this.loggedOn)
            {
                this.Guard("Starting", this.StartSession);
            }
        }

        private void View_EndLogOnRequested(object sender, CancelEventArgs e)
        {
            string userName = this.view.GetUserName();
            if (string.IsNullOrEmpty(userName))
            {
                this.view.ShowStopMessage("Please enter the user name.", "Log on");
                // Cancel tells the view that the log-on did not end, so the user can retry.
                e.Cancel = true;
                return;
            }

            // The mode chooses the URL: LiveMode true uses ConnectionStringLive, false uses
            // ConnectionStringDemo.
            string url = this.LiveModeActive ? this.ConnectionStringLive : this.ConnectionStringDemo;
            try
            {
                JsonServiceClient service = new JsonServiceClient(url);
                service.Send(new LogOn { UserName = userName, Password = this.view.GetPassword() });
                // The client is replaced only after the LogOn request succeeds, so a failed
                // attempt leaves the previous client in place.
                this.client = service;
                this.loggedOn = true;
                this.LogInfo("User " + userName + " logged on at " + url, null);
            }
            catch (Exception ex)
            {
                this.LogWarning("The log-on of " + userName + " at " + url + " failed", ex);
                this.view.ShowStopMessage(ex.Message, "Log on");
                e.Cancel = true;
            }
        }

        private void StartSession()
        {
            this.view.ShowSplash("Reading the centres and statuses...");
            this.centers = this.client.Send(new GetCenters());
            ShipStatusesResponse statuses = this.client.Send(new GetShipStatuses());
            this.shipStatuses = statuses.Statuses;
            this.transitions = statuses.Transitions;
            this.ReadServerTime();
            // A new log-on reuses the plug-ins already loaded, with their Host still set to this
            // presenter.
            if (this.plugins == null)
            {
                this.view.ShowSplash("Loading the plug-ins...");
                this.LoadPlugins();
            }

            this.view.HideSplash();
            this.view.Start(this.centers, this.plugins, this.shipStatuses, this.transitions, this.LiveModeActive, this.settings.ShowLocalTime);
            this.view.ShowMode(this.LiveModeActive ? "LIVE" : "DEMO");
            this.view.ShowTimeMode(this.settings.ShowLocalTime ? "Local time" : "Server time");
            this.timeTimer.Start();
            // This runs inside Guard("Starting"), so a failure to read the orders is reported as a
            // failed start, after the timer has already been started.
            this.GetOrders();
        }

        /// <summary>
        /// Every public IPlugin class of every DLL in the plug-in folder, and the pack slips the DLLs
        /// hold. A DLL that fails to load is logged and skipped.
        /// </summary>
        private void LoadPlugins()
        {
            this.plugins = new List<IPlugin>();
            // A missing folder leaves an empty list, not null, so later sessions do not look for
            // the folder again.
            if (!Directory.Exists(this.pluginFolder))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(this.pluginFolder, "*.dll"))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    // All instances are created before any is added, so a type that fails to load
                    // or construct makes the whole DLL be skipped. Its pack slips are added before
                    // its plug-ins, so a failure there also skips the DLL's plug-ins.
                    List<IPlugin> found = assembly.GetTypes()
                        .Where(t => t.IsPublic && !t.IsAbstract && typeof(IPlugin).IsAssignableFrom(t))
                        .Select(t => (IPlugin)Activator.CreateInstance(t)).ToList();
                    this.AddPackSlips(assembly);
                    foreach (IPlugin plugin in found)
                    {
                        plugin.Host = this;
                        this.plugins.Add(plugin);
                        this.LogInfo("Loaded the plug-in " + plugin.Name + " from " + file, null);
                    }
                }
                catch (Exception ex)
                {
                    this.LogError("The plug-in file " + file + " could not be loaded", ex);
                }
            }
        }

        private List<IReport> AddPackSlips(Assembly assembly)
        {
            // Unlike plug-ins, report classes need not be public. Each must have a constructor
            // that Activator can call without arguments.
            List<IReport> found = assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IReport).IsAssignableFrom(t))
                .Select(t => (IReport)Activator.CreateInstance(t)).ToList();
            foreach (IReport report in found)
            {
                // Slips are keyed by Id, so a later slip with the same Id replaces an earlier one,
                // including the program's own.
                this.packSlips[report.Id] = report;
            }

            return found;
        }

        private void ReadServerTime()
        {
            // Local time is taken before the request, so the offset includes the request's delay.
            DateTime local = DateTime.Now;
            DateTime server = this.client.Send(new GetServerTime()).ServerTime;
            // The offset is rounded to whole seconds: a server time 7.6 s ahead gives 8 s and the
            // text "+00:00:08". Math.Round rounds a midpoint to even, so 2.5 s gives 2 s. The "hh"
            // format drops whole days, so 25 hours shows as "+01:00:00".
            this.timeOffset = TimeSpan.FromSeconds(Math.Round((server - local).TotalSeconds));
            this.view.ShowTimeOffset((this.timeOffset < TimeSpan.Zero ? "-" : "+") + this.timeOffset.Duration().ToString(@"hh\:mm\:ss"));
        }

        /// <summary>
        /// The background refresh of the time offset only logs what fails.
        /// </summary>
        private void TimeTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.ReadServerTime();
            }
            catch (Exception ex)
            {
                // A failure is only logged, because a dialog every minute would interrupt the
                // user.
                this.LogWarning("Reading the server time failed", ex);
            }
        }

        private void GetOrders()
        {
            Stopwatch watch = Stopwatch.StartNew();
            byte milestone = this.view.GetSelectedMilestone();
            List<Order> list = this.client.Send(new GetOrders { CenterId = this.view.GetCurrentCenterId(), ShipStatusId = milestone });
            foreach (Order order in list)
            {
                // Each order is accepted as read, so changes are counted from the server's state.
                order.AcceptChanges();
            }

            // A new list replaces the old one, and a new ListChanged handler is attached to it, so
            // edits from now on update the dirty flag.
            this.orders = new BindingList<Order>(list);
            this.orders.ListChanged += (s, e) => this.view.SetDirty(this.orders.Any(o => o.IsDirty));
            this.view.ShowOrders(this.orders);
            // The elapsed time is shown to three decimals, so 1.23456 s shows as "1.235 s" with
            // the current culture's decimal separator.
            this.view.ShowExecutionTime(watch.Elapsed.TotalSeconds.ToString("0.000") + " s");
            this.view.SetNewStatusSource(milestone, false);
            this.view.SetDirty(false);
        }

        private void ChangeStatus()
        {
            byte newStatus = this.view.GetNewStatus();
            foreach (Order order in this.view.GetSelectedOrders().Select(this.GetOriginalRowById).Where(o => o != null))
            {
                // Only a transition listed by the service is applied. With a transition from 1 to
                // 2 and new status 2, an order at status 1 moves to 2, while an order at status 3
                // is left unchanged without a message.
                if (this.transitions.Any(t => t.FromStatusId == order.ShipStatusId && t.ToStatusId == newStatus))
                {
                    order.ShipStatusId = newStatus;
                }
            }
        }

        private void EditTrackingNumber()
        {
            // Only the first selected order that is loaded is edited, even if several rows are
            // selected.
            Order order = this.view.GetSelectedOrders().Select(this.GetOriginalRowById).FirstOrDefault(o => o != null);
            if (order == null)
            {
                this.view.ShowWarningMessage("Please select an order.", "Tracking number");
                return;
            }

            if (this.view.EditTrackingNumber(order.TrackingNumber) == DialogResult.OK)
            {
                order.TrackingNumber = this.view.GetTrackingNumber();
            }
        }

        private void CancelChanges()
        {
            // The snapshot keeps the loop stable while CancelChanges changes the orders it is
            // iterating over.
            foreach (Order order in this.orders.Where(o => o.IsDirty).ToList())
            {
                order.CancelChanges();
            }

            this.view.SetDirty(false);
        }

        /// <summary>
        /// Saves what the Options dialog chose; a new mode or URL takes effect through a new log-on.
        /// </summary>
        private void EditOptions()
        {
            if (this.view.EditOptions(this.packSlips, this.CurrentPackSlip != null ? this.CurrentPackSlip.Id : null, this.settings.UICulture, this.LiveModeActive,
                this.settings.ShowLocalTime, this.ConnectionStringLive, this.ConnectionStringDemo) != DialogResult.OK)
            {
                return;
            }

            // This comparison must come before the settings are overwritten, because the
            // right-hand values are read from those settings.
            bool logOnAgain = this.view.GetLiveModeActive() != this.LiveModeActive
                || this.view.ConnectionStringLive != this.ConnectionStringLive || this.view.ConnectionStringDemo != this.ConnectionStringDemo;
            this.settings.PackSlipId = this.view.GetSelectedPackSlipId();
            this.settings.UICulture = this.view.GetSelectedUICulture();
            this.settings.LiveMode = this.view.GetLiveModeActive();
            this.settings.ShowLocalTime = this.view.ShowLocalTime;
            this.settings.ConnectionStringLive = this.view.ConnectionStringLive;
            this.settings.ConnectionStringDemo = this.view.ConnectionStringDemo;
            this.settings.Save();
            // Clearing the choice makes CurrentPackSlip resolve again from the new PackSlipId.
            // UICulture is saved here but applied only when Main next starts.
            this.currentPackSlip = null;
            this.view.ShowTimeMode(this.settings.ShowLocalTime ? "Local time" : "Server time");
            if (logOnAgain)
            {
                this.LogOn();
            }
        }

        private void View_ExitRequested(object sender, CancelEventArgs e)
        {
            e.Cancel = !this.ConfirmLosingChanges("Exit and lose them?");
            // The timer is stopped only when the exit goes ahead; a refused exit keeps the session
            // running.
            if (!e.Cancel)
            {
                this.timeTimer.Stop();
            }
        }

        private bool ConfirmLosingChanges(string question)
        {
            // With no changed orders this returns true without asking, so the caller proceeds.
            return !this.orders.Any(o => o.IsDirty)
                || this.view.ShowYesNoMessage("There are changes that have not been transmitted. " + question, "Changes not transmitted");
        }

        /// <summary>
        /// What fails in a request of the user is logged and shown.
        /// </summary>
        private void Guard(string what, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                // The action may have shown a splash, as StartSession does, so it is hidden before
                // the error dialog appears.
                this.view.HideSplash();
                this.LogError(what + " failed", ex);
                this.view.ShowStopMessage(ex.Message, what);
            }
        }
    }
}
