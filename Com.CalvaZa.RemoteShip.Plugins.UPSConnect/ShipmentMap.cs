using CsvHelper.Configuration;

namespace Com.CalvaZa.RemoteShip.Plugins.UPSConnect
{
    /// <summary>
    /// Binds the tracking file's columns to Shipment by position.
    /// </summary>
    public class ShipmentMap : ClassMap<Shipment>
    {
        public ShipmentMap()
        {
            Map(m => m.F1).Index(0);
            Map(m => m.F2).Index(1);
        }
    }
}
