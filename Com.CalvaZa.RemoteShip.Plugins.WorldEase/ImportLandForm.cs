namespace Com.CalvaZa.RemoteShip.Plugins.WorldEase
{
    /// <summary>
    /// Landing confirmation options form: the same choices as the shipment import.
    /// </summary>
    public class ImportLandForm : ImportForm
    {
        public ImportLandForm()
        {
            this.Name = "ImportLandForm";
            this.Text = "WorldEase Landing Confirmation";
        }
    }
}
