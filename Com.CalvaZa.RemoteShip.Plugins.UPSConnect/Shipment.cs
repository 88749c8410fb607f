namespace Com.CalvaZa.RemoteShip.Plugins.UPSConnect
{
    /// <summary>
    /// One row of the tracking file: F1 the order id, F2 the tracking number.
    /// </summary>
    public class Shipment
    {
        public int F1 { get; set; }
        public string F2 { get; set; }
    }
}
