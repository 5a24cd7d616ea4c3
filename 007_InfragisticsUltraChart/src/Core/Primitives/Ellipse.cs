using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Encapsulates and Ellipse, a round or oval shape.
	/// </summary>
	public partial class Ellipse : PrimitiveShape
	{
		/// <summary>
		///Upper left bounding point for this ellipse.
		/// </summary>
		public Point p1;

		/// <summary>
		/// Width and Height of the bounding rectangle of the ellipse.
		/// </summary>
		public Point p2;

		/// <summary>
		/// Creates an ellipse with the given starting point and size, and a default
		/// black outline of 1px wide.
		/// </summary>
		/// <param name="p1">The upper-left point of the bounding rectangle.</param>
		/// <param name="p2">The width and height of the bounding rectangle.</param>
		public Ellipse( Point p1, Point p2 )
		{
			// p2 is a width and height, not a second corner; new Point(10,10),(20,30) covers x
			// 10-30, y 10-40.
			this.p1 = p1;
			this.p2 = p2;
		}

		/// <summary>
		/// Creates an ellipse with the given starting point and size, and style tools.
		/// </summary>
		/// <param name="p1">The upper-left point of the bounding rectangle.</param>
		/// <param name="p2">The width and height of the bounding rectangle.</param>
		/// <param name="style">An instance of LineStyle.</param>
		public Ellipse( Point p1, Point p2, LineStyle style ) : base(style)
		{
			this.p1 = p1;
			this.p2 = p2;
		}
		
		/// <summary>
		/// Use this to determine whether or not the point is inside the ellipse.
		/// </summary>
		/// <param name="point">The test point.</param>
		/// <returns>Returns whether or not the point is inside the ellipse.</returns>
		public override bool HitTest( Point point )
		{
			// Does not check the HitTest cap or chart-area visibility, unlike Box and DataPoint.
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			// The arguments are read as x, y, width, height, matching the meaning of p2.
			gp.AddEllipse(this.p1.X, this.p1.Y, this.p2.X, this.p2.Y);
			return gp.IsVisible(point);
			
			
		}

		public override void Highlight(SceneGraph scene , Color outlineColor, Color fillColor)
		{
			// Unlike Box, the highlight keeps the exact size of the shape.
			Ellipse e = new Ellipse(this.p1, this.p2);
			e.PE.Fill = fillColor;
			e.PE.FillOpacity = fillColor.A;
			e.PE.Stroke = outlineColor;
			e.PE.StrokeOpacity = outlineColor.A;
			e.PE.StrokeWidth = 3;
			e.Path = this.Path;
			scene.Add( e );
		}

		/// <summary>
		/// Gets the center point of the bounding rectangle of the ellipse.
		/// </summary>
		/// <returns>The center point.</returns>
		public Point GetCenterPoint()
		{
			// Integer division rounds down; with p1 (0,0) and size (5,5) the center is (2,2).
			return new Point(p1.X + ( p2.X / 2), p1.Y + ( p2.Y / 2));
		}
	}
}
