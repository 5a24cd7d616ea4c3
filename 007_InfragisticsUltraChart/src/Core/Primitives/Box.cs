#region Using directives
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

#endregion

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Summary description for Box.
	/// </summary>
	public partial class Box : PrimitiveShape
	{
        /// <summary>
        /// Kept only as a value here; nothing in this class reads it.
        /// </summary>
        public int Roundness
        {
            get { return mRoundness; }
            set { mRoundness = value; }
        }

        private int mRoundness = 0;

		public Rectangle rect;

		public Box( Rectangle rect )
		{
			this.rect = rect;
		}

		public Box( Rectangle rect, LineStyle style ) : base(style)
		{
			this.rect = rect;
		}

		public override bool HitTest( Point point )
		{
			// Requires the HitTest cap, the point inside rect under the half-open rule of
			// InsideRectangle, and a visible chart area.
			if ( ( this.Caps & PCaps.HitTest ) > 0 && Box.InsideRectangle(rect, point) && IsMyChartAreaVisibleAt( point ) )
				return true;
			else
				return false;
		}

		// Draws an inner highlight instead of an outer one.

		/// <summary>
		/// This provides the primitive with the opportunity to render a highlight in the scene graph when this primitive is highlighted.
		/// </summary>
		/// <param name="scene">The scene that is requesting highlight render.</param>
		/// <param name="outlineColor">The color used to outline the highlight.</param>
		/// <param name="fillColor">The color used to fill the highlight.</param>
		public override void Highlight(SceneGraph scene , Color outlineColor, Color fillColor)
		{
			// b is made smaller to see which is hit
			Infragistics.UltraChart.Core.Primitives.Box b = new Infragistics.UltraChart.Core.Primitives.Box( Rectangle.Inflate(this.rect,-2,-2) );
			// The highlight box is shrunk by 2px on each side, so a 20x20 box gets a 16x16
			// highlight; a box narrower than 4px gets a negative size.
			b.PE.Fill = fillColor;
			b.PE.FillOpacity = fillColor.A;
			b.PE.Stroke = outlineColor;
			b.PE.StrokeOpacity = outlineColor.A;
			// The Path is copied so callbacks can link the highlight back to its source primitive.
			b.Path = this.Path;
			b.PE.StrokeWidth = 2;

			scene.Add( b );
			return;
		}

        // Returns the four corners of the box.
        internal Point[] GetHull()
        {
            // Corners run clockwise on screen, starting at the top-left corner.
            Point[] p = new Point[4];
            p[0] = this.rect.Location;
            p[1] = new Point(rect.Right, rect.Top);
            p[2] = new Point(rect.Right, rect.Bottom);
            p[3] = new Point(rect.Left, rect.Bottom);

            return p;
        }
	}
}
