// Stand-in for Infragistics.Win.ImageRegion (vendor base library, not in the tree): only the members this tree calls.
// The region of an image's pixels that differ from a background colour.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win
{
	public class ImageRegion : IDisposable
	{
		private Region region;

		public ImageRegion( Image image, Color transparentColor, Size minimumSize )
		{
			Bitmap bmp = image as Bitmap ?? new Bitmap( image );
			GraphicsPath path = new GraphicsPath();
			for ( int y = 0; y < bmp.Height; y++ )
			{
				int start = -1;
				for ( int x = 0; x <= bmp.Width; x++ )
				{
					bool opaque = x < bmp.Width && bmp.GetPixel( x, y ).ToArgb() != transparentColor.ToArgb() && bmp.GetPixel( x, y ).A != 0;
					if ( opaque && start < 0 )
						start = x;
					else if ( !opaque && start >= 0 )
					{
						path.AddRectangle( new Rectangle( start, y, x - start, 1 ) );
						start = -1;
					}
				}
			}
			this.region = new Region( path );
			if ( bmp.Width < minimumSize.Width || bmp.Height < minimumSize.Height )
				this.region.Union( new Rectangle( Point.Empty, minimumSize ) );
			path.Dispose();
			if ( !object.ReferenceEquals( bmp, image ) )
				bmp.Dispose();
		}

		public Region Region { get { return this.region; } }

		public void Dispose()
		{
			if ( this.region != null )
			{
				this.region.Dispose();
				this.region = null;
			}
		}
	}
}
