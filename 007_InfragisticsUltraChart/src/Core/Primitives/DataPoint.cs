using System;
using System.Drawing;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Base class of data point primitives.  Used for hit testing.
	/// </summary>
	public partial class DataPoint : Primitive, ICloneable
	{
        /// <summary>
        /// Screen position, used as the center of the hit zone and of the highlight ring.
        /// </summary>
        public Point        point;


		/// <summary>
		/// The PolyLine that this data point is a part of.
		/// </summary>
		/// <remarks>Maybe overrides in specialized primitives.</remarks>
		private Polyline		polyLineParent = null;


		/// <summary>
		/// Data points are predominately a single point in space.  To facilitate hit testing
		/// we provide a default zone around the data point. This value can be modified for
		/// specialized DataPoint primitives.
		/// </summary>
		public int hitTestRadius = 4;

		/// <summary>
		/// PointSet constructors overwrite hitTestRadius for each point they receive.
		/// </summary>
		public DataPoint( Point p )
		{
			point = p;
		}


		/// <summary>
		/// The PolyLine that this data point is a part of.
		/// </summary>
		public Polyline PolylineParent
		{
			get
			{
				return polyLineParent;
			}
			set
			{
				polyLineParent = value;
			}
		}


		public override bool HitTest( Point point )
		{
			// The square spans point ± hitTestRadius; with radius 4 at (10,10) it covers
			// (6,6)-(14,14), and x=6 is excluded.
			if ( ( this.Caps & PCaps.HitTest ) > 0 && InsideRectangle(new Rectangle( this.point.X - hitTestRadius, this.point.Y - hitTestRadius, hitTestRadius + hitTestRadius, hitTestRadius + hitTestRadius ), point ) && IsMyChartAreaVisibleAt( point ) )
				return true;
			else
				return false;
		}

		// draws highlight relative to bubble (DataPoint)
		public override void Highlight(SceneGraph scene , Color outlineColor, Color fillColor)
		{
			// A fixed 10px ring, independent of hitTestRadius.
			Ellipse ellipse = new Ellipse(this.point, 10);
			ellipse.PE.Fill = Color.Transparent;
			ellipse.PE.FillOpacity = 0;

			ellipse.PE.Stroke = outlineColor;
			ellipse.PE.StrokeOpacity = outlineColor.A;
			ellipse.PE.StrokeWidth = 3;
			ellipse.Path = this.Path;
			scene.Add( ellipse );

			// Highlight polyline members of a stacked polyline
			if(this.polyLineParent != null && polyLineParent.HighLightLine)
				polyLineParent.Highlight(scene, outlineColor, fillColor);
		}

		public DataPoint Clone()
		{
			// Uses a parameterless constructor that is not declared in this file.
			DataPoint dp = new DataPoint();

			dp.AccumulatedElementsValue = this.AccumulatedElementsValue;
			dp.point = this.point;
			dp.Caps = this.Caps;
			dp.Chart = this.Chart;
			dp.Column = this.Column;
			dp.Empty = this.Empty;
			dp.Layer = this.Layer;
			dp.Path = this.Path;
			dp.PolylineParent = this.PolylineParent;
			// Shared by reference, so changing the clone's paint also changes the original.
			dp.PE = this.PE;	// doesn't need clone, because we want to keep the same color
			dp.Row = this.Row;
			dp.Value = this.Value;
			dp.Visible = this.Visible;
			dp.DataPoint = this.DataPoint;
			dp.Series = this.Series;

			return dp;
		}

		#region ICloneable Members

		/// <summary>
		/// The explicit interface member delegates to the typed Clone, so the two always agree.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}
}
