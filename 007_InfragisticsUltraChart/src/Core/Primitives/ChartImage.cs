using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Encapsulates an Image primitive to be rendered on a chart
	/// </summary>
	public class ChartImage : Primitive
	{
		/// <summary>
		/// The image.
		/// </summary>
		public Image	image;

		/// <summary>
		/// Bounding rectangle.
		/// </summary>
		public Rectangle bounds;
		/// <summary>
		/// Not set by the constructor, so it holds the enum's default value until assigned.
		/// </summary>
		public ImageFitStyle FitStyle;

		/// <summary>
		/// Creates a primitive with the given bounds.
		/// </summary>
		/// <param name="image">The image to paint.</param>
		/// <param name="rect">The bounds for the image.</param>
		public ChartImage( Image image, Rectangle rect )
		{
			// The image is stored by reference; this primitive does not dispose it.
			this.image = image;
			this.bounds = rect;
		}
	}
}
