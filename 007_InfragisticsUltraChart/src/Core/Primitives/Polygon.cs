/*
 * Models a filled polygon that holds either chart DataPoints or plain pixel Points, depending on
 * which constructor is used. Hit testing reads only Points, and GetPrimitives returns only
 * DataPoints. A polygon built from DataPoints alone therefore never registers a hit unless Points
 * is also assigned.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Draws Polygon primitive shapes
	/// </summary>
	public class Polygon : PrimitiveShape
	{
		/// <summary>
		/// Points or datapoints that make-up a line 
		/// </summary>
		public DataPoint[]	DataPoints = null;

		/// <summary>
		/// PPoints or datapoints that make-up a line 
		/// </summary>
		public System.Drawing.Point[]	Points = null;

		public float		splineTension = 0.0F;
		
		public bool			flatBottom = false;

		public Polygon(DataPoint[] points)
		{
			this.DataPoints = points;
		}

		public Polygon( System.Drawing.Point[] points )
		{
			this.Points = points;
		}

		public Polygon(DataPoint[] points, LineStyle style) : base(style)
		{
			this.DataPoints = points;
		}

		public Polygon( System.Drawing.Point[] points, LineStyle style ) : base(style)
		{
			this.Points = points;
		}

		/// <summary>
		/// Gets the DataPoint [] in the Polygon.
		/// </summary>
		/// <returns>DataPoint []</returns>
		public override System.Collections.IList GetPrimitives()
		{
			return DataPoints;
		}

		public override bool HitTest( Point point )
		{
			if ( ( Caps & PCaps.HitTest ) > 0 && this.Points != null)
			{
				GraphicsPath _gp = new GraphicsPath();
				// Winding fill counts every enclosed loop of a self-crossing outline as inside, so
				// a point within such a loop still hits.
				_gp.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
				_gp.AddPolygon( this.Points );
				return _gp.IsVisible( point ) && IsMyChartAreaVisibleAt( point );
			}
			else
				return false;
		}

		public override void Highlight(SceneGraph scene , Color outlineColor, Color fillColor)
		{
			// The highlight copy shares both point arrays and the Path. It uses each color's alpha
			// channel as its opacity and draws a 3px stroke.
			Polygon p = new Polygon(this.DataPoints);
			p.Points = this.Points;
			p.PE.Fill = fillColor;
			p.PE.FillOpacity = fillColor.A;
			p.PE.Stroke = outlineColor;
			p.PE.StrokeOpacity = outlineColor.A;
			p.PE.StrokeWidth = 3;

			p.Path = this.Path;

			scene.Add( p );
		}
	}
}
