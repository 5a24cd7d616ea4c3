using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Summary description for Line.
	/// </summary>
	public class Line : PrimitiveShape
	{
		/// <summary>
		/// Start point for line.
		/// </summary>
		public Point	p1;

		/// <summary>
		/// End point for line.
		/// </summary>
		public Point	p2;

		/// <summary>
		/// Creates a Line with from p1(0,0) and p2(0,0) with a 1px black outline.
		/// </summary>
		public Line() : this( new Point(0,0), new Point(0,0), new LineStyle() )
		{
		}

		/// <summary>
		/// Creates a Line with start point and end point, and a 1px black outline.
		/// </summary>
		/// <param name="p1">Line start point.</param>
		/// <param name="p2">Line end point.</param>
		public Line( Point p1, Point p2 ) : this( p1, p2, new LineStyle() )
		{
		}

		/// <summary>
		/// Creates a Line with start point and end point, and a LineStyle.
		/// </summary>
		/// <param name="p1">Line start point.</param>
		/// <param name="p2">Line end point.</param>
		/// <param name="lineStyle">LineStyle to use.</param>
		public Line(Point p1, Point p2, LineStyle lineStyle) : base(lineStyle)
		{
			this.p1 = p1;
			this.p2 = p2;
		}

		/// <summary>
		/// Returns the point that is halfway in between the endpoints of the line.
		/// </summary>
		public Point MidPoint
		{
			get
			{
				// Integer average rounding toward zero; (0,0) and (3,5) give (1,2).
				return new Point((p1.X+p2.X)/2, (p1.Y+p2.Y)/2);
			}
		}

	}
}
