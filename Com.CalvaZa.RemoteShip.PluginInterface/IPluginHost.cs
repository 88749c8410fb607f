using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using Com.CalvaZa.RemoteShip.Common;
using Com.CalvaZa.RemoteShip.ReportInterface;
using System.Linq.Expressions;

namespace Com.CalvaZa.RemoteShip.PluginInterface
{
    /// <summary>
    /// Interface for plugin host. The host application should implement this interface.
    /// </summary>
    public interface IPluginHost
    {
        /// <summary>
        /// Gets a list of the orders that are selected in the grid
        /// </summary>
        /// <param name="filter">Filter used to filter the list of orders</param>
        /// <param name="updateStatus">Indicates if the status of the orders should be updated after getting the list</param>
        /// <param name="initialStatuses">List of acceptable initial statuses from which the status should be updated</param>
        /// <param name="newStatus">New status for the orders if status update is specified</param>
        /// <param name="transmitUpdates">Indicates if the updates should be transmited back to the server</param>
        /// <returns>List of the selected orders</returns>
        List<Order> GetSelectedOrdersList(Expression<Func<Order, bool>> filter, Boolean updateStatus, List<Byte> initialStatuses, Byte newStatus, Boolean transmitUpdates);

        /// <summary>
        /// Gets a list of the orders from grid
        /// </summary>
        /// <param name="filter">Filter used to filter the list of orders</param>
        /// <param name="updateStatus">Indicates if the status of the orders should be updated after getting the list</param>
        /// <param name="initialStatuses">List of acceptable initial statuses from which the status should be updated</param>
        /// <param name="newStatus">New status for the orders if status update is specified</param>
        /// <param name="transmitUpdates">Indicates if the updates should be transmited back to the server</param>
        /// <returns>List of the filtered orders</returns>
        List<Order> GetFilteredOrdersList(Expression<Func<Order, bool>> filter, Boolean updateStatus, List<Byte> initialStatuses, Byte newStatus, Boolean transmitUpdates);

        /// <summary>
        /// Forces the host application to re-read the DataSet from the server and repopulate it. This command should be issued after the orders status has been updated
        /// </summary>
        /// <param name="orderId">List of Ids of the orders that have been updated</param>
        void ReadOrders(List<Int32> orderId);

        /// <summary>
        /// Gets the original order by its id. This is used to obtain the original order from the actual (sorted, filtered, whatever) data set
        /// </summary>
        /// <param name="orderId">Id of the order to get</param>
        /// <returns>The requested order</returns>
        Order GetOriginalRowById(Int32 orderId);

        /// <summary>
        /// Used to force the transmit of updated rows
        /// </summary>
        Int32[] TransmitUpdates();

        /// <summary>
        /// Used to associate an RFID card to an agent
        /// </summary>
        /// <param name="agentId">The id of the agent (-1 if no card is to be associated)</param>
        /// <param name="cardNumber">The card number of the RFID card to be associated to the agent</param>
        String AssignCardToAgent(Int32 agentId, String cardNumber);

        /// <summary>
        /// Used to check for changes and stop threads
        /// </summary>
        Boolean CheckChangesAndHold();

        /// <summary>
        /// Used to stop the threads
        /// </summary>
        void PauseThreads();

        /// <summary>
        /// Used to resume the threads
        /// </summary>
        void ResumeThreads();

        /// <summary>
        /// Gets the time offset of the service (i.e. the time difference between the server and the client)
        /// </summary>
        TimeSpan TimeOffset { get; }

        /// <summary>
        /// This shows an error message
        /// </summary>
        /// <param name="message">The error message to be displayed</param>
        /// <param name="title">The title of the error message</param>
        void ShowMessage(String message, String title);

        /// <summary>
        /// This shows an error message
        /// </summary>
        /// <param name="message">The error message to be displayed</param>
        void ShowMessage(String message);

        /// <summary>
        /// This shows an informative message
        /// </summary>
        /// <param name="message">The informative message to be displayed</param>
        /// <param name="title">The title of the message</param>
        void ShowInfoMessage(String message, String title);

        /// <summary>
        /// This shows an informative message
        /// </summary>
        /// <param name="message">The informative message to be displayed</param>
        void ShowInfoMessage(String message);

        /// <summary>
        /// This shows an warning message
        /// </summary>
        /// <param name="message">The warning message to be displayed</param>
        /// <param name="title">The title of the warning message</param>
        void ShowWarningMessage(String message, String title);

        /// <summary>
        /// This shows an warning message
        /// </summary>
        /// <param name="message">The warning message to be displayed</param>
        void ShowWarningMessage(String message);

        /// <summary>
        /// This shows an stop message
        /// </summary>
        /// <param name="message">The stop message to be displayed</param>
        /// <param name="title">The title of the stop message</param>
        void ShowStopMessage(String message, String title);

        /// <summary>
        /// This shows an stop message
        /// </summary>
        /// <param name="message">The stop message to be displayed</param>
        void ShowStopMessage(String message);

        /// <summary>
        /// This shows an question with yes/no answers
        /// </summary>
        /// <param name="message">The question to be displayed</param>
        /// <param name="title">The title of the question</param>
        /// <returns>TRUE if the answer is yes</returns>
        Boolean ShowYesNoMessage(String message, String title);

        /// <summary>
        /// This shows an question with yes/no answers
        /// </summary>
        /// <param name="message">The question to be displayed</param>
        /// <returns>TRUE if the answer is yes</returns>
        Boolean ShowYesNoMessage(String message);

        /// <summary>
        /// This shows the splash screen
        /// </summary>
        /// <param name="text">The text to be shown</param>
        void ShowSplash(String text);

        /// <summary>
        /// This hides the splash screen
        /// </summary>
        void HideSplash();

        /// <summary>
        /// This logs an informational entry
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="ex">An exception</param>
        void LogInfo(String message, Exception ex);

        /// <summary>
        /// This logs an error entry
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="ex">An exception</param>
        void LogError(String message, Exception ex);

        /// <summary>
        /// This logs a warning entry
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="ex">An exception</param>
        void LogWarning(String message, Exception ex);

        /// <summary>
        /// This logs a fatal entry
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="ex">An exception</param>
        void LogFatal(String message, Exception ex);

        /// <summary>
        /// A dictionary of all the loaded packslip reports
        /// </summary>
        Dictionary<String, IReport> PackSlips { get; }

        /// <summary>
        /// The currently selected packslip report
        /// </summary>
        IReport CurrentPackSlip { get; set; }

        /// <summary>
        /// Prints all packslips for orders in grid
        /// </summary>
        void PrintAll();

        /// <summary>
        /// Prints all packslips for orders selected in grid
        /// </summary>
        void PrintSelected();

        /// <summary>
        /// The LIVE connection string
        /// </summary>
        String ConnectionStringLive { get; }

        /// <summary>
        /// The DEMO connection string
        /// </summary>
        String ConnectionStringDemo { get; }

        /// <summary>
        /// Indicates if the LIVE mode is active
        /// </summary>
        Boolean LiveModeActive { get; }
    }
}
