/*
 * Builds the primitives for a bubble chart. FillSceneGraph reads an X, Y and Z value for each
 * table row, or for each point of each XYZ series. X and Y are mapped through the grid's X and Y
 * axes to a center point, and Z is mapped through the Y2 axis to a pixel radius; the Y2 axis is
 * created if it is missing. Each bubble then goes through AddToSceneGraph. That method either adds
 * the bubble at once with its matching labels, or stores it with a RadiusKey so that
 * ProcessDeferredPrimitives can emit it later in radius order. Labels come from a row-sorted queue
 * held in labelQueue and threaded through the calls as a ref argument. Interpolated nulls trigger
 * a reshaping pass, and empty points get the Empty appearance styling.
 */
using System;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Summary description for BubbleLayer.
	/// </summary>
	public class BubbleLayer : XYChartLayer
	{

		/// <summary>
		/// Instantiate and initialize the BubbleLayer.
		/// </summary>
		/// <param name="component">The IChartComponent to which this layer is added.</param>
		public BubbleLayer(IChartComponent component, ChartCore core)
			:base(component, core)
		{
			// Sentinel label that GetNextChartText hands out when the queue is empty or reaches an
			// invisible label; ProcessDeferredPrimitives also starts from it.
			unmatchableChartTextAppearance = new ChartTextAppearance(component,
								int.MinValue, 
								0, 
								false,
								DefaultConstants.D_ChartTextFont, 
								Color.Black, 
								String.Empty, 
								StringAlignment.Center, 
								StringAlignment.Center, 
								0);

			// Starts empty; FillSceneGraph replaces it with a freshly sorted queue on every
			// render, and again for each series.
			this.labelQueue = new System.Collections.Queue();
		}
		
		#region GetPE
		/// <summary>
		/// Returns the PaintElement for this primitive.
		/// </summary>
		/// <param name="prim">The Primitive in question.</param>
		/// <param name="point">The DataPoint associated with the Primitive.</param>
		public virtual PaintElement GetPE(Primitive prim, IDataPoint point, ISeries series, bool swapRowsAndColumns, int seriesNumber)
		{
			// The base overload is tried first. A solid fill is built here only when the base
			// yields nothing and a primitive exists. The result is never null, because a null
			// primitive falls through to an empty PaintElement.
			PaintElement element = null;
			element = base.GetPE(prim,point, series, swapRowsAndColumns, false );

			if (element == null && prim != null)
			{
                                // rawValue stays 0 when Value is null or its text does not parse,
                                // because TryParse writes 0 on failure.
                                double rawValue = 0d;
                                if ( prim.Value != null )
                                    double.TryParse(prim.Value.ToString(), NumberStyles.Any, null, out rawValue);
				// The same seriesNumber is passed as both index arguments, so every bubble of one
				// series gets one fill and outline. Each color's alpha is copied into the matching
				// opacity.
				Color fill = ChartColorModel.getFillColor(seriesNumber, seriesNumber, rawValue);
				Color drawColor = ChartColorModel.getOutlineColor(seriesNumber, seriesNumber, rawValue);
				
				PaintElement pe = new PaintElement();				
				pe.ElementType = PaintElementType.SolidFill;
				pe.Fill = fill;
				pe.FillOpacity = fill.A;
				pe.Stroke = drawColor;
				pe.StrokeOpacity = drawColor.A;
				return pe;
			}

			if ( null == element )
			{
				element = new PaintElement();
			}

			return element;
		} 

		#endregion //GetPE

		#region Private local classes, methods, and vars

		#region class RadiusKey

		/// <summary>
		/// Sort key for deferred bubbles. It pairs the value a bubble is ordered by with BubbleID,
		/// the bubble's index in sortedBubbles. It also holds the bubble's labels in Adornments as
		/// alternating ChartTextAppearance and Point entries. The comparison direction is fixed
		/// when the key is constructed.
		/// </summary>
		internal class RadiusKey : IComparable
		{
			private delegate int CompareDeleg(object other);
			private CompareDeleg doComparison;

			/// <summary>
			/// Reduces a double difference to -1, 0 or 1 instead of casting it, since casting a
			/// difference of 0.4 to int would give 0 and wrongly report equality. A NaN difference
			/// fails both tests and yields 0.
			/// </summary>
			private int ResultToCompare(double rawDifference)
			{
				if (rawDifference > 0)
				{
					return 1;
				}							
				if (rawDifference < 0)
				{							
					return -1;					
				}
				
				return 0;
			}

			/// <summary>
			/// Larger radius sorts first. For example, this key has 5 and the other has 8: the
			/// difference is 8 - 5 = 3, which gives 1, so this key comes after the other. A
			/// non-RadiusKey argument leaves the difference at 0, so it compares equal.
			/// </summary>
			private int CompareDescending(object other)
			{
				double rawDifference = 0;

				RadiusKey rk = other as RadiusKey;
				if (rk != null)
				{
					rawDifference = rk.myRadius - myRadius;
				}
				return ResultToCompare(rawDifference);
			}

			/// <summary>
			/// Smaller radius sorts first. With this key at 5 and the other at 8, the difference is
			/// -3, which gives -1, so this key comes first.
			/// </summary>
			private int CompareAscending(object other)
			{
				double rawDifference = 0;

				RadiusKey rk = other as RadiusKey;
				if (rk != null)
				{
					rawDifference = myRadius - rk.myRadius;
				}
				return ResultToCompare(rawDifference);
			}

			public int CompareTo(object other)
			{
				return doComparison(other);
			}

			private double  myRadius;
			private int		myBubbleID;
			private Queue	myAdornments;

			internal int		BubbleID	{ get { return myBubbleID; } }
			internal double		Radius		{ get { return myRadius; } }
			internal Queue		Adornments	{ get { return myAdornments; } }

			/// <summary>
			/// Any direction other than Ascending, including None, gets the descending comparison.
			/// In practice a key is only created when sorting is on.
			/// </summary>
			internal RadiusKey(double zValue, int indexOfBubble, ChartSortType sortDirection)
			{
				myRadius = zValue;
				myBubbleID = indexOfBubble;
				myAdornments = new Queue();
				switch (sortDirection)
				{
					case ChartSortType.Ascending :
						doComparison = new CompareDeleg(CompareAscending);
						break;
					case ChartSortType.Descending :
						doComparison = new CompareDeleg(CompareDescending);
						break;
					default: //Let's be sensible and give a valid option...
						doComparison = new CompareDeleg(CompareDescending);
						break;
				}
			}
		}

		#endregion class RadiusKey

		#region vars

		/// <summary>
		/// Parallel storage for sorted rendering. sortedBubbles keeps shapes in arrival order, and
		/// sortedKeys keeps the RadiusKeys that point back into it by index. Both are null when
		/// SortByRadius is None, and ProcessDeferredPrimitives takes that as nothing to do.
		/// </summary>
		private System.Collections.ArrayList sortedKeys		= null;
		private System.Collections.ArrayList sortedBubbles	= null;

		#endregion vars

		private ChartTextAppearance unmatchableChartTextAppearance;

		/// <summary>
		/// Labels waiting to be matched to bubbles, in the order produced by
		/// GetSortedChartTextQueue. It is consumed through GetNextChartText and can be emptied
		/// early when an invisible label is reached.
		/// </summary>
		System.Collections.Queue labelQueue = null;

		#region SetupDataFilter
		/// <summary>
		/// Setup the chart data filter.
		/// </summary>
		public override void SetupDataFilter()
		{
			base.SetupDataFilter();
		}
		#endregion
		
		#region GetAppearance
		/// <summary>
		/// Gets the ChartAppearance object for this layer.
		/// </summary>
		public override ChartAppearance GetAppearance()
		{
			// An appearance set on the layer wins; otherwise the component's shared bubble
			// appearance is used.
			ChartAppearance chartAppearance = base.GetAppearance();
			if ( null != chartAppearance )
			{
				return chartAppearance;
			}

			return component.GetChartAppearance(ChartAppearanceTypes.Bubble);
		}
		#endregion

		#region ValidateDataForChart
		/// <summary>
		/// Validates the data for the chart.
		/// </summary>
		protected override void ValidateDataForChart()
		{
			// Base validation runs first; this method can only turn dataIsValid off, never back
			// on. Series data needs at least one XYZSeries with one or more points. Non-series
			// data needs a usable color cue column.
			base.ValidateDataForChart();

			SeriesCollection sc = this.data as SeriesCollection;
			if (null != sc)
			{
				bool validSeriesFound = false;
				foreach (ISeries series in sc)
				{
					if (series is XYZSeries 
						&& series.GetPoints().Count > 0)
					{
						validSeriesFound = true;
						break;
					}
				}
				if (!validSeriesFound)
				{
					this.dataIsValid = false;
					return;
				}
				
			}
			else if (!this.ColorCueColumnIsValid())
			{
				this.dataIsValid = false;
				return;
			}
		}
		#endregion

		#region GetDataInvalidMessage
		/// <summary>
		/// Message for non-valid data.
		/// </summary>
		public override string GetDataInvalidMessage()
		{
			// The message is chosen by resource key. A bad color cue column takes priority over
			// the generic message.
			string dataMessage = SR.GetString("SR_1009");

			if ( !this.ColorCueColumnIsValid() )
			{
				dataMessage = SR.GetString("SR_1035");
			}

			return dataMessage;
		}
		#endregion

		#region Private vars
		private BubbleChartAppearance GetBubbleAppearance()
		{
			return this.GetAppearance() as BubbleChartAppearance;
		}

		private int GetRealColorCueColumn()
		{
			// Translates the configured color cue column into the filtered column index. This
			// assumes data implements IChartDataFilter, since the cast is unconditional.
			return ((IChartDataFilter)this.data).GetFilteredColumnNumber(this.GetBubbleAppearance().ColorCueColumn);
		}

		private bool ColorCueColumnIsValid()
		{
			// Valid when no color cue is configured (-1 or below), or when the configured column
			// maps to a real filtered column (0 or more).
			return (this.GetBubbleAppearance().ColorCueColumn <= -1 || this.GetRealColorCueColumn() > -1);
		}
		#endregion

		#region sorting code

		/// <summary>
		/// InitSortedBubbles
		/// </summary>
		/// <param name="rowCount">
		/// The expeted number of elements.
		/// </param>
		/// <param name="direction">
		/// The direction in which the bubbles should 
		/// be sorted when rendering.
		/// </param>
		private void InitSortedBubbles(int rowCount, 
							ChartSortType direction)
		{
			// Lists from a previous render are cleared before being replaced. Both lists are
			// always set together, so checking sortedBubbles alone is enough. New lists get
			// rowCount as their initial capacity.
			if (sortedBubbles != null)
			{
				this.sortedBubbles.Clear();
				this.sortedKeys.Clear();
			}
			if (direction != ChartSortType.None)
			{
				this.sortedBubbles	= new ArrayList(rowCount);
				this.sortedKeys		= new ArrayList(rowCount);
			}
			else
			{
				this.sortedBubbles	= null;
				this.sortedKeys		= null;
			}
		}

		/// <summary>
		/// AddSortedBubble
		/// </summary>
		/// <param name="bubble">The bubble being sepcified.</param>
		/// <param name="radius">
		/// The value by which this bbull is ordered.
		/// </param>
		/// <param name="nextChartText">
		/// The ChartTextAppearance to use in putting text on this bubble.
		/// </param>
		/// <param name="textDrawPoint">The point as which to draw the text.</param>
		/// <param name="direction">
		/// The direction in which the bubbles should 
		/// be sorted when rendering.
		/// </param>
		/// <param name="bubbleApp">The Bubble appearance, to make sure that we don't double-dip on labels.</param>
		private void AddSortedBubble(PrimitiveShape bubble, 
										double radius,
										ref ChartTextAppearance nextChartText,
										Point textDrawPoint,
										ChartSortType direction,
										BubbleChartAppearance bubbleApp)
		{

			// After Add, Count - 1 is this bubble's index; the key stores it so the sorted order
			// can find the shape again.
			sortedBubbles.Add(bubble);
			RadiusKey rk = new RadiusKey(radius, 
										 sortedBubbles.Count - 1, 
										 direction);
			// Labels are pulled from a queue sorted by row, so every label whose Row equals this
			// bubble's row is taken here, in order. Bubbles arrive in increasing row order; a label
			// for a lower row (a row that was not plotted, or an all-rows label, Row -2, which is
			// queued below) is passed over first, so that it does not block the later labels.
			while (nextChartText.Row < bubble.Row && labelQueue.Count > 0)
				nextChartText = GetNextChartText(labelQueue);
			// Every consecutive label for this row is attached together with the bubble's center.
			// nextChartText is passed by ref, so the first label for a later row stays pending for
			// the next bubble. The loop ends at the sentinel, whose row does not match.
			while (nextChartText.Row == bubble.Row)
			{
                rk.Adornments.Enqueue(nextChartText);
                rk.Adornments.Enqueue(textDrawPoint);
                nextChartText = GetNextChartText(labelQueue);
			}
            // A visible label with Row -2 is attached to every sorted bubble.
            foreach (ChartTextAppearance chartText in bubbleApp.ChartText)
            {
                if ( chartText.Row == -2 && chartText.Visible)
                {
                    rk.Adornments.Enqueue(chartText);
                    rk.Adornments.Enqueue(textDrawPoint);
                }
            }
			// The key is stored only after its adornments are complete, so sorting sees the
			// finished entry.
			sortedKeys.Add(rk);
		}

		/// <summary>
		/// AddToSceneGraph
		/// </summary>
		/// <param name="bubbles">
		/// The primitive collection representing the bubbles in the chart.
		/// </param>
		/// <param name="bubble">The bubble being sepcified.</param>
		/// <param name="radius">
		/// The value by which this bbull is ordered.
		/// </param>
		/// /// <param name="nextChartText">
		/// The ChartTextAppearance to use in putting text on this bubble.
		/// </param>
		/// <param name="textDrawPoint">The point as which to draw the text.</param>
		/// <param name="direction">
		/// The direction in which the bubbles should 
		/// be sorted when rendering.
		/// </param>
		/// <param name="bubbleApp">The Bubble appearance, to make sure that we don't double-dip on labels.</param>
		private void AddToSceneGraph(PrimitiveCollection bubbles,
									PrimitiveCollection chartTextPrimitives,
									PrimitiveShape bubble,
									double radius,
									Point textDrawPoint,
									ref ChartTextAppearance nextChartText,
									ChartSortType direction,
									BubbleChartAppearance bubbleApp)
		{
			// Unsorted mode ignores the label queue: every label is tested with Match against the
			// bubble's row and column, and every visible match is drawn. nextChartText is
			// therefore left untouched here.
			if (direction == ChartSortType.None)
			{
				bubbles.Add(bubble);

				for (int j=0; j<bubbleApp.ChartText.Count; j++)
				{
					if (bubbleApp.ChartText[j].Match(bubble.Row, bubble.Column) &&
						bubbleApp.ChartText[j].Visible)
					{
						this.putText(bubble, chartTextPrimitives, bubbleApp.ChartText[j], textDrawPoint);

					}
					
				}
			}
			else
			{
				AddSortedBubble(bubble, 
								radius, 
								ref nextChartText,
								textDrawPoint,
								direction,
								bubbleApp);
			}
		}

		/// <summary>
		/// ProcessDeferredPrimitives
		/// </summary>
		/// <param name="bubbles">
		/// The primitive collection representing the bubbles in the chart.
		/// </param>
		private void ProcessDeferredPrimitives(PrimitiveCollection bubbles, PrimitiveCollection chartTextPrimitives)
		{
			// These locals only hold each dequeued pair before it is drawn; the starting values
			// are never drawn.
			ChartTextAppearance nextChartText = unmatchableChartTextAppearance;
			Point textDrawPoint = new Point();
			if (this.sortedBubbles != null
				&& this.sortedBubbles.Count > 0)
			{
				// Orders the keys through RadiusKey.CompareTo. ArrayList.Sort is not stable, so
				// bubbles with equal radii can come out in any relative order.
				this.sortedKeys.Sort();
			
				foreach (object member in this.sortedKeys)
				{
					// A failed cast of the stored shape skips this key only; the remaining keys
					// are still drawn.
					try 
					{
						int ordinal				= (member as RadiusKey).BubbleID;
						PrimitiveShape bubble	= (PrimitiveShape) sortedBubbles[ordinal];
						bubbles.Add(bubble);
                        // Adornments are consumed two at a time, appearance then point, in the
                        // order AddSortedBubble queued them. A cast failure clears the rest of
                        // this bubble's adornments, which ends the loop.
                        while ((member as RadiusKey).Adornments.Count >= 2)
                        {
                            try
                            {                                
                                nextChartText = (ChartTextAppearance)(member as RadiusKey).Adornments.Dequeue();
                                textDrawPoint = (Point)(member as RadiusKey).Adornments.Dequeue();
                                this.putText(bubble, chartTextPrimitives,
                                            nextChartText,
                                            textDrawPoint);
                            }
                            catch (System.InvalidCastException)
                            {
                                (member as RadiusKey).Adornments.Clear();
                            };
                        }
					}
					catch (System.InvalidCastException) {};
				} 
			}
		}

		/// <summary>
		/// GetSortedChartTextQueue
		/// </summary>
		/// <param name="collection">The collection to be sorted.</param>
		/// <returns>
		/// A queue object, in which the elements are in the same 
		/// order as they are in the original collection.
		/// </returns>
		private Queue GetSortedChartTextQueue(ChartTextCollection collection)
		{
			// The order comes from ChartTextAppearance's own comparison. AddSortedBubble relies on
			// it giving increasing rows, and GetNextChartText relies on invisible labels coming
			// after the visible ones. An empty collection yields an empty queue rather than null.
			Queue returnValue;
			int elements = collection.Count;

			if ( elements > 0 )
			{
				ArrayList al = new ArrayList(collection);
				al.Sort();
                returnValue = new System.Collections.Queue(al);
			}
			else
			{
				returnValue = new Queue();
			}
			return returnValue;
		}
		
		/// <summary>
		/// GetNextChartText
		/// </summary>
		/// <param name="sortedChartTextQ">
		/// The already-sorted collection from which to 'pull' the object.
		/// </param>
		/// <returns>
		/// The ChartTextAppearance to use to put text on the next bubble.
		/// </returns>
		private ChartTextAppearance GetNextChartText(Queue sortedChartTextQ)
		{
			
			// Returns the sentinel when the queue is empty. The first invisible label also returns
			// the sentinel and clears the queue, so every later call returns the sentinel too.
			ChartTextAppearance returnValue = unmatchableChartTextAppearance;
			if (sortedChartTextQ.Count > 0)
			{
				try 
				{
					returnValue = sortedChartTextQ.Dequeue() as ChartTextAppearance;
				}
				catch (System.InvalidCastException) {};
				if (!returnValue.Visible)
				{
					returnValue = unmatchableChartTextAppearance;
					//Anything after this one won't be 
					//visible either; get rid of them 
					//and improve performance.
					sortedChartTextQ.Clear();
				}
			}			
			return returnValue;
		}
		#endregion sorting code


		#endregion Private local classes, methods, and vars

		/// <summary>Method to do all rendering-offs for this type of chart.</summary>
		/// <param name="scene">The scene to add this layer onto.</param>
		public override void FillSceneGraph(SceneGraph scene)
		{
			// The data window, grid and other shared state come from the base. This method then
			// adds bubbles, labels and empty-point markers to the scene.
			base.FillSceneGraph(scene);
			BubbleChartAppearance bubbleApp		= (BubbleChartAppearance)this.GetAppearance();
			DataAppearance dataApp				= (DataAppearance)component.GetChartAppearance(ChartAppearanceTypes.Data);
			SeriesCollection seriesColl			= this.data as SeriesCollection;			
			// Z sizes come from the Y2 axis. When Y2 is absent, a numeric axis is created and
			// stored back into the grid so that later lookups find it.
			IAdvanceAxis xAxis					= (IAdvanceAxis)Grid["X"];
			IAdvanceAxis yAxis					= (IAdvanceAxis)Grid["Y"];
			IAdvanceAxis zAxis					= (IAdvanceAxis)Grid["Y2"];
			if (zAxis == null)
			{
				zAxis = new Infragistics.UltraChart.Core.Layers.NumericAxis(this.ChartComponent, this.ChartCore, AxisNumber.Y2_Axis, LinearAxisType.NumericData);
				Grid["Y2"] = zAxis;
			}
			// Without both an X and a Y axis, no bubble can be placed, so nothing is added.
			if (xAxis == null || yAxis == null)
			{
				return;
			}
			
			// When UseMinMax is on, only bubbles whose raw Z lies inside MinValue to MaxValue,
			// inclusive, are added (checked near the end of the loop).
			double minimumBubbleValue			= dataApp.MinValue;
			double maximumBubbleValue			= dataApp.MaxValue;
			bool enableRadiusMinMaxCap			= dataApp.UseMinMax;
						
			// Copied onto the layer because GetDataValue and the empty-point branch read
			// this.NullHandling.
			this.NullHandling					= bubbleApp.NullHandling;
			int columnX							= bubbleApp.ColumnX;
			int columnY							= bubbleApp.ColumnY;			
			int columnZ							= bubbleApp.ColumnZ;

			int rows							= data.GetRowCount();
			int columns							= data.GetColumnCount();

			// Must run before any AddToSceneGraph call, because sorted mode appends to these
			// lists.
			InitSortedBubbles(rows, bubbleApp.SortByRadius);



			// Demo data always uses columns 0, 1 and 2.
			if (this.GetData() is ChartDemoData)
			{
				columnX = 0;
				columnY = 1;
				columnZ = 2;
			}
			else if ( this.data is IChartDataFilter ) 
			{
				IChartDataFilter DataFilter = (IChartDataFilter)this.data;

				columnX = DataFilter.GetFilteredColumnNumber(bubbleApp.ColumnX);
				columnY = DataFilter.GetFilteredColumnNumber(bubbleApp.ColumnY);
				columnZ = DataFilter.GetFilteredColumnNumber(bubbleApp.ColumnZ);

				// If any one filtered column falls outside the table, all three revert to 0, 1 and
				// 2. For example, a ColumnZ that filters to -1 resets X and Y as well.
				if ( columnX < 0 || columnX >= columns || 
					columnY < 0 || columnY >= columns ||
					columnZ < 0 || columnZ >= columns ) 
				{
					columnX = 0;
					columnY = 1;
					columnZ = 2;
				}
			}	
			double dataMaximum;
			double dataMinimum;
			// The Z range comes from the Z column for table data, or from the series' Z dimension
			// for series data.
			if (seriesColl == null)
			{
				dataMaximum	= data.GetDataMaxColumn( columnZ);		
				dataMinimum = data.GetDataMinColumn( columnZ);
            }
			else
			{
				dataMaximum = (double) seriesColl.GetMaximum(DataDimension.ZValues);
				dataMinimum = (double) seriesColl.GetMinimum(DataDimension.ZValues);
			}
			// Double.MaxValue at either end is treated as having no Z data. Nothing is drawn,
			// though InitSortedBubbles has already run.
			if (dataMinimum == Double.MaxValue || dataMaximum == Double.MaxValue)
			{
				return;
			}

			// add 5% to both ends
			dataMaximum += Math.Abs(dataMaximum) * 0.05;
			// The padding scales with the size of the value, so a minimum of 0 stays 0 and either
			// end moves outwards. For example, 10 to 100 becomes 9.5 to 105, and -100 to -10
			// becomes -105 to -9.5.
			dataMinimum -= Math.Abs(dataMinimum) * 0.05;

		
			((IScrollScaleWindow)zAxis).Maximum		= dataMaximum;
			((IScrollScaleWindow)zAxis).Minimum		= dataMinimum;

			// The padded Z minimum maps to a 3-pixel radius.
			int minSize = 3; // doesn't look good under 3

			int X, Y, Z;
			PrimitiveShape p						= new PrimitiveShape();

			// Built before the rows are walked so that the first label can be pulled ahead of the
			// loop.
			this.labelQueue							= GetSortedChartTextQueue(bubbleApp.ChartText);


			double maxRadius;
                        // The largest radius is 20% of the shorter side of the outer bounds. For
                        // 400 by 300 pixels, maxRadius is 0.2 * 300 = 60, so the Z axis maps its
                        // minimum to 3 px and its maximum to 60 px.
                        Rectangle outerBounds = this.GetOuterBounds();
			int width			= outerBounds.Width;
                        outerBounds = this.GetOuterBounds();
			int height			= outerBounds.Height;
			if (width < height)
			{
				maxRadius			= 0.2 * width;
			}
			else
			{
				maxRadius			= 0.2 * height;
			}
			((IMapWindow)zAxis).MapMinimum			= minSize;
			((IMapWindow)zAxis).MapMaximum			= maxRadius;
		


			// Color cue defaults. They are replaced only for table data with a color cue column,
			// using that column's min and max and the chart's begin and end colors.
			double max							= 1;
			double min							= 0;
			Color beginColor					= Color.Empty, endColor = Color.Empty;
			int tempColumn						= -1;
			if (seriesColl == null)
			{
				tempColumn			= GetRealColorCueColumn();
				if (bubbleApp.ColorCueColumn > -1)
				{
					max		= data.GetDataMaxColumn(tempColumn);
					min		= data.GetDataMinColumn(tempColumn);
					beginColor					= ((ColorAppearance)component.GetChartAppearance(ChartAppearanceTypes.Color)).ColorBegin;
					endColor					= ((ColorAppearance)component.GetChartAppearance(ChartAppearanceTypes.Color)).ColorEnd;
					
				}			
			}

			Point bubbleDrawPoint = new Point();
			// Pulled once before the loop and then advanced by AddSortedBubble through the ref
			// argument.
			ChartTextAppearance nextChartText = GetNextChartText(labelQueue);

			// Set only when a null is met under an interpolating NullHandling; it enables the
			// reshaping pass after all bubbles are built.
			bool definesNullValues				= false;

			PrimitiveCollection dataPrimitives	= new PrimitiveCollection();
			PrimitiveCollection chartTextPrimitives = new PrimitiveCollection();

            // Table data is walked as a single pass. Series data gets one pass per series.
            int numberOfSeries;
            if (seriesColl != null)
            {
                numberOfSeries = seriesColl.Count;
            }
            else
            {
                numberOfSeries = 1;
            }
            for (int seriesIndex = 0; seriesIndex < numberOfSeries; seriesIndex++)
            {
                ISeries seriesChartItem = null;
                IProvideDataPoints seriesPoints = null;
                if (seriesColl != null)
                {
                    seriesChartItem = seriesColl[seriesIndex];
                    seriesPoints = seriesChartItem.GetPoints();
                    // For series data, rows becomes the point count of each series in turn,
                    // overriding the table row count. Each series numbers its points from row 0
                    // again, so it takes the labels from a fresh queue.
                    rows = seriesPoints.Count;
                    this.labelQueue = GetSortedChartTextQueue(bubbleApp.ChartText);
                    nextChartText = GetNextChartText(labelQueue);
                }
			// row indexes either the table or the current series' points, and it becomes the
			// primitive's Row used for label matching.
			for (int row = 0; row < rows; row++)
			{
				XYZDataPoint dataPoint			= null;
				object valueX					= null;
				object valueY					= null;
				object valueZ					= null;
					if (seriesPoints != null)
					{
						// Points that are not XYZDataPoint are skipped, with no bubble and no
						// label.
						dataPoint = seriesPoints[row] as XYZDataPoint;
						if (dataPoint == null)
						{
							continue;
						}
					}

					if (dataPoint != null)
					{
						// An empty series point loses its raw values. DontPlot drops it;
						// interpolation flags the reshaping pass; Zero and anything else only mark
						// EmptyValues. Mapping below still reads the point's own ValueX, ValueY
						// and ValueZ.
						if (dataPoint.Empty)
						{
							valueZ = valueY = valueX = null;
							switch (this.NullHandling)
							{
								case NullHandling.DontPlot:
									continue;
								case NullHandling.InterpolateSimple:
								case NullHandling.InterpolateCustom:
									this.EmptyValues = definesNullValues = true;
									break;
								case NullHandling.Zero:
								default:
									this.EmptyValues = true;
									break;
							}
						}
						else
						{
							valueX = dataPoint.ValueX;
							valueY = dataPoint.ValueY;
							valueZ = dataPoint.ValueZ;
						}
					}
					else
					{
						// For table data, a fresh point is filled from the table. resumeNext is
						// shared by all three calls, so a single null under DontPlot skips the
						// whole row. The point is empty if any raw value was null.
						dataPoint		= new XYZDataPoint();

                        valueX = data.GetObjectValue(row,columnX);
						valueY = data.GetObjectValue(row,columnY);
						valueZ = data.GetObjectValue(row,columnZ);
					

						bool resumeNext	= false;
						dataPoint.ValueX = this.GetDataValue(valueX, ref definesNullValues, row, columnX, ref resumeNext);
						dataPoint.ValueY = this.GetDataValue(valueY, ref definesNullValues, row, columnY, ref resumeNext);
						dataPoint.ValueZ = this.GetDataValue(valueZ, ref definesNullValues, row, columnZ, ref resumeNext);
						if (resumeNext)
							continue;

						dataPoint.Empty = (valueX == null || valueY == null || valueZ == null);
					}
					// Bubbles whose center falls outside the visible X or Y range are skipped.
					if (!((IMapWindow)xAxis).ItemVisible(dataPoint.ValueX) ||
						!((IMapWindow)yAxis).ItemVisible(dataPoint.ValueY))
					{
						continue;
					}
					X = (int)((IMapWindow)xAxis).Map(dataPoint.ValueX);
					Y = (int)((IMapWindow)yAxis).Map(dataPoint.ValueY);

					double zValue = dataPoint.ValueZ;
					// Only non-empty points are dropped for a Z outside the Z axis window; empty
					// points go on to be sized below.
					if ( ! dataPoint.Empty )
						{
							if (! ((IMapWindow)zAxis).ItemVisible(dataPoint.ValueZ))
                            {
                                continue;
                            }
					}
					// Under Zero handling, an empty point takes the radius of the axis zero.
					// Otherwise ValueZ is used, which GetDataValue sets to 0 for a null table
					// value.
					if (dataPoint.Empty && this.NullHandling == NullHandling.Zero)
						Z = (int)((IMapWindow)zAxis).Map(zAxis.Zero);
					else
						Z = (int)((IMapWindow)zAxis).Map(dataPoint.ValueZ);

					
					bubbleDrawPoint = new Point(X,Y);
					// The mapped Z is used directly as the radius in pixels.
					p = GetShape(bubbleApp.BubbleShape, Z, bubbleDrawPoint);
                    p.DataPoint = dataPoint;
                    p.Series = seriesChartItem;
                    p.Row = row;
                    p.Column = columnZ;
                    // The raw objects are kept here. DrawBubbleSpecificToolTips reads them as X, Y
                    // and Z, and the interpolation pass only handles primitives whose Value is an
                    // object array.
                    p.Value = new object[] { valueX, valueY, valueZ };
                    p.Empty = dataPoint.Empty;
                    // Color precedence: a color cue on table data wins, giving a linear blend over
                    // the cue column's range. Otherwise multiple series use the per-series GetPE,
                    // and a single series uses the base overload.
                    if (bubbleApp.ColorCueColumn > -1 && seriesColl == null)
					{
                        p.PE.Fill = Axis.Data2ColorLinear(beginColor, endColor, max, min, data.GetValue(row,tempColumn));						
					}
                    else if (numberOfSeries > 1)
					{
                        p.PE = GetPE(p, p.DataPoint, p.Series, false, seriesIndex);
					}
					else
					{
                        p.PE = GetPE(p, p.DataPoint, p.Series, false);
                    }
                    // The outline is always replaced by a per-row color, whatever stroke the fill
                    // logic chose.
                    Color drawColor = ChartColorModel.getOutlineColor(row, 0, 0);
					p.PE.Stroke = drawColor;
					p.PE.StrokeOpacity = drawColor.A;

					p.Chart				= ChartType.BubbleChart;
					p.Layer				= this;
					// Empty points are drawn but get no hit testing or tooltip.
					if (dataPoint.Empty)
					{
						p.Caps = PCaps.Skin;
					}
					else
					{
						p.Caps				= PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					}
					p.Path				= this.Path;
					

					// Bubbles rejected by the min/max filter are not added and consume no labels;
					// AddSortedBubble later skips past their labels.
					if (enableRadiusMinMaxCap)
					{
						if (minimumBubbleValue <= zValue
							&& maximumBubbleValue >= zValue)
						{
							AddToSceneGraph(dataPrimitives, chartTextPrimitives, p, dataPoint.ValueZ, bubbleDrawPoint, ref nextChartText, bubbleApp.SortByRadius, bubbleApp);
						}
					}
					else
					{
						AddToSceneGraph(dataPrimitives, chartTextPrimitives, p, dataPoint.ValueZ, bubbleDrawPoint, ref nextChartText, bubbleApp.SortByRadius, bubbleApp);
					}
			}
            }
		

			// In sorted mode, this is where the bubbles and their labels first reach the
			// collections. In unsorted mode, sortedBubbles is null and nothing happens.
			ProcessDeferredPrimitives(dataPrimitives, chartTextPrimitives);

			// Reshaping runs after interpolation. Each radius is turned back into a data value,
			// the Z axis is widened to cover these values, and each shape is rebuilt at its own
			// center with a radius mapped on the widened axis.
			if (definesNullValues)
			{
				// Interpolate the pure circles into something better
				dataPrimitives = InterpolatePrimitives(
					dataPrimitives,
					typeof(double[]), 3);

				// Convert max to useful data, not screen PIXELS

				Hashtable values2	= new System.Collections.Hashtable();
				// Centers are captured before any reshaping, so rebuilt shapes stay where they
				// were.
				Hashtable centers	= new System.Collections.Hashtable();

				if (((IScrollScaleWindow)zAxis).Minimum is double && ((IScrollScaleWindow)zAxis).Maximum is double)
				{
					double zmin	= (double)((IScrollScaleWindow)zAxis).Minimum;
					double zmax	= (double)((IScrollScaleWindow)zAxis).Maximum;
					foreach(Primitive q in dataPrimitives)
					{
						if (q.Value is object[] && 
							((IScrollScaleWindow)zAxis).Minimum is double && 
							((IScrollScaleWindow)zAxis).Maximum is double)
						{
							// MapInverse turns the pixel radius back into a Z data value.
							values2[q]	= ((IMapWindow)zAxis).MapInverse(
											GetRadius(q as PrimitiveShape, 
											bubbleApp.BubbleShape));

							centers[q]	= GetCenter(q as PrimitiveShape, 
											bubbleApp.BubbleShape);

							object[] value2	= (object[])q.Value;
							if (value2.Length == 3 &&
								values2[q] is double)
							{
								zmin	= Math.Min((double)values2[q], zmin);
								zmax	= Math.Max((double)values2[q], zmax);
							}
						}
					}

					// A single Z value would give a zero-width axis, so it is widened by 5% on
					// each side. For example, 50 becomes 47.5 to 52.5.
					if (zmin == zmax)
					{
						// adjust for flat line
						double adjustment	= zmin * 0.05;
						zmin				-= adjustment;
						zmax				+= adjustment;
					}
					((IScrollScaleWindow)zAxis).Minimum			= zmin;
					((IScrollScaleWindow)zAxis).Maximum			= zmax;
				}

				foreach (Primitive q in dataPrimitives)
				{
					// Maps each primitive's recovered Z onto the widened axis and rebuilds the
					// shape at its captured center.
					FixShape(q as PrimitiveShape, bubbleApp.BubbleShape, 
								 (int)((IMapWindow)zAxis).Map(values2[q]), 
								 (Point)centers[q]);
				}
			}

			// Empty points get the Empty appearance's fill and line style when enabled, and an
			// optional marker at a point on the shape.
			EmptyAppearance SwatchApp = ChartComponent.GetChartAppearance(ChartAppearanceTypes.Empty) as EmptyAppearance;
			if (SwatchApp != null)
			{
				PrimitiveCollection ptmp = new PrimitiveCollection();
				foreach(Primitive prim in dataPrimitives)
				{
					if (prim.Empty)
					{
						if(SwatchApp.EnablePE == true)
							prim.PE = SwatchApp.PE;

						if(prim is PrimitiveShape && SwatchApp.EnableLineStyle == true)
							((PrimitiveShape)prim).lineStyle = SwatchApp.LineStyle;

						// The marker sits at the center of an ellipse or box, or at the first
						// vertex of a polygon. For triangles, that vertex lies a radius away from
						// the center, as GetCenter shows.
						Point p1 = Point.Empty;
						if(prim is Ellipse)
						{							
							p1 = ((Ellipse) prim).GetCenterPoint();
						}
						else if (prim is Box)
						{
							Rectangle rect = ((Box) prim).rect;
							p1 = new Point(rect.Left + rect.Width/2,
									rect.Top + rect.Height/2);
						}
						else if (prim is Polygon)
						{
							p1 = ((Polygon)prim).Points[0];
						}

						DataPoint dp = new DataPoint(p1);

						ptmp.Add(dp);
					}
				}

				// The marker set is added only when a point style exists and is enabled.
				// UserCharacter draws a font character; any other style draws the icon at its
				// size.
				if(SwatchApp.PointStyle != null && SwatchApp.EnablePoint == true)
				{
					PointSet pset;
					if(SwatchApp.PointStyle.Icon == SymbolIcon.UserCharacter)
					{
						pset = new PointSet((DataPoint[])ptmp.ToArray(typeof(DataPoint)), 
											SwatchApp.PointStyle.CharacterFont, 
											SwatchApp.PointStyle.Character);
					}
					else
					{
						pset = new PointSet((DataPoint[])ptmp.ToArray(typeof(DataPoint)),
											SwatchApp.PointStyle.Icon, 
											SwatchApp.PointStyle.IconSize);
					}

					pset.PE = SwatchApp.PointPE;

					scene.Add(  pset );
				}
			}

			// Bubbles are added before the label text.
			scene.AddRange(dataPrimitives.ToArray());
			scene.AddRange(chartTextPrimitives.ToArray());
            }

		#region Add Primitives

		/// <summary>
		/// Add ChartText to the appropriate primitives.
		/// </summary>
		private void putText(PrimitiveShape b1, PrimitiveCollection primCollection, ChartTextAppearance chartTextAppearance, Point drawTextPoint)
		{
			// The row and column go into the environment, and DrawBubbleSpecificToolTips adds the
			// X, Y and Z values. All of this must happen before replaceKeywords reads the
			// environment.
			this.Core.Environment["DATA_COLUMN"] = b1.Column;
			this.Core.Environment["DATA_ROW"] = b1.Row;

			// Bubble chart has x,y,z information ...
			string strFormat		= chartTextAppearance.ItemFormatString;
			strFormat				= this.DrawBubbleSpecificToolTips(strFormat, (object[]) b1.Value);
			string formattedString	= LabelFormatter.replaceKeywords(this.Core.Environment, strFormat);

			LabelStyle ls			= new LabelStyle();

			ls.ClipText				= false;
			ls.Font					= chartTextAppearance.ChartTextFont;
			ls.FontColor			= chartTextAppearance.FontColor;
			ls.VerticalAlign		= chartTextAppearance.VerticalAlign;
			ls.HorizontalAlign		= chartTextAppearance.HorizontalAlign;

			// Text is placed at the point passed in (the bubble center from FillSceneGraph),
			// aligned by the label's own settings, and is not clipped.
			Text t					= new Text( drawTextPoint, 
										formattedString, 
										ls);

			primCollection.Add(t);
		}

		private string DrawBubbleSpecificToolTips(string toolTipFormatString, object[] x)
		{
			// Both DATA_VALUE_RADIUS and DATA_VALUE receive the raw Z object. The array must hold
			// at least three items.
			this.ChartCore.Environment["DATA_VALUE_X"] = x[0];
			this.ChartCore.Environment["DATA_VALUE_Y"] = x[1];
			this.ChartCore.Environment["DATA_VALUE_RADIUS"] = x[2];
			this.ChartCore.Environment["DATA_VALUE"] = x[2];			

			// The format string comes back unchanged; the environment entries above are this
			// method's only effect.
			return toolTipFormatString;
		}

		#region BubbleExistingProperties
		/// <summary>
		/// Creates an empty shape of the right kind and lets FixShape set its geometry. Both
		/// triangle styles start as an empty Polygon, and any unlisted style becomes an Ellipse.
		/// </summary>
		internal static PrimitiveShape GetShape(BubbleShape shape, 
													int radius, 
													Point center)
		{
			PrimitiveShape returnValue;

			switch (shape)
			{
				case BubbleShape.InvertedTriangle:
				case BubbleShape.Triangle:			
					returnValue = new Polygon(new System.Drawing.Point[0]);
					break;
				case BubbleShape.Square:
					returnValue = new Box(Rectangle.Empty);
					break;
				default:
					returnValue = new Ellipse();
					break;
			}
			FixShape(returnValue, shape, radius, center);

			return returnValue;
		}

		/// <summary>
		/// Recovers the center from the geometry. For a Triangle with Points[0] at (100, 40) and
		/// radius 10, the center is (100, 50); an InvertedTriangle subtracts the radius instead. A
		/// primitive of the wrong type, or a polygon without exactly three vertices, yields
		/// Point.Empty.
		/// </summary>
		internal static Point GetCenter(PrimitiveShape existingPrimitive,
									BubbleShape shape)
		{
			switch (shape)
			{
				case BubbleShape.InvertedTriangle:
					Polygon pol = existingPrimitive as Polygon;
					if (pol != null
						&& pol.Points.Length == 3)
					{
						return new Point(pol.Points[0].X,
									pol.Points[0].Y - GetRadius(existingPrimitive, shape));
					}
					break;
				case BubbleShape.Triangle:			
                    pol = existingPrimitive as Polygon;
					if (pol != null 
						&& pol.Points.Length == 3)
					{
						return new Point(pol.Points[0].X,
									pol.Points[0].Y + GetRadius(existingPrimitive, shape));
					}
					break;
				case BubbleShape.Square:
					Box box = existingPrimitive as Box;
					if (box != null)
					{
						return new Point(box.rect.Left + box.rect.Width / 2,
										 box.rect.Top + box.rect.Height / 2);
					}
					break;
				default:
					Ellipse e = existingPrimitive as Ellipse;
					if (e != null)
					{
						return e.GetCenterPoint();
					}
				break;
			}
			return Point.Empty;
		}		

		/// <summary>
		/// Inverse of the geometry built by FixShape, using integer division. A triangle gives half
		/// the vertical gap between its first two vertices, a box gives half its width (7 becomes
		/// 3), and an ellipse gives half of p2.X. A shape that does not match yields -1.
		/// </summary>
		internal static int GetRadius(PrimitiveShape existingPrimitive,
									  BubbleShape shape)
		{
			switch (shape)
			{
				case BubbleShape.Triangle:
				case BubbleShape.InvertedTriangle:			
                    Polygon pol = existingPrimitive as Polygon;
					if (pol != null && pol.Points.Length == 3)
					{
						return Math.Abs(pol.Points[0].Y - pol.Points[1].Y) / 2;
					}
					break;
				case BubbleShape.Square:
					Box box = existingPrimitive as Box;					
					if (box != null)
					{
						return box.rect.Width / 2;						
					}
					 break;
				default:
					Ellipse e = existingPrimitive as Ellipse;
					if (e != null)
					{
						return (e.p2.X / 2);
					}
					break;
			}
			return -1;
		}
		
		#endregion BubbleExistingProperties

		#region GetDataValue
		/// <summary>
		/// Returns a value given the object value.
		/// </summary>
		/// <param name="objectValue">Object value from which to extract the data.</param>
		/// <param name="unresolvedNulls">If this method resulted in some nulls being returned.</param>
		/// <param name="resumeNext">Whether or not to skip future processing for this object.</param>
		/// <returns>A double value.</returns>
		private double GetDataValue(object objectValue,
									ref bool unresolvedNulls,
									int row,
									int column,
									ref bool resumeNext)
		{
			// A non-null value is read again from the table as a number through GetValue rather
			// than converted from objectValue. For a null, DontPlot sets resumeNext and returns
			// negative infinity. Interpolation sets unresolvedNulls and returns 0, and Zero or any
			// other setting returns 0. Every null case except DontPlot marks EmptyValues.
			double returnValue;

			if (objectValue == null)
			{

				switch (this.NullHandling)
				{
					case NullHandling.DontPlot:
						resumeNext = true;
						return double.NegativeInfinity;

					case NullHandling.InterpolateSimple:
					case NullHandling.InterpolateCustom:
						this.EmptyValues = unresolvedNulls = true;
						returnValue = 0;
						break;

					case NullHandling.Zero:
					default:
						this.EmptyValues = true;
						returnValue =  0;
						break;
				}
			}
			else
			{
				returnValue = this.data.GetValue(row,column);
			}
			return returnValue;
		}

		#endregion GetDataValue

		#endregion Add Primitives
	}
}
