using System;
using System.Linq;

namespace Com.CalvaZa.RemoteShip.Plugins.ServiComex
{
    /// <summary>
    /// Class that models the order data consumed from an uploaded file
    /// </summary>
    public class OrderData
    {
        /// <summary>
        /// The identifier
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The tracking number
        /// </summary>
        public string TrackingNumber { get; set; }

        /// <summary>
        /// The ship date
        /// </summary>
        public DateTime ShipDate { get; set; }
    }
}
