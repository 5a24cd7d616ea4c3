// Stand-in for Infragistics.Win.UltraWinEditors.UltraPictureBox (vendor control library, not in the tree) over PictureBox:
// shows an image (an Image or image file name), scaled as asked, with a shadow on its border.
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraPictureBox : PictureBox
    {
        private object image;
        private ScaleImage scaleImage;

        /// <summary>An Image, or the path of an image file.</summary>
        public new object Image
        {
            get { return image; }
            set
            {
                image = value;
                base.Image = value is string ? System.Drawing.Image.FromFile((string)value) : value as Image;
                Fit();
            }
        }

        public ScaleImage ScaleImage
        {
            get { return scaleImage; }
            set { scaleImage = value; Fit(); }
        }

        /// <summary>Colour of the shadow drawn along the right and bottom edges; none when empty.</summary>
        public Color BorderShadowColor { get; set; }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            Fit();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!BorderShadowColor.IsEmpty)
            {
                using (Pen pen = new Pen(BorderShadowColor, 2))
                {
                    pe.Graphics.DrawLine(pen, 2, Height - 1, Width - 1, Height - 1);
                    pe.Graphics.DrawLine(pen, Width - 1, 2, Width - 1, Height - 1);
                }
            }
        }

        private void Fit()
        {
            Image shown = base.Image;
            bool larger = shown != null && (shown.Width > ClientSize.Width || shown.Height > ClientSize.Height);
            switch (scaleImage)
            {
                case ScaleImage.Never: SizeMode = PictureBoxSizeMode.CenterImage; break;
                case ScaleImage.Always: SizeMode = PictureBoxSizeMode.Zoom; break;
                default: SizeMode = larger ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage; break;
            }
        }
    }
}
