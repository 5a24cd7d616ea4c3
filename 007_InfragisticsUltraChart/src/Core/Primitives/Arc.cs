using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// An unfilled pie segment, defined by a center, a radius and angles in degrees.
	/// </summary>
	public class Arc : PrimitiveShape
	{
		public Point	Center;

		public int		Radius;

		public float	startAngle;

		public float	angleSweep;

		/// <summary>
		/// Constructs an arc, a segment of a pie, but with no fill.  Defaults to
		/// black 1px wide.
		/// </summary>
		/// <param name="location">Postion of the arc's origin.</param>
		/// <param name="radius">The radius of the pie piece.</param>
		/// <param name="startAngle">The start angle where the arc begins.</param>
		/// <param name="angleSweep">The angle covered by the arc.</param>
		public Arc( Point location, int radius, float startAngle, float angleSweep )
		{
			// The radius is clamped to at least 1 so that zero or negative input still gives a
			// drawable arc.
			if (radius<1)
				radius=1;

			this.Center = location;
			this.Radius = radius;
			this.startAngle = startAngle;
			this.angleSweep = angleSweep;
		}
		
		/// <summary>
		/// Constructs an arc with the given LineStyle.
		/// </summary>
		/// <param name="location">Postion of the arc's origin.</param>
		/// <param name="radius">The radius of the pie piece.</param>
		/// <param name="startAngle">The start angle where the arc begins.</param>
		/// <param name="angleSweep">The angle covered by the arc.</param>
		/// <param name="style">The LineStyle to use.</param>
		public Arc( Point location, int radius, float startAngle, float angleSweep, LineStyle style ) : base( style )
		{
			// Same clamp as the other constructor; both must keep it.
			if (radius<1)
				radius=1;
			
			this.Center = location;
			this.Radius = radius;
			this.startAngle = startAngle;
			this.angleSweep = angleSweep;
		}

	}
}
