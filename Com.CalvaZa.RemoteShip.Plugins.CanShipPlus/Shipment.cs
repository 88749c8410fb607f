using System;
using System.Linq;
using System.Linq.Expressions;
using CsvHelper.Configuration;

namespace Com.CalvaZa.RemoteShip.Plugins.CanShipPlus {
    /*
     Encapsulates shipping record from CanShip Plus manifest.
     */
    public class Shipment {
        // Order id imported from Canpar
        public int OrderId { get; set; }
        public string TrackingNumber { get; set; }
        public string ShipDate { get; set; }
        public string Price { get; set; }
        public string Weight { get; set; }        
    }

    /*
     Class Maping manifest columns to Shipment class properties.
     */
    public class ShipmentMap : ClassMap<Shipment> {
        public ShipmentMap() {
            // Column positions are zero based, so index 11 is the twelfth manifest field.
            Map(m => m.OrderId).Index(11);
            Map(m => m.TrackingNumber).Index(0);
            // The date stays a string here and is parsed as yyyyMMdd during import.
            Map(m => m.ShipDate).Index(26);
            Map(m => m.Price).Index(16);
            Map(m => m.Weight).Index(4);
        }
    }
}
