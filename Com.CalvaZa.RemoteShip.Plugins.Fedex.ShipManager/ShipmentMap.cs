/*
 * Binds Shipment properties to CSV columns by position rather than header name, so columns must
 * follow this order.
 */
using CsvHelper.Configuration;

namespace Com.CalvaZa.RemoteShip.Plugins.Fedex.ShipManager {

    public class ShipmentMap : ClassMap<Shipment> {

        public ShipmentMap() {

            // Indexes are zero-based, so the first column holds the order id.
            Map(m => m.OrderId).Index(0);
            Map(m => m.TrackingNumber).Index(1);
            Map(m => m.ShipDate).Index(2);
            Map(m => m.Weight).Index(3);
            Map(m => m.Price).Index(4);

        }

    }

}
