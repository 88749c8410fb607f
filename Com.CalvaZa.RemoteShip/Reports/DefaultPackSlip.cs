namespace Com.CalvaZa.RemoteShip.Reports
{
    using Com.CalvaZa.RemoteShip.ReportInterface;

    /// <summary>
    /// The packing slip the program ships with: each order with the centre, the status name, the
    /// shipping address and its items, with the contents of each package item.
    /// </summary>
    public class DefaultPackSlip : IReport
    {
        private const string Folder = "Com.CalvaZa.RemoteShip.Reports.";

        public string Id
        {
            get { return "Default"; }
        }

        public string Name
        {
            get { return "Default packing slip"; }
        }

        public string MainReport
        {
            get { return Folder + "PackSlip.rdlc"; }
        }

        public string ItemsSubReport
        {
            get { return Folder + "OrderItems.rdlc"; }
        }

        public string PackagesSubReport
        {
            get { return Folder + "PackageItems.rdlc"; }
        }
    }
}
