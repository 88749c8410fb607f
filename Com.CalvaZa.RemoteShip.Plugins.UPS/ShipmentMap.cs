/*
 * Maps the WorldShip export columns to Shipment by header name, so CsvHelper finds them in any
 * column order; a missing header makes the read fail under CsvHelper's default header validation.
 */
using CsvHelper.Configuration;

namespace Com.CalvaZa.RemoteShip.Plugins.UPS
{
    /// <summary>
    /// Binds the WorldShip export's columns to Shipment by header name.
    /// </summary>
    public class ShipmentMap : ClassMap<Shipment>
    {
        public ShipmentMap()
        {
            // The property is int?, so an empty cell reads as null.
            Map(m => m.PackageReference1).Name("PackageReference1");
            Map(m => m.ShipmentInformationVoidIndicator).Name("ShipmentInformationVoidIndicator");
            Map(m => m.PackageTrackingNumber).Name("PackageTrackingNumber");
            Map(m => m.ShipmentInformationBillableWeight).Name("ShipmentInformationBillableWeight");
            Map(m => m.ShipmentInformationPickupDate).Name("ShipmentInformationPickupDate");
            Map(m => m.ShipmentInformationTotalShipmentCharge).Name("ShipmentInformationTotalShipmentCharge");
        }
    }
}
