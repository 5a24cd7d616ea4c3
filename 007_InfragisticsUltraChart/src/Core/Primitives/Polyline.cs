using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// A Primitive that represents an open-ended (not necessarily horizontal or vertical) shape.
	/// Think of it as a rubber band shape you can define by placing down pegs in certain places.
	/// </summary>
	public class Polyline : PrimitiveShape
	{
        /// <summary>
        /// Must be non-null when constructed, since setPolyLineAsParent reads Length without a
        /// check.
        /// </summary>
        public DataPoint[]          points;

		/// <summary>
		/// This can be set to a value between 0 and 1.  The higher the value, the more 
		/// the line is bent at each vertice it passes through.
		/// </summary>
		public float splineTension = 0;

		private bool highLightLine = false;

		/// <summary>
		/// Specifies whether or not the polyline is a closed curve, a la Line Chart
		/// </summary>
		internal bool _ClosedCurve = false;

		/// <summary>
		/// Creates a PolyLine with an array of DataPoints.
		/// </summary>
		/// <param name="points">An array of DataPoints to use for PolyLine data points.</param>
		public Polyline( DataPoint[] points )
		{
			this.points = points;
			// Links each point back to this line so that highlighting a point can also highlight
			// the stacked line.
			setPolyLineAsParent();
		}

		/// <summary>
		/// Creates a PolyLine with an array of DataPoints and a LineStyle to use for the
		/// tools to stroke the line.
		/// </summary>
		/// <param name="points">An array of DataPoints to use.</param>
		/// <param name="style">A LineStyle to use to when stroking the line.</param>
		public Polyline( DataPoint[] points, LineStyle style ) : base(style)
		{
			this.points = points;
			setPolyLineAsParent();

		}
		
		// Need to set polyline as parent of points.
		// Used when polyline part of stacked polyline
		private void setPolyLineAsParent()
		{
			// Null entries are skipped; a point that is already in another polyline is re-parented
			// to this one.
			for(int c1 = 0; c1< points.Length; c1++)
				if(points[c1] != null)
					points[c1].PolylineParent = this;
		}

		/// <summary>
		/// Gets the DataPoints used to represent the Polyline.
		/// </summary>
		/// <returns>An array of DataPoints.</returns>
		public override System.Collections.IList GetPrimitives()
		{
			return points;
		}


		/// <summary>
		/// Sets the chart type for this primitive and its child primitives.
		/// </summary>
		public override ChartType Chart
		{
			get
			{
				return base.Chart;
			}
			set
			{
				base.Chart = value;

				// Passes the chart type down to each non-null point so children match the parent.
				if ( points != null ) 
                {
					int len = points.Length;
					for ( int i = 0; i < len; i++ )
						if ( points[i] != null )
							points[i].Chart = value;
				}
			}
		}

		// Highlight logic for stacked lines
		public bool HighLightLine
		{
			set 
			{
				this.highLightLine = value;
			}
			get 
			{
				return this.highLightLine;
			}
		}

		public override void Highlight(SceneGraph scene , Color outlineColor, Color fillColor)
		{
			// HighLightLine used for stacked polyline contributions
			if( this.HighLightLine == true ) 
			{
				// Building the highlight re-parents the shared points to the new polyline,
				// replacing this one as their parent.
				Polyline p = new Polyline( points );
				p.PE.Stroke = outlineColor;
				p.PE.StrokeOpacity = outlineColor.A;
				p.PE.Fill = fillColor;
				p.PE.FillOpacity = fillColor.A;
				p.PE.StrokeWidth = this.PE.StrokeWidth;
				// Set so that the highlight line itself counts as a stacked-line highlight.
				p.highLightLine = true;

				scene.Add(p);
			}
		}

		// Exposed to the internal ClosedCurve flag.
		internal bool ClosedCurve 
		{
			get { return this._ClosedCurve; }
			set { this._ClosedCurve = value; }
		}
	}
}
