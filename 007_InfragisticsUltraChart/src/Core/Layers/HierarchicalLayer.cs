/*
 * Lays out funnel and pyramid charts as a vertical stack of slices, one per value. GetFunnelPoints
 * reads the first numeric series, or column 0 of the raw data, and totals the values. It folds
 * small values into an "Others" point and measures the widest label. FillSceneGraph then splits
 * the bounds into a label area and a drawing area. It maps each value to a slice height and a
 * radius, and hands each slice to AddPart. Subclasses supply the radius fractions and the
 * appearance. PointsInOthers is shared state: it is cleared at the start of each render and filled
 * during data preparation.
 */
using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;



namespace Infragistics.UltraChart.Core.Layers
{
	public abstract partial class HierarchicalLayer : ChartLayer, IPointsInOthers
	{
		#region Data

		/// <summary>
		/// Points whose values were merged into the Others slice on the last render, exposed
		/// through IPointsInOthers.
		/// </summary>
		NumericDataPoint _OthersPoint;
		NumericDataPointCollection _PointsInOthers = new NumericDataPointCollection( );

		#endregion Data

		#region Properties 

		/// <summary>
		/// Fractions of the drawing-area width used as the largest and smallest slice diameters.
		/// </summary>
		protected abstract double GetRadiusMax( );
		protected abstract double GetRadiusMin( );

		protected abstract ChartType ForChartType
		{
			get;
		}

		#endregion Properties 

		#region Constructors

		protected HierarchicalLayer( IChartComponent chart, ChartCore core )
			: base( chart, core )
		{
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// Gets a the list of data points associated in the Others wedge.
		/// </summary>
		public virtual NumericDataPointCollection PointsInOthers
		{
			get
			{
				return this._PointsInOthers;
			}
		}

		/// <summary>
		/// The Others point from the last render, or null until a render has produced points.
		/// </summary>
		public virtual NumericDataPoint OthersPoint
		{
			get
			{
				return this._OthersPoint;
			}
			set
			{
				this._OthersPoint = value;
			}
		}

		#endregion Public Properties

		#region Funnel data preparation

		/// <summary>
		/// Builds the list of points to draw and the totals that FillSceneGraph scales by. Small
		/// points go into pointsInOthers, which the caller must clear beforehand. The routine
		/// writes SERIES_LABEL, DATA_COLUMN, DATA_ROW, ITEM_LABEL and DATA_VALUE into the chart
		/// environment, so that label format keywords resolve during measuring.
		/// </summary>
		internal static GetFunnelPointsResult GetFunnelPoints(
			IChartData data,
			string othersCategoryText,
			double othersCategoryPercent,
			SortStyle sort,
			NumericDataPointCollection pointsInOthers,
			LabelStyle labelStyle,
			DataAppearance dataApp,
			ChartCore chartCore,
			string labelsFormatString )
		{
			#region Initialize variables
			
			GetFunnelPointsResult funnelResult = new GetFunnelPointsResult( );

			#endregion Initialize variables

			#region Get Series

			SeriesCollection aSeriesCollection = data as SeriesCollection;
			if ( aSeriesCollection != null )
			{
				foreach ( ISeries aSeries in aSeriesCollection )
				{
					// Only the first NumericSeries found is used; OthersRow is set to its point
					// count, so Others takes the row index just past the last real row.
					funnelResult.Series = aSeries as NumericSeries;
					if ( funnelResult.Series != null )
					{
						funnelResult.OthersRow = funnelResult.Series.Points.Count;
						break;
					}
				}
			}

			#endregion Get Series

			#region Get points by data array

			// If there is no numeric series, column 0 of the data is read row by row, and each
			// row's label becomes its point's label.
			if ( funnelResult.Series == null )
			{
				funnelResult.Series = new NumericSeries( );

				funnelResult.Series.Label = data.GetColumnLabel( 0 ) as string;

				int count = funnelResult.OthersRow = data.GetRowCount( );

				for ( int i = 0; i < count; i++ )
				{
					NumericDataPoint dataPoint = new NumericDataPoint( );

					object themValue = data.GetObjectValue( i, 0 );

					double themDoubleValue = double.NaN;

					if ( themValue != null )
					{
						if ( themValue is IConvertible )
							themDoubleValue = Convert.ToDouble( themValue );
						else
							dataPoint.Empty |= double.TryParse( themValue.ToString( ), System.Globalization.NumberStyles.Any, null, out themDoubleValue );
					}

					// True when UseMinMax is on and the value lies outside MinValue to MaxValue;
					// such rows are dropped and never become points.
					bool bMinMaxValid = dataApp != null && dataApp.UseMinMax && ( themDoubleValue < dataApp.MinValue || themDoubleValue > dataApp.MaxValue );

					if ( bMinMaxValid == false )
					{
						dataPoint.Value = themDoubleValue;
						// A null cell still yields a point with a NaN value, but it is marked
						// empty so that it is left out of totals and drawing.
						dataPoint.Empty |= themValue == null;

						object label = data.GetRowLabel( i );
						if ( label != null )
							dataPoint.Label = label.ToString( );

						funnelResult.Series.Points.Add( dataPoint );
					}
				}
			}

			#endregion Get points by data array

			#region Calculate Total and Max

			funnelResult.Total = 0;

			// Max starts at double.MinValue and is raised only by points kept for drawing, so it
			// stays there if every point lands in Others.
			funnelResult.Max = double.MinValue;

			foreach ( NumericDataPoint dataPoint in funnelResult.Series.Points )
			{
				// The range test is repeated for series points, which were not filtered while
				// being read.
				bool bMinMaxValid = dataApp != null && dataApp.UseMinMax && ( dataPoint.Value < dataApp.MinValue || dataPoint.Value > dataApp.MaxValue );

				if ( dataPoint.Empty == false && bMinMaxValid == false )
					funnelResult.Total += dataPoint.Value;
			}

			#endregion Calculate Total and Max

			#region Get "Others" point

			funnelResult.OthersPoint = new NumericDataPoint( );
			funnelResult.OthersPoint.Label = othersCategoryText;

			#endregion Get "Others" point

			#region Remove percentage-small points into "Others" point and calculate widest width of labels

			funnelResult.WidestLabel = int.MinValue;
			{
				NumericDataPointCollection lastPoints = new NumericDataPointCollection( );

				chartCore.Environment[ "SERIES_LABEL" ] = funnelResult.Series.Label;
				chartCore.Environment[ "DATA_COLUMN" ] = 0;
				for ( int i = 0; i < funnelResult.Series.Points.Count; i++ )
				{
					NumericDataPoint dataPoint = funnelResult.Series.Points[ i ] as NumericDataPoint;

					bool bMinMaxValid = dataApp != null && dataApp.UseMinMax && ( dataPoint.Value < dataApp.MinValue || dataPoint.Value > dataApp.MaxValue );

					if ( dataPoint.Empty == false && bMinMaxValid == false )
					{
						// Threshold example: with OthersCategoryPercent 5 and a total of 200,
						// every point of value 10 or less is merged into Others.
						if ( dataPoint.Value <= othersCategoryPercent * 0.01 * funnelResult.Total )
						{
							funnelResult.OthersPoint.Value += dataPoint.Value;

							pointsInOthers.Add( dataPoint );
						}
						else
						{
							lastPoints.Add( dataPoint );

							chartCore.Environment[ "DATA_ROW" ] = i;
							chartCore.Environment[ "ITEM_LABEL" ] = dataPoint.Label;
							chartCore.Environment[ "DATA_VALUE" ] = dataPoint.Value;

							SizeF textSize = Infragistics.UltraChart.Core.Util.Platform.GetLabelSizePixels( LabelFormatter.replaceKeywords( chartCore.Environment, labelsFormatString ), labelStyle );

							// The widest label is measured on the formatted text, after keyword
							// replacement, and rounded up to whole pixels.
							funnelResult.WidestLabel = (int) Math.Ceiling( Math.Max( funnelResult.WidestLabel, textSize.Width ) );
							funnelResult.Max = Math.Max( funnelResult.Max, dataPoint.Value );
						}
					}
				}
				#endregion Remove percentage-small points into "Others" point and calculate widest width of labels

				#region Add "Others" point

				// The Others slice is added only when something was merged into it, and its label
				// is measured too, so that the label area fits it.
				if ( funnelResult.OthersPoint.Value != 0 )
				{
					lastPoints.Add( funnelResult.OthersPoint );

					chartCore.Environment[ "ITEM_LABEL" ] = funnelResult.OthersPoint.Label;

					SizeF textSize = Infragistics.UltraChart.Core.Util.Platform.GetLabelSizePixels( LabelFormatter.replaceKeywords( chartCore.Environment, labelsFormatString ), labelStyle );

					funnelResult.WidestLabel = (int) Math.Ceiling( Math.Max( funnelResult.WidestLabel, textSize.Width ) );
					funnelResult.Max = Math.Max( funnelResult.Max, funnelResult.OthersPoint.Value );
				}

				funnelResult.Points = new NumericDataPointCollection( );
				funnelResult.Points.AddRange( lastPoints.ToArray( ) );

				#endregion Add "Others" point

				#region Sort points

				// Sorting runs after Others is added, so Others is placed by its value like any
				// other point; Descending sorts ascending and then reverses.
				switch ( sort )
				{
					case SortStyle.Ascending:
						funnelResult.Points.Sort( );
						break;
					case SortStyle.Descending:
						funnelResult.Points.Sort( );
						funnelResult.Points.Reverse( );
						break;
					case SortStyle.None:
						break;
				}
				#endregion Sort points

				return funnelResult;
			}
		}

		#endregion Funnel data preparation

		#region ChartLayer overrides

		/// <summary>
		/// Draws the funnel chart to the scene.
		/// </summary>
		/// <param name="scene"></param>
		public override void FillSceneGraph( SceneGraph scene )
		{
			// PointsInOthers is cleared before preparation so that points from an earlier render
			// do not remain in it.
			base.FillSceneGraph( scene );

			///Clear pointsInOthers collection
			this.PointsInOthers.Clear( );

			#region Prepare data

			HierarchicalChartAppearance aAppearance = this.GetAppearance( ) as HierarchicalChartAppearance;

			GetFunnelPointsResult funnelResult;
			// The data appearance supplies the optional MinValue to MaxValue range filter; the
			// hierarchical appearance supplies the Others, sort and label settings.
			funnelResult = GetFunnelPoints( this.ChartData, aAppearance.OthersCategoryText, aAppearance.OthersCategoryPercent, aAppearance.Sort, this.PointsInOthers, aAppearance.Labels.LabelStyle, this.ChartComponent.GetChartAppearance( ChartAppearanceTypes.Data ) as DataAppearance, this.ChartCore, aAppearance.Labels.FormatString );

			//if no points no chart!!
			if ( funnelResult.Points.Count == 0 )
				return;

			this._OthersPoint = funnelResult.OthersPoint;

			#endregion Prepare data

			#region Calculate dimensions of parts

			Rectangle labelPart;
			Rectangle rulerPart;

			if ( aAppearance.Labels.Visible )
			{
				// The label area is as wide as the widest label but at most half the bounds: for
				// example, a 400 px bound with a 250 px label gives a 200 px label area.
				int labelWidth = Math.Min( this.OuterBound.Width / 2, funnelResult.WidestLabel );
				int labelHeigth = this.OuterBound.Height;

				switch ( aAppearance.Labels.Location )
				{
					case FunnelLabelLocation.Left:
						labelPart = new Rectangle( this.OuterBound.Left, this.OuterBound.Top, labelWidth, labelHeigth );
						rulerPart = new Rectangle( this.OuterBound.Left + labelPart.Width, this.OuterBound.Top, this.OuterBound.Width - labelWidth, this.OuterBound.Height );
						break;
					case FunnelLabelLocation.Right:
					// Any location other than Left puts the labels on the right, and the funnel
					// takes the remaining width on the left.
					default: // Location = FunnelLabelLocation.Right
						labelPart = new Rectangle( this.OuterBound.Right - labelWidth, this.OuterBound.Top, labelWidth, labelHeigth );
						rulerPart = new Rectangle( this.OuterBound.Left, this.OuterBound.Top, this.OuterBound.Width - labelWidth, this.OuterBound.Height );
						break;
				}
			}
			else
			{
				// Without labels, the funnel uses the whole outer bound.
				labelPart = Rectangle.Empty;
				rulerPart = this.OuterBound;
			}

			#endregion Calculate dimensions of parts

			#region Configure axis of the funnel

			double radiusMaxPx;
			double radiusMinPx;

			radiusMaxPx = rulerPart.Width * this.GetRadiusMax( );

			radiusMinPx = rulerPart.Width * this.GetRadiusMin( );

			// Heights map 0 to Total onto 0 to the drawing height, so the slices of all kept
			// values together fill the full height before spacing.
			NumericRuler axisHeight = new NumericRuler( 0, funnelResult.Total );
			axisHeight.MapMinimum = 0;
			axisHeight.MapMaximum = rulerPart.Height;

			// Radii map 0 to Max onto half the minimum and half the maximum diameters, so the
			// largest point gets the full maximum radius.
			NumericRuler axisRadius = new NumericRuler( 0, funnelResult.Max );
			axisRadius.MapMinimum = radiusMinPx / 2;
			axisRadius.MapMaximum = radiusMaxPx / 2;

			// A fixed step of radius loss per slice, taken over the count of the source series'
			// points; it is used by the constant-increment axis mode.
			double constIncrement = ( radiusMaxPx / 2 - radiusMinPx / 2 ) / funnelResult.Series.Points.Count;

			// An equal slice height, used by the Radius axis mode, where values set only the
			// width.
			double constHeight = rulerPart.Height / funnelResult.Series.Points.Count;

			#endregion Configure axis of the funnel

			#region Display values

			double radiusPrev;
			// For ascending order, the Radius and slope-constant modes with a non-zero minimum
			// start at the maximum radius; the other ascending cases start at the minimum, and
			// every other sort starts at the maximum.
			if ( aAppearance.Sort == SortStyle.Ascending )
			{
				if ( radiusMinPx > 0 && ( ( aAppearance.Axis != HierarchicalChartAxis.HeightAndRadius ) && ( aAppearance.Axis != HierarchicalChartAxis.HeightWithRadiusIncrementConstant ) ) )
					radiusPrev = radiusMaxPx / 2;
				else
					radiusPrev = radiusMinPx / 2;
			}
			else
				radiusPrev = radiusMaxPx / 2;


			// prevPoint is the top edge of the next slice; it moves down by each slice's full
			// height.
			double prevPoint = rulerPart.Top;

			this.ChartCore.Environment[ "SERIES_LABEL" ] = funnelResult.Series.Label;
			this.ChartCore.Environment[ "DATA_COLUMN" ] = 0;
			for ( int i = 0; i < funnelResult.Points.Count; i++ )
			{
				NumericDataPoint dataPoint = funnelResult.Points[ i ];

				if ( dataPoint.Empty == false )
				{
					double radius;
					double nextPoint;

					double ubicationHeight = axisHeight.Map( dataPoint.Value );
					double ubicationRadius = axisRadius.Map( dataPoint.Value );

					switch ( aAppearance.Axis )
					{
						// Each axis mode picks the slice's bottom radius and its bottom edge; the
						// top radius is always the previous slice's bottom radius.
						case HierarchicalChartAxis.HeightWithRadiusIncrementConstant:
							radius = radiusPrev - ( constIncrement );
							nextPoint = prevPoint + ubicationHeight;
							break;
						case HierarchicalChartAxis.HeightAndRadius:
							radius = ubicationRadius;
							nextPoint = prevPoint + ubicationHeight;
							break;
						case HierarchicalChartAxis.Radius:
							radius = ubicationRadius;
							nextPoint = prevPoint + constHeight;
							break;
						// The radius shrinks in proportion to the slice's share of the outer-bound
						// height; for example, a slice 25% of the height with diameters 200 and 40
						// loses 0.25 × 80 = 20 px of radius.
						case HierarchicalChartAxis.HeightWithSlopeConstant:
							nextPoint = prevPoint + ubicationHeight;
							double height = nextPoint - prevPoint;
							double heightProportion = height / this.OuterBound.Height;
							double rotateSlope = ( radiusMaxPx - radiusMinPx ) / 2;
							double slopeProportion = heightProportion * rotateSlope;

							radius = radiusPrev - slopeProportion;
							break;
						// Unknown axis modes fall back to a fixed radius and edge of 1.
						default:
							radius = 1;
							nextPoint = 1;
							break;
					}

					// Spacing trims half of the gap from each end of the slice: a 100 px slice
					// with Spacing 0.1 is drawn from +5 to −5 px.
					double spacing = ( ( nextPoint - prevPoint ) * aAppearance.Spacing ) / 2;

					prevPoint = prevPoint + spacing;
					nextPoint = nextPoint - spacing;

					// Others has no row of its own in the series, so it uses OthersRow; the other
					// points use their index in the source series.
					int row;
					if ( dataPoint == funnelResult.OthersPoint )
						row = funnelResult.OthersRow;
					else
						row = funnelResult.Series.Points.IndexOf( dataPoint );

					this.ChartCore.Environment[ "DATA_ROW" ] = row;
					this.ChartCore.Environment[ "ITEM_LABEL" ] = dataPoint.Label;
					this.ChartCore.Environment[ "DATA_VALUE" ] = dataPoint.Value;
					// The percent value is the point's share of the total; for example, a value of
					// 30 out of 120 gives 25.
					this.ChartCore.Environment[ "PERCENT_VALUE" ] = dataPoint.Value / funnelResult.Total * 100;

					this.AddPart( scene,
						radiusPrev,
						radius,
						prevPoint,
						nextPoint,
						row,
						0,
						dataPoint,
						funnelResult.Series,
						rulerPart,
						labelPart,
						aAppearance );

					// The trimmed spacing is added back, so the next slice starts where this
					// slice's full height ended.
					nextPoint = nextPoint + spacing;

					radiusPrev = radius;
					prevPoint = nextPoint;
				}
			}
			#endregion Display values
		}

		public override string GetDataInvalidMessage( )
		{
			return SR.GetString( "SR_20062_57" );
		}

		/// <summary>
		/// Checks if the data passed to the chart is valid for this chart.
		/// </summary>
		protected override void ValidateDataForChart( )
		{
			bool bValidData = true;

			base.ValidateDataForChart( );

			// Data is invalid if any point in the first numeric series is negative; raw data is
			// invalid if its minimum is below zero.
			SeriesCollection aSeriesCollection = this.data as SeriesCollection;
			if ( aSeriesCollection != null )
			{
				foreach ( ISeries aSeries in aSeriesCollection )
				{
					NumericSeries ns = aSeries as NumericSeries;
					if ( ns != null )
					{
						foreach ( NumericDataPoint dp in ns.Points )
						{
							if ( dp.Value < 0 )
							{
								this.dataIsValid = false;
								break;
							}
						}

						this.dataIsValid &= bValidData;

						break;
					}
				}
			}
			else
				this.dataIsValid &= this.data.GetDataMin( ) >= 0;
		}
		#endregion ChartLayer overrides

		#region GetFunnelPointsResult

		/// <summary>
		/// Carries the output of GetFunnelPoints: the points to draw, the source series, the total
		/// of the kept values, the largest drawn value, the Others point, its row and the widest
		/// label width.
		/// </summary>
		internal class GetFunnelPointsResult
		{
			#region Data

			double _Total;
			double _Max;
			NumericDataPoint _OthersPoint;
			/// <summary>
			/// Stays at -1 until GetFunnelPoints sets it from the source point count.
			/// </summary>
			int _OthersRow = -1;
			int _WidestLabel;

			NumericDataPointCollection _Points;
			NumericSeries _Series;

			#endregion Data

			#region Properties

			internal double Total
			{
				get
				{
					return _Total;
				}
				set
				{
					_Total = value;
				}
			}

			internal double Max
			{
				get
				{
					return _Max;
				}
				set
				{
					_Max = value;
				}
			}

			internal NumericDataPoint OthersPoint
			{
				get
				{
					return _OthersPoint;
				}
				set
				{
					_OthersPoint = value;
				}
			}

			internal int OthersRow
			{
				get
				{
					return _OthersRow;
				}
				set
				{
					_OthersRow = value;
				}
			}

			internal int WidestLabel
			{
				get
				{
					return _WidestLabel;
				}
				set
				{
					_WidestLabel = value;
				}
			}

			internal NumericDataPointCollection Points
			{
				get
				{
					return _Points;
				}
				set
				{
					_Points = value;
				}
			}

			internal NumericSeries Series
			{
				get
				{
					return _Series;
				}
				set
				{
					_Series = value;
				}
			}

			#endregion Properties
		}

		#endregion GetFunnelPointsResult

		#region IPointsInOthers Members

		Infragistics.UltraChart.Data.Series.IDataPoint IPointsInOthers.OthersPoint
		{
			get
			{
				return this.OthersPoint;
			}
			set
			{
				// The as cast means that setting an Others point that is not a NumericDataPoint
				// stores null.
				this.OthersPoint = value as NumericDataPoint;
			}
		}

		IList IPointsInOthers.PointsInOthers
		{
			get
			{
				return this.PointsInOthers;
			}
		}

		#endregion
	}
}
