using Infragistics.UltraChart.Shared.Styles;
using System.Drawing;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Represents a primitive whose visual representation represents a Callout Marker.
	/// </summary>
	public class Callout : Primitive
	{
		/// <summary>
		/// Callout only holds geometry and style; it has no hit test or highlight override, so the
		/// base versions return false and draw nothing.
		/// </summary>
		private LineStyle _lineStyle;

		/// <summary>
		/// The LineStyle with which to render the Callout.
		/// </summary>
		public LineStyle LineStyle
		{
			get
			{
				return _lineStyle;
			}
			set
			{
				_lineStyle = value;
			}
		}

		/// <summary>
		/// The tail end of the callout, where the data point sits, away from the bubble.
		/// </summary>
		private Point _origin;

		/// <summary>
		/// The point at which the call out line ends, and the actual data point is located.
		/// </summary>
		public Point Origin
		{
			get
			{
				return _origin;
			}
			set
			{
				_origin = value;
			}
		}

		Rectangle _bubbleRectangle;

		/// <summary>
		/// The bounding rectangle of the callout bubble.
		/// </summary>
		public Rectangle BubbleRectangle
		{
			get
			{
				return _bubbleRectangle;
			}
			set
			{
				_bubbleRectangle = value;
			}
		}

		/// <summary>
		/// Stored as given; no range is enforced.
		/// </summary>
		int _cornerRadius;

		/// <summary>
		/// The corner radius of the callout bubble.
		/// </summary>
		public int CornerRadius
		{
			get
			{
				return _cornerRadius;
			}
			set
			{
				_cornerRadius = value;
			}
		}
	}
}
