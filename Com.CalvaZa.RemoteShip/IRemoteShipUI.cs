/*
 * Declares the contract a Windows Forms front end fulfils for the code that drives it. The
 * implementer raises the events listed first, and the other side subscribes to them. The other
 * side then calls methods to hand data in, to read the user's choices back and to show messages or
 * a splash screen. No implementation lives here, so the order of calls is set by the classes that
 * use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Com.CalvaZa.RemoteShip.Common;
using Com.CalvaZa.RemoteShip.PluginInterface;
using Com.CalvaZa.RemoteShip.ReportInterface;
using Com.CalvaZa.Windows.Forms;


namespace Com.CalvaZa.RemoteShip
{
    public interface IRemoteShipUI
    {
        event EventHandler UIStarted;
        event EventHandler AboutRequested;
        /// <summary>
        /// Uses CancelEventHandler, so subscribers get CancelEventArgs and can set Cancel to true
        /// to signal that the exit should not go ahead.
        /// </summary>
        event CancelEventHandler ExitRequested;
        event EventHandler GetOrdersRequested;
        /// <summary>
        /// Also a CancelEventHandler, so a subscriber can set Cancel to object to the center change
        /// before it happens.
        /// </summary>
        event CancelEventHandler CenterChanging;
        event CancelDialogEventHandler EndLogOnRequested;
        event EventHandler PrintAllRequested;
        event EventHandler PrintSelectedRequested;
        event EventHandler TransmitDataRequested;
        event EventHandler EditTrackRequested;
        event EventHandler CancelChangesRequested;
        event EventHandler EditOptionsRequested;
        event EventHandler ChangeStatusRequested;


        void LogOn();
        string GetPassword();
        string GetUserName();
        /// <summary>
        /// Passes every lookup list and both mode flags together in a single call.
        /// </summary>
        void Start( List<Center> centers, List<IPlugin> plugins, List<ShipStatus> shipStatuses, List<ShipStatusTransition> trans, bool liveMode, bool showLocalTime );
        int GetCurrentCenterId();
        void ShowOrders( BindingList<Order> list );
        List<int> GetSelectedOrders();
        List<int> GetFilteredOrders();
        byte GetSelectedMilestone();
        void SetDirty( bool dirty );
        void ShowReport( IReport report, List<Order> orders, Center center, List<ShipStatus> shipStatuses );
        /// <summary>
        /// Only a DialogResult comes back, so the edited text has to be read through a separate
        /// member such as GetTrackingNumber.
        /// </summary>
        DialogResult EditTrackingNumber( string trackNumber );
        string GetTrackingNumber();
        /// <summary>
        /// Returns just the DialogResult; the chosen values are exposed by the getters that follow.
        /// </summary>
        DialogResult EditOptions( Dictionary<string, IReport> packSlips, string selectedSlip, string uiCulture, bool liveMode, bool showLocalTime, string connectionStringLive, string connectionStringDemo );
        string GetSelectedPackSlipId();
        string GetSelectedUICulture();
        bool GetLiveModeActive();
        byte GetNewStatus();
        void SetNewStatusSource( byte fromStatus, bool canShipBeforePaid );
        /// <summary>
        /// Can be both read and written, so either side may change these values after Start.
        /// </summary>
        bool ShowLocalTime { get; set; }
        string ConnectionStringLive { get; set; }
        string ConnectionStringDemo { get; set; }

        void ShowMode( string mode );
        void ShowTimeMode( string timeMode );
        void ShowTimeOffset( string offset );
        void ShowExecutionTime( string execTime );
        void ShowMessage( string message, string title );
        void ShowMessage( string message );
        void ShowInfoMessage( string message, string title );
        void ShowInfoMessage( string message );
        void ShowWarningMessage( string message, string title );
        void ShowWarningMessage( string message );
        void ShowStopMessage( string message, string title );
        void ShowStopMessage( string message );
        bool ShowYesNoMessage( string message, string title );
        bool ShowYesNoMessage( string message );
        void ShowSplash( string text );
        void HideSplash();
    }
}
