/*
 * A control that only owns an ImageList of three blank 16 by 16 bitmaps, which InitializeComponent
 * creates inside a components container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.ServiComex
{
    /// <summary>
    /// A control used only to hold the command icons; image indexes 0 to 2 match the commands'
    /// icon numbers (blank placeholders).
    /// </summary>
    public class IconHolder : UserControl
    {
        private IContainer components;

        public ImageList imageList;

        public IconHolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the holder disposes the container and the image list with it, so the images
        /// can't be used afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            for (int i = 0; i < 3; i++)
                this.imageList.Images.Add(new Bitmap(16, 16));
            // 
            // IconHolder
            // 
            this.Name = "IconHolder";
            this.ResumeLayout(false);
        }
    }
}
