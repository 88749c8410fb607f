namespace Com.CalvaZa.RemoteShip.Plugins.UPS
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the command icons: blank placeholders, image indexes 0 to 3 match the commands.
    /// </summary>
    public class IconHolder : UserControl
    {
        public ImageList imageList;

        public IconHolder()
        {
            this.imageList = new ImageList();
            this.imageList.ImageSize = new Size(16, 16);
            for (int i = 0; i < 4; i++)
            {
                this.imageList.Images.Add(new Bitmap(16, 16));
            }
        }
    }
}
