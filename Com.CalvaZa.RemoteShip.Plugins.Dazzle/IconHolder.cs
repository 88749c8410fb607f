/*
 * Hidden user control whose only job is to own an ImageList loaded from its resource file; Plugin
 * exposes that list as the icons for its commands.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.CalvaZa.RemoteShip.Plugins.Dazzle
{
    public class IconHolder : UserControl
    {
        private IContainer components;

        public ImageList imageList;

        public IconHolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the container also disposes the ImageList created inside it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconHolder));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "dazzle.ico");
            this.imageList.Images.SetKeyName(1, "configure.gif");
            this.imageList.Images.SetKeyName(2, "about.ico");
            // 
            // IconHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IconHolder";
            this.ResumeLayout(false);
        }
    }
}
