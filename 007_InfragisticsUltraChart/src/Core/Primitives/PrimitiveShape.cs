using System;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// This is an abstract shape that can have a fill color
	/// </summary>
	public class PrimitiveShape : Primitive
	{

		/// <summary>
		/// Pen style.
		/// </summary>
		public LineStyle        lineStyle;

		/// <summary>
		/// Creates a shape with the given stroke style and a transparent fill.
		/// </summary>
		/// <param name="lineStyle">The stroke style.</param>
		public PrimitiveShape( LineStyle    lineStyle )
		{
			// Stored before the fill is cleared; the base constructor has already created PE with
			// a black stroke.
			this.lineStyle = lineStyle;
			this.PE.Fill = Color.Transparent;
		}

        [System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never )]
		[System.ObsoleteAttribute("fillColor is obsolete.  Please use PE.Fill instead.", false)]
		[System.ComponentModel.Browsable( false )]
		public Color    fillColor
		{
			get
			{
				// Guards against a null PE here, but the setter writes to PE without this check.
				if ( this.PE == null )
					return Color.Transparent;
				else
					return Color.FromArgb( this.PE.FillOpacity, this.PE.Fill );
			}
			set
			{
				this.PE.Fill = value;
				this.PE.FillOpacity = value.A;
			}
		}

		/// <summary>
		/// Creates a PrimitiveShape with a default LineStyle and a transparent fill.
		/// </summary>
		public PrimitiveShape() : this(new LineStyle())
		{
		}

		protected internal virtual void EnableTooltip( ChartType chartType, Infragistics.UltraChart.Core.Layers.ILayer refLayer )
		{
			// Adds to existing caps instead of replacing them, so flags set earlier are kept.
			this.Caps |= PCaps.HitTest | PCaps.Tooltip;

			this.Chart = chartType;
			this.Layer = refLayer;
		}

	}
}
