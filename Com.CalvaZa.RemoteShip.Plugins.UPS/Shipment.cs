using System;

namespace Com.CalvaZa.RemoteShip.Plugins.UPS
{
    /// <summary>
    /// One package row of the WorldShip export; the package reference carries the order id.
    /// </summary>
    public class Shipment
    {
        public int? PackageReference1 { get; set; }
        public String ShipmentInformationVoidIndicator { get; set; }
        public String PackageTrackingNumber { get; set; }
        public decimal ShipmentInformationBillableWeight { get; set; }
        public DateTime ShipmentInformationPickupDate { get; set; }
        public decimal ShipmentInformationTotalShipmentCharge { get; set; }
    }
}
