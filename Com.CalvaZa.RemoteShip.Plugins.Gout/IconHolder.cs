using System.Drawing;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.Gout
{
    /// <summary>
    /// Holds the command icons: blank placeholders, image indexes 0 to 2 match the commands.
    /// </summary>
    public class IconHolder : UserControl
    {
        public ImageList imageList;

        public IconHolder()
        {
            imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            for (int i = 0; i < 3; i++)
            {
                imageList.Images.Add(new Bitmap(16, 16));
            }
        }
    }
}
