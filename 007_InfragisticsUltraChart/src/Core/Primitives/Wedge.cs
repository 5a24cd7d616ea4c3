using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using System.ComponentModel;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Primitives{
	/// <summary>
	/// Primitive type for pie charts.
	/// </summary>
	public class Wedge:Arc{
		/// <summary>Percent of the total values</summary>
		public object Percent;
		private int radiusInner = 0;
		/// <summary>
		/// Gets or sets the radiusInner.
		/// Must be greater than or equal to 0 and less than Radius.
		/// </summary>
		public int RadiusInner
		{
			get
			{
				return radiusInner;
			}
			set
			{
				// The upper limit depends on the current Radius, so the radius must be set first;
				// a value equal to Radius is rejected.
				if(value >= 0 && value < Radius ){
					radiusInner = value;
				}
				else{
					throw new ArgumentException( string.Format(SR.GetString("SR_1028"), value, "RadiusInner", 0, Radius) ,"RadiusInner");
				}
			}		
		}

		/// <summary>
		/// Constructs a wedge with the given bounds and angle info.
		/// </summary>
		public Wedge(Point location, int radius, float startAngle, float angleSweep):base(location, radius, startAngle, angleSweep){}

		/// <summary>
		/// Constructs a wedge with the given bounds, angle info, and style.
		/// </summary>
		public Wedge(Point location, int radius, float startAngle, float angleSweep, LineStyle style):base(location, radius, startAngle, angleSweep, style){}

		/// <summary>
		/// Determines if a point is inside of the wedge using a GraphicsPath.
		/// </summary>
		public override bool HitTest(Point point){
			GraphicsPath p = new GraphicsPath();
			bool hit = false;
			if(RadiusInner > 0)
			{
				float a = this.startAngle;
				float b = this.angleSweep;
				// The outer arc runs forward and the inner arc runs backward from a + b, so
				// together they close a ring segment instead of a self-crossing shape.
				p.AddArc(Center.X-Radius, Center.Y-Radius, 2 * Radius, 2 * Radius, a, b);
				p.AddArc(Center.X-RadiusInner, Center.Y-RadiusInner, 2 * RadiusInner, 2 * RadiusInner, a + b, -b);
				p.CloseFigure();
				hit = p.IsVisible(point);
			}
			else
			{
				p.AddPie(Center.X-Radius, Center.Y-Radius, Radius*2, Radius*2, startAngle, angleSweep);
				hit = p.IsVisible(point);
			}
			// A hit also requires the chart area to be visible at the point, so clipped parts of
			// the wedge do not respond.
			return hit && IsMyChartAreaVisibleAt(point);
		}
		
		/// <summary>
		/// Highlight the Primitive. 
		/// </summary>
		public override void Highlight(SceneGraph scene, Color outlineColor, Color fillColor) 
		{
			// A fresh wedge is drawn over the original with the same geometry and path, so the
			// highlight lines up with it exactly.
			Wedge w = new Wedge(Center, Radius, startAngle, angleSweep);
			w.RadiusInner = RadiusInner;            
            w.PE.Fill = fillColor;
			// Opacity comes from the colours' alpha channels.
			w.PE.FillOpacity = fillColor.A;
			w.PE.Stroke = outlineColor;
			w.PE.StrokeOpacity = outlineColor.A;
            w.PE.StrokeWidth = 1;
			w.Path = this.Path;
			scene.Add(w);
		}

		/// <summary>Returns the angle in degrees converted to Radians.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Please use Infragistics.UltraChart.Core.Util.Geometry.DegreeToRadian instead.")]
		public static double DegToRadians(int degrees){
			return Geometry.DegreeToRadian(degrees);
		}

		/// <summary>
		/// None of these constants is used by the code shown here.
		/// </summary>
		static private double AspectRatio = 4.0/3.0;
		static private double Ninety = 90.0* Math.PI/180.0;
		static private double OneEighty = 180.0* Math.PI/180.0;
		static private double TwoSeventy = 270.0* Math.PI/180.0;

		/// <summary>Gets the bounds that fit this wedge.</summary>
		public Rectangle GetBounds(){			
			GraphicsPath p = new GraphicsPath();
			float a;
			float b;
			if(RadiusInner > 0)
			{
				a = this.startAngle;
				b = this.angleSweep;
				p.AddArc(Center.X-Radius, Center.Y-Radius, 2 * Radius, 2 * Radius, a, b);
				p.AddArc(Center.X-RadiusInner, Center.Y-RadiusInner, 2 * RadiusInner, 2 * RadiusInner, a + b, -b);
				p.CloseFigure();
			}
			else
			{
				p.AddPie(Center.X-Radius, Center.Y-Radius, Radius*2, Radius*2, startAngle, angleSweep);
			}
			// Floor on the origin and ceiling on the size, so the integer rectangle covers the
			// floating-point bounds.
			RectangleF f_rect = p.GetBounds();
			Rectangle rect = new Rectangle((int)Math.Floor(f_rect.Left), (int)Math.Floor(f_rect.Top), 
				(int)Math.Ceiling(f_rect.Width), (int)Math.Ceiling(f_rect.Height));
			return rect;
		}

		/// <summary>Gets the corner points of this wedge.</summary>
		internal Point[] GetHull(){

			// Angles are in degrees, clockwise in screen coordinates because y grows downward,
			// matching GraphicsPath arcs.
			int x1 = (int) (RadiusInner * Math.Cos(Geometry.DegreeToRadian(startAngle)));
			int y1 = (int) (RadiusInner * Math.Sin(Geometry.DegreeToRadian(startAngle)));

			int x2 = (int) (Radius * Math.Cos(Geometry.DegreeToRadian(startAngle)));
			int y2 = (int) (Radius * Math.Sin(Geometry.DegreeToRadian(startAngle)));

			int x3 = (int) (Radius * Math.Cos(Geometry.DegreeToRadian(startAngle+angleSweep)));
			int y3 = (int) (Radius * Math.Sin(Geometry.DegreeToRadian(startAngle+angleSweep)));

			int x4 = (int) (RadiusInner * Math.Cos(Geometry.DegreeToRadian(startAngle+angleSweep)));
			int y4 = (int) (RadiusInner * Math.Sin(Geometry.DegreeToRadian(startAngle+angleSweep)));

			Point p1 = new Point(x1,y1);
			Point p2 = new Point(x2,y2);
			Point p3 = new Point(x3,y3);
			Point p4 = new Point(x4,y4);

			p1.Offset(Center.X, Center.Y);
			p2.Offset(Center.X, Center.Y);
			p3.Offset(Center.X, Center.Y);
			p4.Offset(Center.X, Center.Y);
			
			// A doughnut wedge gives four corners; a plain wedge gives the centre and the two
			// outer arc ends.
			if(RadiusInner > 0)
				return new Point[]{p1,p2,p3,p4};
			return new Point[]{Center, p2, p3};
		}
	}
}
