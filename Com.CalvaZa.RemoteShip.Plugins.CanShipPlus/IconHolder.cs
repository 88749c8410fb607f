using System.Drawing;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.CanShipPlus {
    /// <summary>
    /// Holds the command icons: blank placeholders, image indexes 0 to 3 match the commands.
    /// </summary>
    public class IconHolder : UserControl {
        public ImageList imageList;

        public IconHolder() {
            imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            for (int i = 0; i < 4; i++) {
                imageList.Images.Add(new Bitmap(16, 16));
            }
        }
    }
}
