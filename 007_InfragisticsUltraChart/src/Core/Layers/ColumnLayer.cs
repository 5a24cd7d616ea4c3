#region Using directives

using System;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

#endregion // Using directives

namespace Infragistics.UltraChart.Core.Layers
{
	public class ColumnLayer : ChartLayer
	{
		#region Static methods
		internal static PrimitiveCollection InterpolatePrimitivesStacked(ChartLayer layer, PrimitiveCollection primitives, System.Type type, NullHandling nullHandling)
		{
			ArrayList arrayList = new ArrayList();
			PrimitiveCollection primitivesInterpolated = new PrimitiveCollection();

			// create a InterpolateValuesEventArgs object based on the data
			InterpolateValuesEventArgs e = new InterpolateValuesEventArgs();
			e.Values = new object[primitives.Count];
			
			double value = 0.0;
			double prevValue = 0.0;

			int i;

			// initialize the data types of the event args and the data in its values array
			for (i = 0; i < primitives.Count; i++)
			{
				// If the primitive is null, jot down the index with other null indices.
				// 
				if ( null == primitives[i] || null == primitives[i].Value )
				{
					arrayList.Add( i );
					continue;
				}

				// Empty slots hold deltas from the previous non-empty cumulative value, not raw
				// values, so interpolation works on per-segment sizes. Example: values 3, null, 7
				// give deltas 3 and 4 at indices 0 and 2. A failed parse leaves value at 0.
				double.TryParse(primitives[i].Value.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out value);
				e.Values.SetValue(value - prevValue,i);
				// prevValue is updated only on non-empty entries, so the delta after a gap is
				// measured from the last value that was present.
				double.TryParse(primitives[i].Value.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out prevValue);
			}			
			e.NullValueIndices = new int[arrayList.Count];
			arrayList.CopyTo(e.NullValueIndices);
			e.Type = type;

			// In design mode the custom interpolation event is replaced by simple interpolation,
			// so the interpolation event is only raised at run time.
			if ( NullHandling.InterpolateCustom == nullHandling && layer.ChartComponent.IsDesignMode( ) )
				nullHandling = NullHandling.InterpolateSimple;

			switch(nullHandling)
			{
				case NullHandling.InterpolateCustom:
					// raise the custom interpolate value(s)event
					layer.ChartComponent.OnInterpolateValues(e);
					break;
				case NullHandling.InterpolateSimple:
				default:
					e.Values = layer.InterpolateSimple(e);
					break;
			}

			IAdvanceAxis axisX = layer.Grid["X"] as IAdvanceAxis;
			IAdvanceAxis axisY = layer.Grid["Y"] as IAdvanceAxis;
			// The sign of the data maximum picks the stacking direction. Stacked data mixing
			// positive and negative values is rejected in ValidateDataForChart, so one direction
			// covers every segment.
			bool maxGreaterThanZero = layer.ChartData.GetDataMax()>0;
			// xMapping and yMapping carry the running pixel edge of the stack. Each interpolated
			// segment starts where the previous one ended.
			double xMapping = axisX.Map(axisX.Zero);
			double yMapping = axisY.Map(axisY.Zero);

			for (int index = 0; index < primitives.Count; index++)
			{	
				// get the box

				Box box = primitives[index] as Box;
				double calculatedHeight;
				double prevMapping;
				double newMapping;
				Box newBox;
				int x;

				if (layer is ColumnLayer)
				{

					// calculate the new height of the bottom usind the interpolated value
					if (maxGreaterThanZero)
					{
						// Screen Y grows downward, so a positive value maps above zero and Zero
						// minus value gives a positive pixel height. The running edge then moves
						// up by that height.
						calculatedHeight = axisY.Map(axisY.Zero) - axisY.Map(e.Values.GetValue(index));
						prevMapping = yMapping - calculatedHeight;
						yMapping = prevMapping;
					}
					else
					{
						// For all-non-positive data the segment hangs below the running edge, so
						// the top stays at the previous edge and the edge moves down.
						calculatedHeight = axisY.Map(e.Values.GetValue(index)) - axisY.Map(axisY.Zero);
						prevMapping = yMapping;
						yMapping = prevMapping + calculatedHeight;
					}
										
					newBox = new Box(new System.Drawing.Rectangle(
						box.rect.Left,
						(int)prevMapping,
						box.rect.Width,
						(int)calculatedHeight)
						);
						
				}
				else
				{
					// calculate the new height of the bottom usind the interpolated value

					if (maxGreaterThanZero)
					{
						calculatedHeight = axisX.Map(e.Values.GetValue(index)) - axisX.Map(axisX.Zero);
						prevMapping = xMapping + calculatedHeight;
						xMapping = prevMapping;
					}
					else
					{
						calculatedHeight = axisX.Map(axisX.Zero) - axisX.Map(e.Values.GetValue(index));
						prevMapping = xMapping;
						xMapping = prevMapping - calculatedHeight;
					}

					// The bar layer grows along X. x is the left edge of the segment, found by
					// stepping back one width from its right edge.
					x= (int)(prevMapping - calculatedHeight);
					
					newBox = new Box(new System.Drawing.Rectangle(x,
						box.rect.Top,
						(int)calculatedHeight,
						box.rect.Height)
						);
				}

				// Every data-binding property is copied so that hit testing, tooltips and
				// appearance lookups after interpolation still see the same row, column and
				// series.
				newBox.Series = box.Series;
				newBox.DataPoint = box.DataPoint;
				newBox.Row = box.Row;
				newBox.Column = box.Column;
				newBox.AccumulatedElementsValue = box.AccumulatedElementsValue;
				newBox.Value = box.Value;
				newBox.lineStyle = box.lineStyle;
				newBox.PE = box.PE;
				newBox.Chart = box.Chart;
				newBox.Layer = box.Layer;
				newBox.Empty = box.Empty;
				// Interpolated boxes that stand in for empty cells keep only Skin caps, so they
				// get no tooltip or hit test.
				if (box.Empty)
					newBox.Caps = PCaps.Skin;
				else
					newBox.Caps = box.Caps;
				primitivesInterpolated.Add(newBox);
			}
			return primitivesInterpolated;
		} //InterpolatePrimitivesStacked



		#endregion // Static methods

		#region Base class overrides

		#region InterpolatePrimitives

		/// <summary>
		/// Stacked layers need a cumulative rebuild of each segment. Plain layers use the per-value
		/// interpolation of the base class.
		/// </summary>
		protected override PrimitiveCollection InterpolatePrimitives( PrimitiveCollection primitives, Type type )
		{ 
			if (this.Stacked)
				return InterpolatePrimitivesStacked(this,primitives, type, this.NullHandling);
			else
				return base.InterpolatePrimitives(primitives,type);
		} 

		#endregion // InterpolatePrimitives

		#region Constructor base class override (Core Version)
		public ColumnLayer (IChartComponent component, ChartCore core) : base(component, core) 
		{
			this.goGetLayerID = new getLayerID(getLayerStandardID);
			// In the column-line hybrid chart this layer reports the fixed ID "00" instead of the
			// base ID.
			if(core != null && core.ChartType == ChartType.ColumnLineChart)
				goGetLayerID = new getLayerID(getLayerHybridID);
		} 
		#endregion // Constructor base class override (Core Version)

		#region ValidateDataForChart
		protected override void ValidateDataForChart()
		{
			//base calls
			base.ValidateDataForChart();
			// if we are currently valid and we are using a stacked series and
			// if we actually have negative and positive values then we are invalid
			// if we do not have both positive and negative values display a message the 
			// graph will not be drawn
			if (this.dataIsValid && this.Stacked && data.GetDataMin()<0 && data.GetDataMax()>0)
				this.dataIsValid = false;

		}
		#endregion // ValidateDataForChart

		#region GetAppearance
		public override ChartAppearance GetAppearance()
		{
			ChartAppearance baseAppearance = base.GetAppearance();
			// An appearance set on the layer wins. Otherwise the chart type decides the source,
			// and every type other than Column and StackColumn is read from the ColumnLine
			// appearance.
			if (baseAppearance != null)
				return baseAppearance;

			//return the appearance from the core chart if no one set it
			// if this resource is Column type
			if (this.Core.ChartType == ChartType.ColumnChart || this.Core.ChartType == ChartType.StackColumnChart)
			{
				return component.GetChartAppearance(ChartAppearanceTypes.Column);
			}
				//get the appearance from hybrid type
			else
			{
				// This cast throws if the component returns a different appearance type for
				// ColumnLine.
				ColumnLineChartAppearance columnLine = (ColumnLineChartAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.ColumnLine);
				return columnLine.Column;
			}
		}
		#endregion // GetAppearance

		#region GetDataInvalidMessage
		public override string GetDataInvalidMessage()
		{
			// Stacked layers format their message with "Column" so the shared text names the chart
			// kind.
			return (this.Stacked ? 
				string.Format( SR.GetString("SR_1030"), "Column") : SR.GetString("SR_1012") );
		} //GetDataInvalidMessage
		#endregion // GetDataInvalidMessage

		#endregion // Base class overrides

		#region Private methods

		private delegate string getLayerID();
		private getLayerID goGetLayerID;

		private string getLayerStandardID() { return base.LayerID;}

		private string getLayerHybridID() { return "00";}
		#endregion // Private methods

		#region Public methods

		#region LayerID
		public override string LayerID
		{
			get
			{ 
				// The delegate is chosen once in the constructor, so the reported ID does not
				// follow later changes to the chart type.
				return this.goGetLayerID();
			}
			set
			{
				base.LayerID = value;
			}
		}
		#endregion // LayerID

		#region FillSceneGraph
		public override void FillSceneGraph(SceneGraph scene)
		{
			if (this.Stacked)
				this.FillSceneGraphStacked(scene);
			else
				this.FillSceneGraphRegularAdvance(scene);
			
		}
		#endregion // FillSceneGraph

		#region FillSceneGraphStacked
		
		private StackStyle stackStyle;
		private void FillSceneGraphStacked(SceneGraph scene)
		{
			// always call the base class method:
			base.FillSceneGraph(scene);

			// get properties from the appearance:
			DataAppearance appearance = (DataAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.Data);   
			double dataMin = appearance.MinValue;
			double dataMax = appearance.MaxValue;
			bool useMinMax = appearance.UseMinMax;

			ColumnChartAppearance columnAppearance = (ColumnChartAppearance)this.GetAppearance();

			this.NullHandling = columnAppearance.NullHandling;

			StackAppearance stackAppearance = (StackAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.Stack);
			this.stackStyle = stackAppearance.StackStyle;

			double dataMaxActual = data.GetDataMax();
			double dataMinActual = data.GetDataMin();

			IAdvanceAxis axisX = (IAdvanceAxis)this.Grid["X"];
			IAdvanceAxis axisY = (IAdvanceAxis)this.Grid["Y"];
			if(axisX == null || axisY == null)
				return;

			int cIterations = data.GetRowCount();
			int cColumns = data.GetColumnCount();

			if(cIterations == 0 || cColumns == 0)
				return;

			int columnSpacing = columnAppearance.ColumnSpacing;
			

			int iterations = 0;

			// For a complete stack where all data is non-positive, the lower bound becomes the
			// deepest row sum instead of the smallest single value.
			if(stackStyle == StackStyle.Complete)
			{
				if(data.GetDataMax() <= 0 && data.GetDataMin() <= 0)
				{
					dataMaxActual = data.GetDataMax();
					dataMinActual = ColumnLayer._getLowestNegativeStack(data);
				}
			}

			PrimitiveCollection boxes = new PrimitiveCollection();
			SeriesCollection sc = data as SeriesCollection;
			for(int row = 0; row < cIterations; row++)
			{
				ISeries series = null;
				IProvideDataPoints seriesProvideDataPoints = null;

				// this is here to support hooking up of data events
				if (sc != null && sc.Count > row)
				{
					series = sc[row];
					if (series != null)
						seriesProvideDataPoints = series.GetPoints();
				}

				// Positive and negative values are stacked separately from zero, so each sign
				// grows away from the axis on its own.
				object stackedValue = axisY.Zero;

				object negativeStackedValue = axisY.Zero;

				double scaleFactor = 1;
				double negativeScaleFactor = 1;
				bool scaleFactorApplied = false;

				// Only rows in data spanning both signs get separate positive and negative scale
				// factors.
				if(dataMinActual < 0 && dataMaxActual > 0)
					scaleFactorApplied = true;

				if(stackStyle == StackStyle.Complete)
				{
					// A complete stack stretches each row's largest stack over the whole axis
					// span. Example: span 100 with row stack 25 gives a scale factor of 4. A row
					// whose values are all zero keeps a scale factor of 1.
					double mapSize = Math.Abs((double)axisY.Maximum - (double)axisY.Minimum);
					double stackedMax = Math.Max(Math.Abs(ColumnLayer._getPositiveStackForRow(data,row)),Math.Abs(ColumnLayer._getNegativeStackForRow(data,row)));
					scaleFactor = stackedMax == 0 ? 1 : mapSize/stackedMax;


					negativeScaleFactor = scaleFactor;

					if(scaleFactorApplied)
					{
						// With mixed signs, positive parts fill up to Maximum and negative parts
						// fill down to Minimum, each against its own row sum.
						scaleFactor = (double)axisY.Maximum / ColumnLayer._getPositiveStackForRow(data,row);
						negativeScaleFactor = (double)axisY.Minimum / ColumnLayer._getNegativeStackForRow(data,row);	
					}

				}

				// The column for a row starts at row + iterations, and iterations grows by
				// ColumnSpacing after each row. Example: with spacing 1, row 2 starts at axis
				// position 4.
				int rectX = (int)axisX.Map(row + iterations);
				int rectWidth = (int)axisX.Map(row + iterations + 1) - rectX;

				// Starting the Y bounds at the mapped zero gives the first box of each row a base
				// on the axis line.
				int positiveRectY = (int)axisY.Map(0);
				int negativeRectY = positiveRectY;
				bool bEmptyPresent = false;
				for(int column = 0; column < cColumns; column++)
				{
					// Get the primitive value:
					NumericDataPoint n = null;
					if (seriesProvideDataPoints != null)
					{
						n = seriesProvideDataPoints[column] as NumericDataPoint;
					}
					if (null == n)
					{
						n = new NumericDataPoint();
						n.Label = data.GetColumnLabel(column) as string;
						n.Value = data.GetValue(row, column);
						n.Empty = data.GetObjectValue( row, column ) == null;
					}

					// This is needed if the data contains empty cells.
					// 
					if (n.Empty)
					{
						switch (this.NullHandling)
						{
							case NullHandling.Zero:
								// we will internally evaluate the NullValue as "0"
								this.EmptyValues = true;
								break;
							case NullHandling.InterpolateSimple:
							case NullHandling.InterpolateCustom:
								// the EmptyValues boolean is set to true if it the Primitive's value is empty
								this.EmptyValues = bEmptyPresent = true;
								break;
						}
					}

					object s1;
					// Zero and negative values go to the negative stack. The returned Y values are
					// swapped so that the box height stays positive.
					if (n.Value > 0)
					{
						s1 = axisY.Add(stackedValue, n.Value);

						// define the rect to be passed to box contructor
						positiveRectY = (int)axisY.Map(axisY.Multiply( stackedValue, scaleFactor ));
						negativeRectY = (int)axisY.Map(axisY.Multiply( s1, scaleFactor ));

						// define rectangle to be passed to box constructor
						stackedValue = s1;
					}
					else
					{
						s1 = axisY.Add(negativeStackedValue, n.Value);

						// Define the rect to be passed to box contructor
						negativeRectY = (int)axisY.Map(axisY.Multiply( negativeStackedValue, negativeScaleFactor ));
						positiveRectY = (int)axisY.Map(axisY.Multiply( s1, negativeScaleFactor ));

						// Define rectangle to be passed to box constructor
						negativeStackedValue = s1;
					}				

					int tleft = rectX;

					// The height is positiveRectY - negativeRectY. Because screen Y is inverted,
					// this is non-negative in both branches.
					Box box = new Box( new Point(tleft, negativeRectY), rectWidth, positiveRectY - negativeRectY);

					// Empty boxes get no tooltip or hit testing. Their Empty flag is used
					// by InterpolatePrimitives later on.
					// 
					if (n.Empty)
					{
						box.Empty = true;
						box.Value = null;
						box.Caps = PCaps.Skin; // Allow for caps to be specified by other means outside this loop ...
					}
					else
					{
						box.Value = axisY.NumericOf(s1);
						box.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					}

					// Set the data point specific properties on the primitive
					box.Row = row;
					box.Column = column;
					box.Chart = this.ChartCore.ChartType;
					box.Layer = this;
					box.DataPoint = n;
					box.Series = series;
					box.Path = this.Path;
					// We cannot calculate this within the loop because it will depend on the whole series, not just
					// the current point.
					box.AccumulatedElementsValue = ColumnLayer.getStackedValueForColumnSeries(data, row);

					boxes.Add(box);
				}

				// Apply interpolation on a series by series basis as
				// opposed to applying the interpolation for all the series.
				// 
				if ( bEmptyPresent )
					boxes = this.InterpolatePrimitives(boxes, typeof(double) );

				System.Collections.IEnumerator enumerator = boxes.GetEnumerator();

				// this limits the output when MinMax applies
				if(useMinMax) 
				{
					// With UseMinMax, a row is drawn only if its whole stack lies inside
					// [MinValue, MaxValue]. Otherwise every box of the row is left out of the
					// scene. Chart text is never added in this branch.
					if(!(axisY.Compare(dataMin,negativeStackedValue) > 0) && !(axisY.Compare(dataMax,stackedValue) < 0))
					{
						while (enumerator.MoveNext()) 
						{
							Box item = (Box)enumerator.Current;
							scene.Add(item);
						}
					}
				}
				else
				{
					while(enumerator.MoveNext())
					{
						Box item = (Box)enumerator.Current;
						scene.Add(item);

						//Iterate the ChartText Collection defined in the Column
						for(int i = 0; i < columnAppearance.ChartText.Count; i++)
						{			
							//Match the row and column values with the values supplied in the ColumnID object
							if( columnAppearance.ChartText[i].Match(item.Row, item.Column)  && columnAppearance.ChartText[i].Visible )
							{
							    //Add the text to the primitive collection. At the same time figure out where the text will be put 
								putText( item, scene, columnAppearance.ChartText[i], true );
							}
						}
					}
				}

				EmptyAppearance nullHandlingAppearance =
					this.ChartComponent.GetChartAppearance( ChartAppearanceTypes.Empty )
					as EmptyAppearance;

				// The styling is applied after the boxes are already in the scene. It still takes
				// effect because the scene holds these same box objects.
				foreach ( Box box in boxes )
				{   
					// Only perform the null handling if the chart is actually containing null values.
					// 
					if (null != nullHandlingAppearance && box.Empty && this.NullHandling != NullHandling.DontPlot)
					{
						if ( nullHandlingAppearance.EnablePE )
							box.PE = nullHandlingAppearance.PE;
						else
							box.PE = this.GetBoxPE( box );

						if ( nullHandlingAppearance.EnableLineStyle )
							box.lineStyle = nullHandlingAppearance.LineStyle;

						// The empty data point indicator.
						// 
						if ( null != nullHandlingAppearance.PointStyle && 
							 nullHandlingAppearance.EnablePoint )
						{
							NumericDataPoint numDataPoint = box.DataPoint as NumericDataPoint;
							int top;
							
							if ( null != numDataPoint )
							{
								// The indicator sits on the value side of the bar: the top edge
								// for non-negative values and the bottom edge for negative ones.
								if ( numDataPoint.Value >= 0 )
									top = box.rect.Top;
								else
									top = box.rect.Bottom;
							}
							else
								top = box.rect.Top;
							
							DataPoint cnterLocation = new DataPoint( box.rect.X + box.rect.Width / 2, top );
							PointSet pointSet;
							if ( SymbolIcon.None == nullHandlingAppearance.PointStyle.Icon )
								pointSet = new PointSet( 
									new DataPoint[] { cnterLocation }, nullHandlingAppearance.PointStyle.CharacterFont, nullHandlingAppearance.PointStyle.Character );
							else
								pointSet = new PointSet( 
									new DataPoint[] { cnterLocation }, nullHandlingAppearance.PointStyle.Icon, nullHandlingAppearance.PointStyle.IconSize );

							pointSet.PE = nullHandlingAppearance.PointPE;
							scene.Add( pointSet );
						}

						box.Caps = PCaps.Skin;
					}
					else
					{
						box.PE = this.GetBoxPE(box);

						box.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					}
				}

				// The collection is reused for the next row, so it is cleared after its boxes have
				// been handed to the scene.
				boxes.Clear();
				iterations += columnSpacing;
			}
		} 

		private PaintElement GetBoxPE( Box box )
		{
			return GetBoxPE( box, box.DataPoint, box.Series );
		}

		private PaintElement GetBoxPE( Box box, IDataPoint point, ISeries series )
		{
			return base.GetPE( box, point, series );
		}

		#endregion // FillSceneGraphStacked

		#region FillSceneGraphRegularAdvance

		private void FillSceneGraphRegularAdvance(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			DataAppearance appearance = (DataAppearance)this.component.GetChartAppearance(ChartAppearanceTypes.Data);
			ColumnChartAppearance ap = (ColumnChartAppearance)this.GetAppearance();

			this.NullHandling = ap.NullHandling;
			
			double minimum = appearance.MinValue;
			double maximum = appearance.MaxValue;
				
			bool minmax = appearance.UseMinMax;
			
			IAdvanceAxis axisX = (IAdvanceAxis)this.Grid["X"];
			IAdvanceAxis axisY = (IAdvanceAxis)this.Grid["Y"];
			if (axisX == null || axisY == null) return;

			// compute rectangle width:
			int iterations = data.GetRowCount();
			int columnsPerItem = data.GetColumnCount();
			int spaceBetweenGroups = ap.SeriesSpacing;
			int spaceBetweenBars = ap.ColumnSpacing;
			// Total X units are one per bar, plus group gaps between rows, plus bar gaps inside
			// each row. Example: 3 rows of 2 columns with SeriesSpacing 1 and ColumnSpacing 1
			// gives 6 + 2 + 3 = 11.
			int cumulativeSpace = columnsPerItem*iterations + (iterations-1) * spaceBetweenGroups + (columnsPerItem-1) * spaceBetweenBars * iterations;

			switch(axisX.RangeType)
			{
				case AxisRangeType.Automatic:
				{
					// Automatic range is sized to fit every bar and gap exactly, so each unit on
					// the axis maps to one bar slot.
					axisX.Maximum = cumulativeSpace;  
					axisX.Minimum = 0;
					break;
				}
				case AxisRangeType.Custom:
				{
					axisX.Maximum = axisX.RangeMax; 
					axisX.Minimum = axisX.RangeMin;
					break;
				}
			}

			object value = null;

			//adjust x-mapping after autoscroll:
			int xOffset = 0;

			PrimitiveCollection boxs = new PrimitiveCollection();

			int zero = (int)Math.Round( axisY.Map( axisY.Zero ) );

			SeriesCollection sc = data as SeriesCollection;

			for (int row=0; row<iterations; row++)
			{
				value = null;

				boxs = new PrimitiveCollection();

				object[] values = new Object[columnsPerItem];

				bool bEmptyPresent = false;

				// This is here to support hooking up of data events
				// 
				Infragistics.UltraChart.Data.Series.ISeries series;
				Infragistics.UltraChart.Data.Series.IProvideDataPoints seriesProvideDataPoints = null;
				if (null != sc)
				{
					// A missing series skips the row without advancing xOffset, so later groups
					// shift left.
					if (sc.Count <= row || null == sc[row])
						continue;

					series = sc[row];
					seriesProvideDataPoints = series.GetPoints();

					// These environment keys feed label keyword replacement and event handlers.
					// They must be set before any box or text of the row is built.
					this.Core.Environment[ "SERIES_LABEL" ] = series.Label;
				}
				else
				{
					series = new NumericSeries( );
					object labelTmp = ChartData.GetRowLabel( row );
					if ( null != labelTmp )
						this.Core.Environment[ "SERIES_LABEL" ] = series.Label = labelTmp.ToString();
				}

				// Pass the indexes along with the events so the exact primitive
				// that triggered the event can be identified.
				// 
				this.Core.Environment[ "DATA_ROW" ] = row;

				// Now iterate through all the items defined for this Data Iteration
				for (int column=0; column<columnsPerItem; column++)
				{
					this.Core.Environment[ "DATA_COLUMN" ] = column;
					
					int itemOffset = row * columnsPerItem + column;

					// Do not plot empty data items:
					if (axisX.ItemVisible(itemOffset+1+xOffset) || axisX.ItemVisible(itemOffset+xOffset))
					{
						int rectXLeft = (int)Math.Round( axisX.Map((double)(itemOffset+xOffset)) );
						int rectXRight = (int)Math.Round( axisX.Map((double)(itemOffset+xOffset+1)) );

						// Get the primitive value:
						NumericDataPoint n = null;
						if (null != seriesProvideDataPoints)
						{
							n = seriesProvideDataPoints[column] as NumericDataPoint;

							// A data point that is not numeric is skipped without building a box,
							// but the bar spacing below still advances.
							if (null == n)
							{
								if (column != columnsPerItem-1)
									xOffset += spaceBetweenBars;
								continue;
							}
							
							if (n.Empty)
							{
								switch (this.NullHandling)
								{
									case NullHandling.DontPlot:
										if (column != columnsPerItem-1)
											xOffset += spaceBetweenBars;
										continue;
									case NullHandling.Zero:
										// we will internally evaluate the NullValue as "0"
										this.EmptyValues = true;
										break;
									case NullHandling.InterpolateSimple:
									case NullHandling.InterpolateCustom:
										// the EmptyValues boolean is set to true if it the Primitve's value is empty
										this.EmptyValues = bEmptyPresent = true;
										break;
								}
							}
						}

						if (null == n)
						{
							n = new NumericDataPoint();
							n.Label = data.GetColumnLabel(column) as string;

							object objVal = data.GetObjectValue( row, column );
							values[ column ] = objVal;
							if ( null == objVal )
							{
								n.Empty = true;
								switch ( this.NullHandling )
								{
									case NullHandling.DontPlot:
										if (column != columnsPerItem-1)
											xOffset += spaceBetweenBars;
										continue;
									case NullHandling.Zero:
										// we will internally evaluate the NullValue as "0"
										this.EmptyValues = true;
										break;
									case NullHandling.InterpolateSimple:
									case NullHandling.InterpolateCustom:
										// the EmptyValues boolean is set to true if it the Primitve's value is empty
										this.EmptyValues = bEmptyPresent = true;
										break;
								}
							}
							else
								n.Value = data.GetValue( row, column );
						}

						//calculate the height of the bar(s)
						int top = (int)Math.Round( axisY.Map(n.Value) );
						Box box = null;
						//if the the top of the bar is above the zero line then calculate the box
						//from the top of the chart to the zero line
						if(top > zero)
						{
							box = new Box(
								new Rectangle(
								rectXLeft,
								(int)Math.Max(zero, axisY.MapMaximum),
								rectXRight - rectXLeft,
								top - Math.Max(zero, innerBounds.Top)));
						}
						//else calculate the box from the top to the zero line
						else
						{
							// Bars above zero run from the value down to the zero line, capped at
							// the plot minimum.
							box = new Box(
                                new Rectangle(
								rectXLeft,
								top,
								rectXRight - rectXLeft,
								(int)Math.Min(zero, axisY.MapMinimum)-top));
						}

						if (n.Empty)
						{
							box.Empty = true;
							box.Value = null;
						}
						else
						{
							// Get the long value of the data and assign it to the Primitive.
							box.Value = n.Value;
						}

						// Assign the current data iteration count to the primitive.
						box.Row = row;

						// Given thecolumn number to the primitive along with the chart-type, layer as well as the data point object.
						// These properties are used for event firing
						box.Column = column;
						box.Chart = this.ChartCore.ChartType;
						box.Layer = this;
						box.DataPoint = n;
						box.Series = series;

						if (minmax == true)
						{
							// With UseMinMax, bars outside [MinValue, MaxValue] are left out, but
							// their chart text is still added to the collection.
							if( minimum <= n.Value && maximum >= n.Value)
								boxs.Add(box);
						}
						else
						{
							boxs.Add(box);
						}

						
						//Iterate the ChartText Collection defined in the Column
						for(int i = 0; i < ap.ChartText.Count; i++)
						{			
							//Match the row and column values with the values supplied in the ColumnID object
							if ( ap.ChartText[i].Match(row, column)  && ap.ChartText[i].Visible )
							{
								//Add the text to the primitive collection. At the same time figure out where the text will be put 
								putText( box, boxs, ap.ChartText[i], false );
							}
						}
					}
	
					// Adjust for spacing between groups:
					if (column != columnsPerItem-1)	// Not for the last column
						xOffset += spaceBetweenBars;
				}
        
				// Empty data point calculations are done on a series by series basis,
				// not for the entire layer.
				// 
				if ( bEmptyPresent )
					boxs = this.InterpolatePrimitives(boxs, typeof(double) );

				EmptyAppearance nullHandlingAppearance =
					this.ChartComponent.GetChartAppearance( ChartAppearanceTypes.Empty )
					as EmptyAppearance;

				// iterate Boxes to calculate individual bar's PE's
				//
				foreach ( Primitive primitive in boxs )
				{   
					Box box = primitive as Box;
					if ( null == box )
						continue;

					// Bars considered empty are drawn with the look specified through the
					// EmptyAppearance.
					//
					if (null != nullHandlingAppearance && box.Empty)
					{
						if ( nullHandlingAppearance.EnablePE )
							box.PE = nullHandlingAppearance.PE;
						else
							box.PE = this.GetBoxPE( box );

						if ( nullHandlingAppearance.EnableLineStyle )
							box.lineStyle = nullHandlingAppearance.LineStyle;

						// The empty data point indicator.
						// 
						if ( null != nullHandlingAppearance.PointStyle && 
							nullHandlingAppearance.EnablePoint)
						{
							// An interpolated empty bar at or below the zero line gets its marker
							// on the bottom edge, otherwise on the top edge.
							bool collapsedPositively = box.rect.Y
								>= Math.Floor( axisY.Map( axisY.Zero ) );

							int top = collapsedPositively ? box.rect.Bottom : box.rect.Top;
							DataPoint cnterLocation = new DataPoint( box.rect.X + box.rect.Width / 2, top );
							PointSet pointSet;
							if ( SymbolIcon.None == nullHandlingAppearance.PointStyle.Icon )
								pointSet = new PointSet( 
									new DataPoint[] { cnterLocation }, nullHandlingAppearance.PointStyle.CharacterFont, nullHandlingAppearance.PointStyle.Character );
							else
								pointSet = new PointSet( 
									new DataPoint[] { cnterLocation }, nullHandlingAppearance.PointStyle.Icon, nullHandlingAppearance.PointStyle.IconSize );

							pointSet.PE = nullHandlingAppearance.PointPE;
							scene.Add( pointSet );
						}

						box.Caps = PCaps.Skin;
					}
					else
					{
						box.PE = this.GetBoxPE(box);

						box.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					}
				}

				Primitive[] array = (Primitive[])boxs.ToArray( typeof( Primitive ) );
				scene.AddRange( array );

				// The group gap is added once per row, after the inner spacing of its last bar has
				// been left out.
				xOffset += spaceBetweenGroups;
			}
		}

		#endregion // FillSceneGraphRegularAdvance
 
		#region putText
		/// <summary>
		/// This is a private method to that puts the data values in the appropriate places.  
		///</summary>
		private void putText( Box b1, IList scene, ChartTextAppearance chartTextAppearance, bool stacked )
		{
			int xOffset=0;
			int yOffset=0;

			
			string str = chartTextAppearance.ItemFormatString;
			// The environment values are set before keyword replacement, so the format string uses
			// this box's value, item and series.
			this.ChartCore.Environment[ "DATA_VALUE" ] = b1.Value;

			if (null != b1.DataPoint)
			{
				NumericDataPoint num = b1.DataPoint as NumericDataPoint;
				if ( null != num )
					this.ChartCore.Environment[ "DATA_VALUE_ITEM" ] = num.Value;
				
				this.ChartCore.Environment[ "ITEM_LABEL" ] = b1.DataPoint.Label;
			}
			
			
			if (null != b1.Series)
				this.ChartCore.Environment[ "SERIES_LABEL" ] = b1.Series.Label;

			string stringparsed = LabelFormatter.replaceKeywords(this.Core.Environment, str);
			Size s = Platform.GetStringSizePixels(stringparsed, chartTextAppearance.ChartTextFont);

			Infragistics.UltraChart.Shared.Styles.LabelStyle style = new LabelStyle();
			style.Font = chartTextAppearance.ChartTextFont;
			style.FontColor = chartTextAppearance.FontColor;
			style.VerticalAlign = chartTextAppearance.VerticalAlign;
			style.HorizontalAlign = chartTextAppearance.HorizontalAlign;
			style.ClipText = false;

			Infragistics.UltraChart.Core.Primitives.Text t3;
			// Stacked text is laid out within the box rectangle. Plain text is anchored at the top
			// center of the bar.
			if(stacked)
			{
				t3 = new Text( b1.rect, stringparsed, style );
			}
			else
			{
				xOffset = b1.rect.X + (int)(b1.rect.Width/2);
				yOffset = b1.rect.Y;
				Point point = new Point(xOffset,yOffset);

				t3 = new Text( point, stringparsed, style );
			}

			// Move the text up so it doesn't extend past the chart's inner bounds.
			//
			Rectangle textBounds = t3.GetActualBounds( );
			// Text that would run past the bottom of the plot is moved up by the overflow, so it
			// stays inside the inner bounds.
			if ( this.innerBounds.Bottom < textBounds.Bottom )
				t3.bounds.Offset( 0, this.innerBounds.Bottom - textBounds.Bottom );

			scene.Add( t3 );
		} 
		#endregion // putText

		#endregion // Public methods

		#region Public static methods

		#region _getPositiveStackForRow
		/// <summary>
		/// Returns the combined PositiveValues found in a Row or Rowssubset.
		/// </summary>
		internal static double _getPositiveStackForRow(IChartData data, int rowno) 
		{	
			double positiveStack = 0;

			for( int i = 0; i < data.GetColumnCount( ); i++ )
			{
				double value = data.GetValue( rowno,  i);
				if ( value > 0 )
					positiveStack+=value;
			}		
			return (positiveStack);
		} 
		#endregion // _getPositiveStackForRow

		#region _getNegativeStackForRow
		/// <summary>
		/// Returns the combined negative values in a row for the complete style stack
		/// </summary>
		internal static double _getNegativeStackForRow(IChartData data, int rowno)
		{
			double negativeStack = 0;

			for (int i=0; i <  data.GetColumnCount(); i++)
			{
				double value = data.GetValue(rowno,i);
				if (value < 0)
					negativeStack+=value;
			}
			return (negativeStack);
		} 
		#endregion // _getNegativeStackForRow
		
		#region _getHighestPositiveStack
		/// <summary>
		/// Returns the highest positive stack in all the rows for the complete style stack
		/// </summary>
		internal static double _getHighestPositiveStack(IChartData data)
		{
			double highestPositiveStack = 0;

			for (int j=0;j< data.GetRowCount() ; j++) 
			{
				double positiveValues = 0;
				for (int i=0;i< data.GetColumnCount();i++) 
				{
					double value = data.GetValue(j,i);
					if (value > 0)
						positiveValues+=value;
				}
			// The best stack starts at 0, so data with no positive stack returns 0.
			if (positiveValues>highestPositiveStack)
				highestPositiveStack=positiveValues;
			}
			return (highestPositiveStack);
		} 
		#endregion // _getHighestPositiveStack

		#region _getLowestNegativeStack
		/// <summary>
		/// Returns the lowest negative stack in all the rows for the complete style stack
		/// </summary>
		internal static double _getLowestNegativeStack(IChartData data) 
		{
			double lowestNegativeStack = 0;
			for (int j=0;j < data.GetRowCount();j++) 
			{
				double negativeValues = 0;
				for (int i=0;i < data.GetColumnCount();i++)
				{
					double value = data.GetValue(j,i);

					if (value < 0)
						negativeValues+=value;
				}

				// This returns 0 when no row has a negative stack.
				if (negativeValues<lowestNegativeStack)
					lowestNegativeStack=negativeValues;
			}
			return (lowestNegativeStack);
		} 
		#endregion // _getLowestNegativeStack

		#region getStackForRow
		internal static float getStackedValueForColumnSeries(IChartData data, int rowno) 
		{
			//Calculate the total stacked value for the given row
			float stackedValue = 0;
			for (int i = 0; i<data.GetColumnCount(); i++)
			{
				// This is a signed sum over every column, so positive and negative values cancel
				// each other.
				stackedValue = (float)data.GetValue(rowno,i) + stackedValue;
			}
			return (stackedValue);
		}
		#endregion // getStackForRow

		#region getStackedMaxSeries
		// Gets the maximum value in the stacked series in the chart data.
		internal static float getStackedMaxSeries(IChartData data)
		{
			//Calculate the total stacked value for the given row
			float maxStackedValue = 0;
			for (int row = 0; row < data.GetRowCount(); row++) 
			{
				//clear out stackedvalue for each iteration
				float stackedValue = 0;
				for(int column = 0; column < data.GetColumnCount(); column++)
				{
					stackedValue = (float)data.GetValue(row,column) + stackedValue;
				}
				if (stackedValue > maxStackedValue)
					maxStackedValue = stackedValue;
			}
			return (maxStackedValue);
		}
		#endregion // getStackedMaxSeries

		#region getStackedMinSeries
		//Get the Minimum Positive Value for the chart data
		internal static float getStackedMinSeries(IChartData data)
		{
			// The search starts at the largest row sum, so the result is the smallest signed row
			// sum. Floats can lose precision on large totals.
			float minStackedValue = getStackedMaxSeries(data);
			for(int row = 0;row < data.GetRowCount(); row++) 
			{
				float stackedValue = 0;		//clear out stackedvalue for each iteration
				for(int column = 0; column < data.GetColumnCount(); column++)
				{
					stackedValue = (float)data.GetValue(row,column) + stackedValue;
				}
				if (stackedValue < minStackedValue) 
				{
					minStackedValue = stackedValue;
				}
			}
			return (minStackedValue);
		}
		#endregion // getStackedMinSeries

		#region getStackedMinNegativeSeries
		//Get the Minimum Negative Value for the chart data
		internal static float getStackedMinNegativeSeries(IChartData data)
		{
			// The search starts at the smallest single value, so the result is at most that value
			// even when every row sum is larger.
			float minStackedValue = (float)data.GetDataMin();
			for (int row=0; row < data.GetRowCount(); row++) 
			{
				float stackedValue = 0;	//clear out stackedvalue for each iteration
				for(int column = 0; column <  data.GetColumnCount(); column++)
				{
					stackedValue = (float)data.GetValue(row,column) + stackedValue;
				}
				if (stackedValue < minStackedValue) 
				{
					minStackedValue = stackedValue;
				}
			}
			return (minStackedValue);
		}
		#endregion // getStackedMinNegativeSeries

		#region getStackedMaxNegativeSeries
		//Get the Maximum NegativeStackedValue for the chart data
		internal static float getStackedMaxNegativeSeries(IChartData data)
		{
			// The search is seeded with the sum of row 0, which requires at least one row. The
			// result equals the largest signed row sum.
			float maxStackedValue = 0;   //start out with the stack of the first row
			for (int i = 0; i<  data.GetColumnCount(); i++)
			{
				maxStackedValue = (float)data.GetValue(0,i) + maxStackedValue;
			}
			for (int row = 0; row < data.GetRowCount(); row++) 
			{
				float stackedValue = 0;				//clear out stackedvalue for each iteration
				for(int column = 0; column < data.GetColumnCount(); column++)
				{
					stackedValue = (float)data.GetValue(row,column) + stackedValue;
				}
				if (stackedValue > maxStackedValue) 
				{
					maxStackedValue = stackedValue;
				}
			}
			return (maxStackedValue);
		}
		#endregion // getStackedMaxNegativeSeries

		#endregion // Public static methods
	} 
}
