/*
 * Holds one row of the import file; only the order id is typed, and the other values stay text
 * until the import parses them.
 */
namespace Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager
{
    public class Shipment
    {
        public int OrderId { get; set; }
        public string TrackingNumber { get; set; }
        public string ShipDate { get; set; }
        public string Weight { get; set; }
        public string Price { get; set; }
    }
}
