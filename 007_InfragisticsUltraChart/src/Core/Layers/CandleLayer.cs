/*
 * Builds the drawing primitives for a candlestick chart. For each data row or candle point it can
 * add a volume bar, an open/close body box and a high/low wick line. FillSceneGraph first settles
 * the X, Y and Y2 axis ranges. It then takes the first CandleSeries when the data is a series
 * collection, or otherwise reads columns 1 to 5 of the table, and maps each visible item through
 * the axes. Bodies and wicks are gathered in two lists and added after the loop in an order set by
 * WicksInForeground, while volume bars go straight into the scene beneath them. FillSceneGraph1
 * draws the same shapes from table values scaled into outerBounds without axes, and
 * ValidateDataForChart sets dataIsValid for either data shape.
 */
namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Drawing;

	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core.Util;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Data.Series;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;
	

	/// <summary>
	/// Candle chart layer, supporting a single candle series or a plain data table.
	///
	/// six Columns required (order enforced - not by name)
	///	 0 = series label
	///	 1 = open value
	///	 2 = high value
	///	 3 = low value
	///	 4 =  close value
	///	 5 = volume value
	///
	/// Note: when a series collection is used, only the first candle series is plotted.
	/// </summary>
	public class CandleLayer : ChartLayer
	{
		public CandleLayer( IChartComponent component, ChartCore core ) : base( component, core )
		{
		}

		/// <summary>
		/// Uses the layer's own appearance when the base returns one, and otherwise falls back to
		/// the component's Candle appearance; FillSceneGraph casts the result to
		/// CandleChartAppearance, so either source must be of that type.
		/// </summary>
		public override ChartAppearance GetAppearance( )
		{
			ChartAppearance p = base.GetAppearance( );
			if ( p != null )
				return p;
			else
				return component.GetChartAppearance( ChartAppearanceTypes.Candle );
		}

		public override void FillSceneGraph( SceneGraph scene )
		{
			base.FillSceneGraph( scene );
			// Without both an X and a Y axis nothing is drawn beyond what the base call added.
			IAdvanceAxis iax = ( IAdvanceAxis )Grid[ "X" ];
			IAdvanceAxis iay = ( IAdvanceAxis )Grid[ "Y" ];
			if ( iax == null || iay == null )
				return;
			CandleChartAppearance ap = ( CandleChartAppearance )GetAppearance( );
			SeriesCollection sc = data as SeriesCollection;
			// Y2 scales the volume bars and is only read when VolumeVisible is set.
			IAdvanceAxis iay2 = ( IAdvanceAxis )Grid[ "Y2" ];
			if ( ap.VolumeVisible )
			{
				// Custom ranges are copied into Maximum and Minimum here, before any Map call, so
				// every mapped pixel uses the user's range.
				if ( iay2.RangeType == AxisRangeType.Custom )
				{
					iay2.Maximum = iay2.RangeMax;
					iay2.Minimum = iay2.RangeMin;
				}
			}
			if ( iay.RangeType == AxisRangeType.Custom )
			{
				iay.Maximum = iay.RangeMax;
				iay.Minimum = iay.RangeMin;
			}
			// For a table, an automatic X axis spans Zero to the row count; with 20 rows and Zero
			// at 0 it runs 0..20, so candle i fills i..i+1. For a series the same is done below
			// with the point count.
			switch ( iax.RangeType )
			{
				case AxisRangeType.Automatic:
					if ( sc == null )
					{
						iax.Minimum = iax.Zero;
						iax.Maximum = data.GetRowCount( );
					}
					break;
				case AxisRangeType.Custom:
					iax.Maximum = iax.RangeMax;
					iax.Minimum = iax.RangeMin;
					break;
			}
			//NOTE that only one candle series will be plotted
			CandleSeries cs = null;
			// Only the first CandleSeries is kept; a non-empty collection without one draws
			// nothing, while an empty collection falls through with cs null and counts rows from
			// data.
			if ( sc != null )
				if ( sc.Count > 0 )
				{
					foreach ( ISeries s in sc )
						if ( s is CandleSeries )
						{
							cs = ( CandleSeries )s;
							if ( iax.RangeType == AxisRangeType.Automatic )
							{
								iax.Minimum = iax.Zero;
								iax.Maximum = cs.Points.Count;
							}
							break;
						}
					if ( cs == null )
						return;
				}
			int count = ( cs != null ) ? cs.Points.Count : data.GetRowCount( );
			// Bodies and wicks are held back in separate lists so their layering can be chosen
			// once after the loop.
			PrimitiveCollection wicks = new PrimitiveCollection( ), lines = new PrimitiveCollection( );

			for ( int i = 0; i < count; i++ )
			{
				// A candle spans i to i + 1 and is drawn when either edge is visible in the axis
				// window, so candles at the edges of the window are still drawn and clipped.
				if ( iax.ItemVisible( i ) || iax.ItemVisible( i + 1 ) )
				{
					CandleDataPoint cp = null;
					// When there is no series, or its point is null, the row is read from the
					// table instead, and rows of a table narrower than six columns are skipped.
					if ( cs != null )
						cp = cs.Points[ i ];
					if ( cp == null )
					{
						//could not continue without minimal number of columns. 
						if ( data.GetColumnCount( ) < 6 )
							continue;
						cp = new CandleDataPoint( );
						cp.Open = data.GetValue( i, 1 );
						cp.High = data.GetValue( i, 2 );
						cp.Low = data.GetValue( i, 3 );
						cp.Close = data.GetValue( i, 4 );
						cp.Volume = data.GetValue( i, 5 );
					}
					// The body's top edge is the y of the larger of open and close, which is the
					// smaller pixel y when the Y axis maps larger values upward.
					int y1 = ( int )iay.Map( cp.Open );
					int y2 = ( int )iay.Map( cp.Close );
					int x1 = ( int )iax.Map( i );
					int x2 = ( int )iax.Map( i + 1 );
					//prevent 0 height
					int boxHeight = Math.Abs( y1 - y2 );
					if ( boxHeight == 0 )
						boxHeight = 1;
					if ( ap.VolumeVisible )
					{
						// The bar runs from the mapped volume down to the mapped window minimum of
						// Y2, and its height is the distance between the two.
						int volY = ( int )iay2.Map( cp.Volume );
						int zeroY = ( int )iay2.Map( iay2.WindowMinimum );
						Box volumeBox = new Box( new Rectangle(
							x1, volY, ( System.Math.Abs( x2 - x1 ) ), Math.Abs( volY - zeroY ) ) );
						volumeBox.Chart = ChartCore.ChartType;
						volumeBox.Layer = this;
						volumeBox.DataPoint = cp;
						volumeBox.Series = cs;
						byte alpha = ChartColorModel.GetAlpha( );
						Color stroke = ChartColorModel.getOutlineColor( 0, 0, 0 );
						Color fill = Color.FromArgb( ( int )alpha, ap.VolumeColor );
						volumeBox.PE.Stroke = stroke;
						volumeBox.PE.StrokeOpacity = stroke.A;
						volumeBox.PE.Fill = fill;
						volumeBox.PE.FillOpacity = fill.A;
						// The model's alpha is the fill opacity that takes effect, after the
						// colour's own alpha was assigned on the previous line.
						volumeBox.PE.FillOpacity = alpha;
						volumeBox.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
						volumeBox.Row = i;
						// Row and Column tag the bar as the volume cell of row i for hit testing
						// and tooltips.
						volumeBox.Column = 5;
						volumeBox.Value = cp.Volume;
						scene.Add( volumeBox );
					}

					if ( ap.OpenCloseVisible )
					{
						byte alpha = ChartColorModel.GetAlpha( );
						Box box;
						// Close equal to open counts as a falling candle, so it takes
						// NegativeRangeColor and is anchored at the open's y.
						if ( cp.Close > cp.Open )
						{
							box = new Box( new Point( x1, y2 ), ( x2 - x1 ), boxHeight );
							box.PE.Fill = ap.PositiveRangeColor;
							box.PE.FillOpacity = alpha;
						}
						else
						{
							box = new Box( new Point( x1, y1 ), ( x2 - x1 ), boxHeight );
							box.PE.Fill = ap.NegativeRangeColor;
							box.PE.FillOpacity = alpha;
						}
						box.DataPoint = cp;
						box.Series = cs;
						box.PE.FillOpacity = alpha;
						Color outline = ChartColorModel.getOutlineColor( 0, 0, 0 );
						box.PE.Stroke = outline;
						box.PE.StrokeOpacity = outline.A;
						box.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
						box.Chart = ChartCore.ChartType;
						box.Layer = this;
						box.Row = i;
						box.Column = 4;
						box.Value = cp.Close;
						lines.Add( box );
					}
					if ( ap.HighLowVisible )
					{
						// The wick sits at the middle of the candle slot; with x1 = 100 and x2 =
						// 110 it is drawn at x = 105.
						Point p1 = new Point( ( x1 + x2 ) / 2, ( int )iay.Map( cp.High ) );
						Point p2 = new Point( ( x1 + x2 ) / 2, ( int )iay.Map( cp.Low ) );
						Line rule = new Line( p1, p2 );
						rule.DataPoint = cp;
						rule.PE.StrokeOpacity = ChartColorModel.GetAlpha( );
						rule.PE.Stroke = ap.WickColor;
						rule.PE.StrokeWidth = ap.WickThickness;

						// With no caps the wick is not hit-tested or given a tooltip, though its
						// Value text is still set.
						rule.Caps = PCaps.None;
						rule.Chart = ChartCore.ChartType;
						rule.Layer = this;
						rule.Row = i;
						rule.Column = 2;
						// The format gives two decimals, so High 12.5 and Low 9 yield "high:
						// 12.50low: 9.00".
						rule.Value = "high: " + cp.High.ToString( "###0.00" ) + "low: " + cp.Low.ToString( "###0.00" );

						//attach path for wicks
						rule.Path = this.Path;
						wicks.Add( rule );
					}
				}
			}
			// Whichever list is added second is drawn over the other.
			if ( ap.WicksInForeground )
			{
				scene.AddRange( lines.ToArray( ) );
				scene.AddRange( wicks.ToArray( ) );
			}
			else
			{
				scene.AddRange( wicks.ToArray( ) );
				scene.AddRange( lines.ToArray( ) );
			}
		}

		/// <summary>
		/// Draws from table columns only, scaling values into outerBounds by their data ranges
		/// instead of through axes; per row it adds the volume bar, then the wick, then the body.
		/// </summary>
		public void FillSceneGraph1( SceneGraph scene )
		{
			base.FillSceneGraph( scene );

			CandleChartAppearance ap = ( CandleChartAppearance )GetAppearance( );

			// One price range covering columns 1 to 4 over all rows scales both bodies and wicks,
			// so they share a vertical scale.
			double lowOpen = Math.Min( Math.Min( data.GetDataMinColumn( 1 ), data.GetDataMinColumn( 2 ) ), Math.Min( data.GetDataMinColumn( 3 ), data.GetDataMinColumn( 4 ) ) );
			double highOpen = Math.Max( Math.Max( data.GetDataMaxColumn( 1 ), data.GetDataMaxColumn( 2 ) ), Math.Max( data.GetDataMaxColumn( 3 ), data.GetDataMaxColumn( 4 ) ) );
			// Each slot gets this width; the body is half of it and starts a quarter in.
			int width = ( int )Axis.setDataItemWidth( data.GetRowCount( ), 1, 0, 0, this.outerBounds.Width - 2 );
			double lowVol = data.GetDataMinColumn( 5 );
			double highVol = data.GetDataMaxColumn( 5 );

			for ( int i = 0; i < data.GetRowCount( ); i++ )
			{
				double openValue = data.GetValue( i, 1 );
				double closeValue = data.GetValue( i, 4 );
				// Adding width / 4 to the slot position centres the half-width body; with width 20
				// the body spans w to w + 10.
				int w = Axis.setDataItemLinear( data.GetRowCount( ), 1, 0, 0, this.outerBounds.Width, i ) + width / 4;

				// These two points are the bottom and top of a vertical scale at x = w, used to
				// turn a value into a pixel y.
				Point left = new Point( this.outerBounds.X + w, this.outerBounds.Y + this.outerBounds.Height );
				Point right = new Point( this.outerBounds.X + w, this.outerBounds.Y );

				Point val = Axis.dataToPointLinearVertical( lowOpen, highOpen, left, right, openValue );
				Point cl = Axis.dataToPointLinearVertical( lowOpen, highOpen, left, right, closeValue );
				Box volBox = null;
				double height = 0.0D;
				byte alpha = ChartColorModel.GetAlpha( );
				if ( closeValue > openValue )
				{
					height = System.Math.Abs( cl.Y - val.Y );
					if ( height == 0 )  //prevent a 0 height box
						height = 1;
					// A rising candle's box starts at the close point, a falling one at the open
					// point, each one pixel high at least.
					volBox = new Box( cl, width / 2, ( int )height );
					volBox.PE.Fill = ap.PositiveRangeColor;
					volBox.PE.FillOpacity = alpha;
				}
				else
				{
					height = System.Math.Abs( cl.Y - val.Y );
					if ( height == 0 ) //prevent a 0 height box
						height = 1;
					volBox = new Box( val, width / 2, ( int )height );

					volBox.PE.Fill = ap.NegativeRangeColor;
					volBox.PE.FillOpacity = alpha;
				}
				volBox.PE.FillOpacity = alpha;
				Color stroke = ChartColorModel.getOutlineColor( 0, 0, 0 );
				volBox.PE.Stroke = stroke;
				volBox.PE.StrokeOpacity = stroke.A;

				volBox.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
				volBox.Chart = ChartCore.ChartType;
				volBox.Layer = this;
				volBox.Row = i;
				// Tooltips and hit tests report this body as column 1 of row i.
				volBox.Column = 1;

				if ( ap.VolumeVisible )
				{
					double volumeValue = data.GetValue( i, 5 );
					// Volume is scaled between the smallest and largest value of column 5, so it
					// uses its own range rather than the price range.
					Point volPoint = Axis.dataToPointLinearVertical( lowVol, highVol, left, right, volumeValue );

					// Moving left by width / 4 lines the bar up with the body at the slot
					// position.
					volPoint.X -= width / 4;
					// The bar reaches from the mapped volume down to one pixel above the bottom of
					// outerBounds.
					Box volumeBox = new Box( volPoint, width / 2, this.outerBounds.Y + this.outerBounds.Height - volPoint.Y - 1 );
					Color fill = Color.FromArgb( ( int )alpha, ap.VolumeColor );
					volumeBox.PE.Stroke = stroke;
					volumeBox.PE.StrokeOpacity = stroke.A;
					volumeBox.PE.Fill = fill;
					volumeBox.PE.FillOpacity = fill.A;
					volumeBox.PE.FillOpacity = alpha;
					volumeBox.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					volumeBox.Chart = ChartCore.ChartType;
					volumeBox.Layer = this;
					// Row ends as i and Column as 1 after the next line.
					volumeBox.Column = volumeBox.Row = i;
					volumeBox.Column = 1;
					scene.Add( volumeBox );
				}

				if ( ap.HighLowVisible )
				{
					// The wick is placed at w + width / 4, the centre of the body; with width 20
					// that is w + 5.
					left = new Point( this.outerBounds.X + w + width / 4, this.outerBounds.Y + this.outerBounds.Height );
					right = new Point( this.outerBounds.X + w + width / 4, this.outerBounds.Y );
					double highValue = data.GetValue( i, 2 );
					double lowValue = data.GetValue( i, 3 );
					Point high = Axis.dataToPointLinearVertical( lowOpen, highOpen, left, right, highValue );
					Point low = Axis.dataToPointLinearVertical( lowOpen, highOpen, left, right, lowValue );
					Line rule = new Line( high, low );
					rule.PE.StrokeOpacity = ChartColorModel.GetAlpha( );
					rule.PE.Stroke = ap.WickColor;
					rule.PE.StrokeWidth = ap.WickThickness;
					rule.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					rule.Chart = ChartCore.ChartType;
					rule.Layer = this;
					rule.Row = i;
					rule.Column = 1;
					rule.Value = "high: " + highValue.ToString( "###0.00" ) + "low: " + lowValue.ToString( "###0.00" );

					//attach path for wicks
					rule.Path = this.Path;
					scene.Add( rule );
				}

				if ( ap.OpenCloseVisible )
				{
					// Equal open and close add no body in this method, unlike FillSceneGraph,
					// which keeps a one-pixel box.
					if ( openValue != closeValue )
					{
						volBox.Value = "open: " + openValue.ToString( "###0.00" ) + "close: " + closeValue.ToString( "###0.00" );
						//add a path for the box
						volBox.Path = this.Path;
						scene.Add( volBox );
					}
				}
			}
		}

		/// <summary>
		/// Verifies the DataSource is valid for this chart type.
		/// </summary>
		protected override void ValidateDataForChart( )
		{
			// A series collection is valid when any CandleSeries in it has at least one point; no
			// table checks apply then.
			SeriesCollection sc = data as SeriesCollection;
			if ( sc != null )
			{
				bool ok = false;
				foreach ( ISeries s in sc )
				{
					if ( s is CandleSeries && s.GetPoints( ).Count > 0 )
					{
						ok = true;
						break;
					}
				}
				this.dataIsValid = ok;
				return;
			}

			DataAppearance da = ( DataAppearance )component.GetChartAppearance( ChartAppearanceTypes.Data );

			// A table needs at least six columns and one row, dates in column 0, numbers in
			// columns 1 to 5, and rows and columns not swapped.
			this.dataIsValid = data != null
							   && data.GetColumnCount( ) > 5
							   && data.GetRowCount( ) > 0
							   && data.IsColumnDateTime( 0 )
							   && data.IsColumnNumeric( 1 )
							   && data.IsColumnNumeric( 2 )
							   && data.IsColumnNumeric( 3 )
							   && data.IsColumnNumeric( 4 )
							   && data.IsColumnNumeric( 5 )
							   && !da.SwapRowsAndColumns;
		}

		public override string GetDataInvalidMessage( )
		{
			// The text comes from the resource table under this key.
			return SR.GetString( "SR_1010" );
		}

		public override void SetupDataFilter( )
		{
			base.SetupDataFilter( );
			// When the data does not act as a filter the base setup is all that applies; otherwise
			// column 0 is included as well.
			IChartDataFilter iF = ( IChartDataFilter )data;
			if ( iF == null )
				return;
			iF.IncludeColumn( 0, true );
		}
	}
}
