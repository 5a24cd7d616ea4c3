/*
 * Draws the drill-up button: a small clickable box placed at the top-left corner of the layer's
 * outer bounds. The box appears only when drilled below the top level. Its color is set at
 * construction and defaults to green. The button's hit-testing relies on the primitive path
 * "Drill.Prev" that it sets, and on the caps it enables.
 */
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	public class DrillLayer : ChartLayer
	{
		#region Variables

		/// <summary>
		/// Fill color of the drill box; its alpha channel also becomes the box's fill opacity.
		/// </summary>
		Color drillBoxColor;
		/// <summary>
		/// Corner where the box is placed; TopLeft is the only value any constructor accepts, and
		/// the only case FillSceneGraph positions.
		/// </summary>
		ContentAlignment drillBoxAlign;

		/// <summary>
		/// Size of the drill box in pixels, 10 by 10.
		/// </summary>
		readonly int drillBoxWidth = 10;
		readonly int drillBoxHeight = 10;

		#endregion Variables

		#region Constructors

		public DrillLayer( IChartComponent chart, ChartCore core )
			: base( chart, core )
		{
			this.drillBoxColor = Color.Green;
			this.drillBoxAlign = ContentAlignment.TopLeft;
		}

		public DrillLayer( IChartComponent chart, ChartCore core, Color itsColor )
			: base( chart, core )
		{
			this.drillBoxColor = itsColor;
			this.drillBoxAlign = ContentAlignment.TopLeft;
		}

		public DrillLayer( IChartComponent chart, ChartCore core, Color itsColor, ContentAlignment itsAlign )
			: base( chart, core )
		{
			this.drillBoxColor = itsColor;
			this.drillBoxAlign = itsAlign;

			// Any other alignment throws after the fields are set, so that no layer is ever made
			// with a corner FillSceneGraph cannot place.
			if ( itsAlign != ContentAlignment.TopLeft )
				throw new NotSupportedException( "Only ContentAlignment.TopLeft is supported by DrillLayer() constructor." );
		}

		#endregion Constructors

		#region ChartLayer overrides

		/// <summary>
		/// Gets the appearance object appropriate for this layer.
		/// </summary>
		public override ChartAppearance GetAppearance( )
		{
			return this.component.GetChartAppearance( ChartAppearanceTypes.Drill );
		}

		/// <summary>
		/// Consumes the chart's data to create the layer's representation.
		/// </summary>
		public override void FillSceneGraph( SceneGraph scene )
		{
			// The base pass runs first, so the button is added after anything the base layer puts
			// in the scene.
			base.FillSceneGraph( scene );

			DrillDownAppearance appearance = this.GetAppearance( ) as DrillDownAppearance;

			// The button is drawn only when the appearance is a DrillDownAppearance that is
			// enabled, shows its button and has a depth above zero, meaning at least one
			// drill-down level has been entered.
			if ( appearance != null && appearance.Depth > 0 && appearance.ShowButton && appearance.Enabled )
			{
				Point aLoc = Point.Empty;
				switch ( this.drillBoxAlign )
				{
					case ContentAlignment.TopLeft:
						aLoc = this.outerBounds.Location;
						break;
				}

				// The path name and the HitTest, Skin and Tooltip caps are what let this box be
				// clicked, styled and given a tooltip as the drill-back button.
				Box aPoints = new Box( aLoc, drillBoxWidth, drillBoxHeight );
				aPoints.Path = "Drill.Prev";
				aPoints.PE.Fill = this.drillBoxColor;
				aPoints.PE.FillOpacity = this.drillBoxColor.A;
				aPoints.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;

				scene.Add( aPoints );
			}
		}

		#endregion ChartLayer overrides
	}
}
