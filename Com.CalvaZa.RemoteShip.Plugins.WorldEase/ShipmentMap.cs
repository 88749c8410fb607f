/*
 * Maps two CSV inputs by header name: the WorldShip shipment export to Shipment, and the landing
 * confirmation file to Landing. Because the match is by name, column order does not matter, but
 * under CsvHelper's default validation a missing header fails the read.
 */
using CsvHelper.Configuration;

namespace Com.CalvaZa.RemoteShip.Plugins.WorldEase
{
    /// <summary>
    /// Binds the WorldShip export's columns to Shipment by header name.
    /// </summary>
    public class ShipmentMap : ClassMap<Shipment>
    {
        public ShipmentMap()
        {
            // Shipment.PackageReference1 is a plain int here, so an empty or non-numeric cell
            // makes reading that row throw.
            Map(m => m.PackageReference1).Name("PackageReference1");
            Map(m => m.ShipmentInformationVoidIndicator).Name("ShipmentInformationVoidIndicator");
            Map(m => m.PackageTrackingNumber).Name("PackageTrackingNumber");
            Map(m => m.ShipmentInformationBillableWeight).Name("ShipmentInformationBillableWeight");
            Map(m => m.ShipmentInformationPickupDate).Name("ShipmentInformationPickupDate");
            Map(m => m.ShipmentInformationTotalShipmentCharge).Name("ShipmentInformationTotalShipmentCharge");
        }
    }

    /// <summary>
    /// Binds the landing confirmation file's columns to Landing by header name.
    /// </summary>
    public class LandingMap : ClassMap<Landing>
    {
        /// <summary>
        /// The reference column is an int as well, so an empty or non-numeric cell makes reading
        /// that row throw.
        /// </summary>
        public LandingMap()
        {
            Map(m => m.PackageReferenceNumberValue1).Name("PackageReferenceNumberValue1");
            Map(m => m.TrackingNumber).Name("TrackingNumber");
            // The date and time stay strings, so no format is checked when the file is read.
            Map(m => m.PackageActivityDate).Name("PackageActivityDate");
            Map(m => m.PackageActivityTime).Name("PackageActivityTime");
            Map(m => m.RecordType).Name("RecordType");
        }
    }
}
