namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Collections;
	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Data.Series;
	using Infragistics.UltraChart.Core.Util;

	/// <summary>
	/// Summary description for Pie3DLayer.
	/// </summary>
	public partial class Pie3DLayer : ChartLayer3D, IPointsInOthers
	{
		#region IPointsInOthers
		NumericDataPoint _OthersPoint = null;
		
		IDataPoint IPointsInOthers.OthersPoint
		{
			get { return OthersPoint; }
			set { OthersPoint = value as NumericDataPoint; }
		}
		NumericDataPoint OthersPoint
		{
			get { return _OthersPoint; }
			set { _OthersPoint = value; }
		}
		NumericDataPointCollection PointsInOthers
		{
			get { return _PointsInOthers; }
		}
		IList IPointsInOthers.PointsInOthers
		{
			get { return PointsInOthers; }
		}
		NumericDataPointCollection _PointsInOthers = new  NumericDataPointCollection();
		#endregion

		#region Data members

		/// <summary>
		/// Orientation of the pie (XY, XZ, YZ)
		/// </summary>
		public int Orientation = 2;

		/// <summary>
		/// Thickness of pie in the Z dimension
		/// </summary>
		public float PieThickness = 20f;

		
		/// <summary>
		/// Specifies whether slices should be rendered doughnut style or pie style
		/// </summary>
		internal bool Doughnut;


		/// <summary>
		///  Inner color of the 'Doughnut' element
		/// </summary>
		public Color InnerColor;

		/// <summary>
		/// Private member to hold the value of number of pie slices
		/// </summary>
		private int sliceCount;


		/// <summary>
		/// Array to hold the list of data points of the 'others' slice 
		/// </summary>
		private ArrayList othersArrayList;

		/// <summary>
		/// this variable holds the value the others slice pie slice.
		/// </summary>
		protected double othersCumulativeTotal;
		#endregion
		
		#region constructor
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="component">Specifies the IChartComponent interface</param>
		/// <param name="core">Specifies the ChartCore</param>
		public Pie3DLayer(IChartComponent component, ChartCore core) : base( component, core )
		{
			InnerColor = Color.AliceBlue;
			sliceCount = 0;
			Doughnut = false;

			othersArrayList = new ArrayList();
		}	
		#endregion

		#region Base Class Overments

		#region GetAppearance
		/// <summary>
		/// Gets the appropriate appearance object for this layer.
		/// </summary>
		/// <returns>the appropriate appearance object for this layer.</returns>
		public override ChartAppearance GetAppearance()
		{
			return this.component.GetChartAppearance( ChartAppearanceTypes.Pie );
		}
		#endregion

		#region SetData
		/// <summary>
		/// Sets the chart data
		/// </summary>
		/// <param name="data">IChartData</param>
		public override void SetData(IChartData data)
		{
			base.SetData (data);
			this.sliceCount = -1;
		}
		#endregion

		#region FillSceneGraph
		/// <summary>
		/// This is the method that needs to be implemented in order to build the scene graph.  In
		/// this function the appropriate primitive objects would get added to the list.
		/// </summary>
		/// <param name="scene">The SceneGraph object that we are building.</param>
		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph( scene );

			FillSceneGraphPie( scene, this );
		}

		internal static void FillSceneGraphPie(SceneGraph scene, ChartLayer3D layer)
		{
			View3DAppearance	appearanceView = (View3DAppearance)layer.ChartComponent.GetChartAppearance( ChartAppearanceTypes.View3D );
			DataAppearance		appearanceData = (DataAppearance)layer.ChartComponent.GetChartAppearance( ChartAppearanceTypes.Data );
			PieChartAppearance	appearancePieChart = (PieChartAppearance)layer.GetAppearance();
			ColorAppearance appColor = (ColorAppearance)layer.ChartComponent.GetChartAppearance(ChartAppearanceTypes.Color);
			bool	outlined = false;
			// Only layers that implement IPointsInOthers can hold the "others" state. Any other
			// layer draws nothing.
			IPointsInOthers pio = layer as IPointsInOthers;
			if (pio == null)
				return;
			// A fresh "others" point and an empty list on each pass stop grouped points from
			// piling up across redraws.
			pio.OthersPoint			= new NumericDataPoint();

			pio.OthersPoint.Label	= appearancePieChart.OthersCategoryText;
			pio.PointsInOthers.Clear();

			PieType	pieType;
			if (appearancePieChart.Concentric)
			{
				if (layer is Doughnut3DLayer)
					pieType = PieType.ConcentricDoughnut;
				else
					pieType = PieType.ConcentricPie;
			}
			else
			{
				if (layer is Doughnut3DLayer)
					pieType = PieType.Doughnut;
				else
					pieType = PieType.Pie;
			}

			if (layer is Doughnut3DLayer)
				((Doughnut3DLayer)layer).PieThickness = appearancePieChart.PieThickness;
			else if (layer is Pie3DLayer)
				((Pie3DLayer)layer).PieThickness = appearancePieChart.PieThickness;

			Point plotCenter = new Point(
				layer.OuterBound.X + layer.OuterBound.Width/2,
				layer.OuterBound.Y + layer.OuterBound.Height/2 );

			int columnIndex = PieLayer.GetPieColumnIndex(layer.ChartData, appearancePieChart.ColumnIndex);

			// break slices that have been explicitly specified...
			IList explicitlyBrokenSlices = appearancePieChart.GetOnlyExplicitlyBrokenSlices();

			// the data is a series collection - careful - we assume that the first element has the same number of entries
			// as all others
			SeriesCollection sc = layer.ChartData as SeriesCollection;

			int numRows = layer.ChartData.GetRowCount();
			int numCols = layer.ChartData.GetColumnCount();

			// For series data, rows and columns are swapped: each series becomes a column and its
			// points become rows. The color model is then sized to the number of points.
			if (sc != null && sc.Count > 0)
			{
				numCols = layer.ChartData.GetRowCount();
				numRows = layer.ChartData.GetColumnCount();
				LinearColorModel clrModel = layer.ChartColorModel as LinearColorModel;
				if (clrModel != null)
				{
					clrModel.ItemCount = numRows;
				}
			}

			// RadiusFactor is a percentage clamped to 0..1. Example: a RadiusFactor of 80 with a
			// view Scale of 100 uses 80 percent of the outer bound, centred.
			float	radiusFactor = Math.Max(0, Math.Min(1.0F, (float)appearancePieChart.RadiusFactor/100.0F));
			float	modifiedScale = (appearanceView.Scale / 100F) * radiusFactor;
			RectangleF plotBound = new RectangleF(
				layer.OuterBound.X + layer.OuterBound.Width * (1.0F - modifiedScale) / 2,
				layer.OuterBound.Y + layer.OuterBound.Height * (1.0F - modifiedScale) / 2,
				layer.OuterBound.Width * modifiedScale,
				layer.OuterBound.Height * modifiedScale );

			// This trims 10 percent from each side horizontally.
			plotBound.X += plotBound.Width * 0.1F;
			plotBound.Width *= 0.8F;

			
			// only the pie requires talking about rows and columns...
			switch ( pieType )
			{
				case PieType.ConcentricPie:
				case PieType.ConcentricDoughnut:
					{
						// Concentric pies draw at most three rings.
						numCols = Math.Min(numCols, 3);
						break;
					}
					
				case PieType.Pie:
				case PieType.Doughnut:
					{
						// default to one 'column' of pie slices since if we don't guard against
						// this a doughnut grid with 3 series will generate 3 slices per wedge and
						// also if we don't guard against it a Pie will also generate 3 slices per
						// wedge...
						numCols = 1;
						break;
					}
				default:
					{
						break;
					}
			}

			PieChart3D          chart3D    = null;
			float				startAngle = appearanceView.YRotation + appearancePieChart.StartAngle;
			
			chart3D = new PieChart3D(
				pieType,
				plotBound,
				(float)((appearanceView.XRotation/180.0)*Math.PI), 
				(float)(((startAngle+90)/180.0)*Math.PI),
				(float)((appearanceView.ZRotation/180.0)*Math.PI), 
				(int)appearanceView.Perspective,
				numCols, 
				appearancePieChart.PieThickness, 
				appearanceView.EdgeSize, 
				appearancePieChart.BreakDistancePercentage,
				outlined,
				appearanceView.Outline);
			
			int centerColumnIndex = 0;
			for (int cols = 0; cols < numCols; ++cols)
			{

				// ns2 holds the supplied series. nsOrg collects points built from grid data when
				// no series exists for this column.
				NumericSeries	ns2 = null, nsOrg = null;
				if (sc != null && sc.Count > cols)
				{
					numRows = sc[cols].GetPoints().Count;
					ns2 = sc[cols] as NumericSeries;
					// A series that is not numeric is skipped entirely.
					if (ns2 == null)
						continue;
				}
				else
				{
					nsOrg = new NumericSeries();
					ns2 = null;
				}
				
				switch ( pieType )
				{
					case PieType.ConcentricDoughnut:
					case PieType.ConcentricPie:
					{
						columnIndex = cols;
						break;
					}
				}

				// A column index of -1 is treated as column 0 for coloring purposes.
				centerColumnIndex = (columnIndex==-1)?0:columnIndex;
				// Absolute values are used, so negative data still gives a positive slice size and
				// contributes to the total.
				double	total = 0;
				for (int rows = 0; rows < numRows; ++rows)
				{
					double value;
					if (ns2 != null && ns2.Points.Count > rows)
					{
						value = Math.Abs(ns2.Points[rows].Value);
					}
					else
					{
						value = Math.Abs(layer.ChartData.GetValue(rows, columnIndex)); // columnIndex == cols
					}
					total += value; 
				}

				// Example: a total of 200 with OthersCategoryPercent of 5 sends every value of 10
				// or less to "others".
				double othersThreshold = total * appearancePieChart.OthersCategoryPercent / 100.0;

				// sum the values that fall into the 'others' category...
				double maxValue = 0;
				int    rowIndex = 0;
				for (int rows = 0; rows < numRows; ++rows)
				{
					double value;
					if (ns2 != null && ns2.Points.Count > rows)
					{
						value = Math.Abs(ns2.Points[rows].Value);

						// Nonzero series points at the threshold are added here. The slice loop
						// below adds only grid points.
						if (value != 0 && value <= othersThreshold)
						{
							pio.PointsInOthers.Add(ns2.Points[rows]);
						}
					}
					else
					{
						value = Math.Abs(layer.ChartData.GetValue(rows, columnIndex)); // columnIndex == cols
					}

					if (value != 0 && value <= othersThreshold)
					{
						maxValue += value;
						// This keeps the index of the last row grouped into "others". That row
						// supplies the label and position of the "others" slice.
						rowIndex = rows;
					}
				}

				for ( int rows = 0; rows < numRows; ++rows )
				{

					bool	break3DSlice =	appearancePieChart.BreakAllSlices ||
											(	appearancePieChart.BreakAlternatingSlices &&
												 rows%2 == 0) ||
											( explicitlyBrokenSlices != null && explicitlyBrokenSlices.Count > 0 
										      && explicitlyBrokenSlices.Contains(rows));

					bool dataSeriesEmpty = (ns2 == null || ns2.Points.Count <= rows);
					NumericDataPoint dp2;
					if (dataSeriesEmpty)
					{
						dp2 = new NumericDataPoint();
						dp2.Value = layer.ChartData.GetValue(rows, columnIndex);
						if (nsOrg != null)
							nsOrg.Points.Add(dp2);
					}
					else
					{
						dp2 = ns2.Points[rows]; 
					}

					double	val = Math.Abs(dp2.Value);

					// Zero values produce no slice at all.
					if ( val != 0 )
					{
						if ( val <= othersThreshold )
						{
							if (dataSeriesEmpty)
								pio.PointsInOthers.Add(dp2);
							// Grouped values are drawn only as part of the combined "others"
							// slice, never on their own.
							continue;
						}

						Color colorStart;
						Color colorEnd;
                        layer.GetColors(out colorStart, out colorEnd, layer.ChartColorModel, rows, centerColumnIndex,  val, appColor, dp2, layer.ChartData, true, true);

                        if (!dataSeriesEmpty)
						{
							chart3D.AddSlice(val, colorStart,colorEnd,break3DSlice, centerColumnIndex, columnIndex, rows, dp2.Label, dp2, ns2, false, "");
						}
						else
						{
							// The argument order differs from the series branch above: cols, rows,
							// columnIndex rather than centerColumnIndex, columnIndex, rows.
							dp2.Label = layer.ChartData.GetRowLabel(rows) as string;
							chart3D.AddSlice(val, colorStart,colorEnd,break3DSlice, cols, rows, columnIndex, dp2.Label, dp2, nsOrg, false, "");
						}
					}
				}

				// The "others" slice is added only when at least one nonzero value fell under the
				// threshold.
				if (maxValue > 0)
				{
					((NumericDataPoint)pio.OthersPoint).Value = maxValue;

					Color colorStart;
					Color colorEnd;

					// Get the appropriate colors...
					if (ns2 != null && ns2.Points.Count > rowIndex)
					{	
                        // The point count is passed as the row index, so the "others" slice is
                        // colored as if it were the item after the last point.
                        layer.GetColors(out colorStart, out colorEnd, layer.ChartColorModel, ns2.Points.Count, columnIndex, maxValue, appColor, null, layer.ChartData, true, true);
                        chart3D.AddSlice(maxValue, colorStart, colorEnd, appearancePieChart.BreakOthersSlice, columnIndex, rowIndex, columnIndex, layer.ChartData.GetRowLabel(rowIndex) as string, pio.OthersPoint, ns2, true, appearancePieChart.OthersCategoryText);
					}
					else 
					{
						int coloringIndex;
						// Colors use an index one past the last row or column, depending on
						// whether the model colors by row.
						if ((layer.ChartColorModel is SimpleColorModel) && ((SimpleColorModel)layer.ChartColorModel).GetColorByRow())
							coloringIndex = layer.ChartData.GetRowCount();
						else
							coloringIndex = layer.ChartData.GetColumnCount();
                        layer.GetColors(out colorStart, out colorEnd, layer.ChartColorModel, coloringIndex, centerColumnIndex, maxValue, appColor, null, layer.ChartData, true, true);
                        chart3D.AddSlice(maxValue, colorStart, colorEnd, appearancePieChart.BreakOthersSlice, columnIndex, rowIndex, centerColumnIndex, layer.ChartData.GetRowLabel(rowIndex) as string, pio.OthersPoint, nsOrg, true, appearancePieChart.OthersCategoryText);
					}
				}

			}
			
			// Initialize must run before the primitives and label lists below are read.
			chart3D.Initialize();
			
			ArrayList			fillPrimitives    = chart3D.GetFillPrimitives();
			ArrayList			outlinePrimitives = chart3D.GetOutlinePrimitives();

			ChartType chartType;
			if ( layer is Doughnut3DLayer )
				chartType = ChartType.DoughnutChart3D;
			else
				chartType = ChartType.PieChart3D;
			layer.PreparePathPrimitives(outlinePrimitives, fillPrimitives, appColor, scene, appearanceView, chartType );

			// I need to create all the labels...
			// to prevent clipping of the labels...

			if (appearancePieChart.Labels.Visible == true)
			{
				// Overlap resolution runs only when all labels sit on one side, top or bottom.
				// When both sides are present, the configured font is used unchanged.
				Font fontDef = new Font(appearancePieChart.Labels.Font, appearancePieChart.Labels.Font.Style);
				// First, resolve overalps...
				if (chart3D.labelsTop.Count == 0)
				{
					// we have only bottom labels, reposition them first
					fontDef = ResolveOverlaps(chart3D.labelsBottom, fontDef, layer.OuterBound);
				}
				else if (chart3D.labelsBottom.Count == 0)
				{
					// we have only top labels, reposition them first
					fontDef = ResolveOverlaps(chart3D.labelsTop, fontDef, layer.OuterBound);
				}
				else
				{
					// we have both top and bottom, so we just use the default font
					fontDef = appearancePieChart.Labels.Font;
				}
				
				foreach ( Label3DPosition labelPosition in chart3D.labelsTop )
				{
					CreateLabelElements( labelPosition, appearancePieChart, scene, layer.ChartCore, layer.OuterBound, fontDef );
				}

				foreach ( Label3DPosition labelPosition in chart3D.labelsBottom )
				{
					CreateLabelElements( labelPosition, appearancePieChart, scene, layer.ChartCore, layer.OuterBound, fontDef );						
				}
			}
		}

		#region ResolveOverlaps
		/// <summary>
		/// Splits labels into a left column and a right column around the center. Each column is
		/// cut into rows one text-line high. The font shrinks until each column fits, then crowded
		/// rows are spread out. Returns the font actually used.
		/// </summary>
		internal static Font ResolveOverlaps(ArrayList labels, Font fontDef, Rectangle outerBound)
		{
			Point pieCenter = new Point(
				outerBound.X + outerBound.Width/2,
				outerBound.Y + outerBound.Height/2 );
			ArrayList labelsLeftBuckets = new ArrayList();
			ArrayList labelsRightBuckets = new ArrayList();
			foreach (Label3DPosition label in labels)
			{
				if (label.LabelPosition.X < pieCenter.X)
					labelsLeftBuckets.Add(label);
				else
					labelsRightBuckets.Add(label);
			}

			// try and fit the label in one horizontal slot...
			bool done;
			int capacity;
			SizeF bbox;
			do
			{
				// The measured height plus 2 pixels of padding sets the slot height.
				bbox = Platform.GetStringSizePixels("Test String", fontDef);
				bbox.Height += 2;
				// The loop stops when both sides fit or the font reaches size 1. A capacity of
				// zero leaves the labels where they are.
				capacity = (int)(outerBound.Height/bbox.Height);
				done = (capacity >= labelsLeftBuckets.Count) &&
					(capacity >= labelsRightBuckets.Count);
				if (!done)
					fontDef = new Font(fontDef.Name, fontDef.Size - 1, fontDef.Style);
			}
			while (fontDef.Size > 1 && !done);

			if (capacity <= 0)
				return fontDef;

			TextSlot[] leftSlots  = new TextSlot[capacity];
			TextSlot[] rightSlots = new TextSlot[capacity];
			int i;
			for (i = 0; i < capacity; i++)
			{
				// Slot Y values start at 0 rather than at outerBound.Y, so the slots are laid out
				// from the top of the drawing surface.
				Point ptLeft  = new Point(outerBound.Left  + 10, (int)(i*bbox.Height));
				Point ptRight = new Point(outerBound.Right - 10, (int)(i*bbox.Height));
				leftSlots[i]  = new TextSlot(ptLeft);
				rightSlots[i] = new TextSlot(ptRight);
			}

			int index, remainder;
			// fit all the labels in the left bucket
			foreach (Label3DPosition label in labelsLeftBuckets)
			{
				// find the initial index
				index = (int)(label.AxisPosition.Y/bbox.Height);
				remainder = (int)(label.AxisPosition.Y%bbox.Height);
				// try and displace to the SW
				if (remainder >= bbox.Height/2)
				{
					if (index + 1 < leftSlots.Length)
						index += 1;
				}
				if (index < 0)
					index = 0;
				if (index >= leftSlots.Length)
					index = leftSlots.Length - 1;

				leftSlots[index].Labels.Add(label);
			}

			// fit all the labels in the right bucket
			foreach (Label3DPosition label in labelsRightBuckets)
			{
				// find the initial index
				int indexR = (int)(label.AxisPosition.Y/bbox.Height);
				int remainderR = (int)(label.AxisPosition.Y%bbox.Height);
				// try and displace to the SE
				if (remainderR >= bbox.Height/2)
				{
					if (indexR + 1 < rightSlots.Length)
						indexR += 1;
				}
				if (indexR < 0)
					indexR = 0;
				// The right side is clamped using the left array's length. Both arrays have the
				// same length, capacity.
				if (indexR >= leftSlots.Length)
					indexR = leftSlots.Length - 1;

				rightSlots[indexR].Labels.Add(label);
			}

			Spread(leftSlots);
			Spread(rightSlots);

			foreach (TextSlot ts in leftSlots)
			{
				foreach (Label3DPosition label in ts.Labels)
				{
					label.AxisPosition.Y = ts.Position.Y;
				}
			}
			foreach (TextSlot ts in rightSlots)
			{
				foreach (Label3DPosition label in ts.Labels)
				{
					label.AxisPosition.Y = ts.Position.Y;
				}
			}
			return fontDef;
		}
		#endregion

		#region Spread
		/// <summary>
		/// Each pass moves one surplus label from every crowded slot to the next slot, then sweeps
		/// back moving one to the previous slot. It repeats until every slot holds one label or
		/// none. When there are more labels than slots, the labels are left where they are.
		/// </summary>
		internal static void Spread(TextSlot[] slots)
		{
			int totalLabels = 0;
			foreach (TextSlot ts in slots)
				totalLabels += ts.Labels.Count;
			if (totalLabels > slots.Length)
				return;
			bool done = false;
			while(!done)
			{
				done = true;
				for (int i = 0; i < slots.Length; i++)
				{
					if (slots[i].Labels.Count > 1)
					{
						done = false;
						if (i + 1 < slots.Length)
							PushOneLabelUpFrom(slots, i);
					}
				}

				for (int i = slots.Length - 1; i >= 0; i--)
				{
					if (slots[i].Labels.Count > 1)
					{
						done = false;
						if (i - 1 >= 0)
							PushOneLabelDownFrom(slots, i);
					}
				}
			}
		}
		#endregion

		#region PushOneLabelUpFrom

		internal static void PushOneLabelUpFrom(TextSlot[] slots, int i)
		{
			// Moves the label with the greatest LabelPosition.Y to the next slot, so the label
			// order stays consistent with the anchor positions.
			Label3DPosition longest = (Label3DPosition)slots[i].Labels[0];
			foreach (Label3DPosition label in slots[i].Labels)
			{
				if (label.LabelPosition.Y > longest.LabelPosition.Y)
					longest = label;
			}
			slots[i].Labels.Remove(longest);
			slots[i+1].Labels.Add(longest);
		}
		#endregion

		#region PushOneLabelDownFrom

		internal static void PushOneLabelDownFrom(TextSlot[] slots, int i)
		{
			Label3DPosition longest = (Label3DPosition)slots[i].Labels[0];
			foreach (Label3DPosition label in slots[i].Labels)
			{
				// Moves the label with the smallest LabelPosition.Y to the previous slot.
				if (label.LabelPosition.Y < longest.LabelPosition.Y)
					longest = label;
			}
			slots[i].Labels.Remove(longest);
			slots[i-1].Labels.Add(longest);
		}
		#endregion

		#region CreateLabelElements

		internal static void CreateLabelElements(Label3DPosition label, PieChartAppearance pieApp, SceneGraph scene, ChartCore core, Rectangle outerBounds, Font fontDef)
		{
			CreateLabelElements(label, pieApp.Labels.FormatString, 
				fontDef,
				pieApp.Labels.BorderColor,
				pieApp.Labels.FillColor, 
				pieApp.Labels.BorderThickness, 
				scene, 
				core, 
				pieApp.Labels.LeaderLineThickness, 
				pieApp.Labels.LeaderLinesVisible, 
				pieApp.Labels.LeaderEndStyle, 
				pieApp.Labels.LeaderDrawStyle, 
				pieApp.Labels.BorderDrawStyle, 
				pieApp.Labels.FontColor, 
				pieApp.Labels.LeaderLineColor,
				outerBounds,
				false, false, StringAlignment.Center, StringAlignment.Center);
		}

		internal static void CreateLabelElements(Label3DPosition label, string formatString, 
			Font font, 
			Color borderColor, 
			Color fillColor,
			int borderThickness, 
			SceneGraph scene, 
			ChartCore core, 
			int leaderLineThickness, 
			bool leaderLinesVisible, 
			LineCapStyle leaderEndStyle, 
			LineDrawStyle leaderDrawStyle, 
			LineDrawStyle borderDrawStyle, 
			Color fontColor, 
			Color leaderLineColor,
			Rectangle outerBounds,
			bool pushLabelsOut,
			bool useBoundingRect,
			StringAlignment hAlign,
			StringAlignment vAlign)
		{
			Infragistics.UltraChart.Core.Primitives.Line leaderLine = new Infragistics.UltraChart.Core.Primitives.Line(
				new Point((int)label.LabelPosition.X, (int)label.LabelPosition.Y),
				new Point((int)label.AxisPosition.X, (int)label.AxisPosition.Y),
				new LineStyle(		LineCapStyle.NoAnchor,
					leaderEndStyle,
					leaderDrawStyle));

			// do the color specification...
			if (leaderLineColor == Color.Empty)
				leaderLine.PE.Stroke = label.color;
			else
				leaderLine.PE.Stroke = leaderLineColor;
			leaderLine.PE.StrokeWidth = leaderLineThickness;

			
			Text	tx = CreatePieLabel(
				label, 
				formatString,
				core,
				font,
				fontColor);

			SizeF size = Platform.GetStringSizePixels(tx.GetTextString(), font);
			// The box is 10 percent wider and 20 percent taller than the measured text, to give
			// padding.
			Size ss = new Size((int)(size.Width * 1.1f), (int)(size.Height * 1.2f));

			Rectangle textBounds;

			// Left-aligned text grows rightward from the anchor, and right-aligned text ends at
			// it.
			if (tx.labelStyle.HorizontalAlign == StringAlignment.Near)
				textBounds = new Rectangle(new Point((int)label.AxisPosition.X,
					(int)label.AxisPosition.Y - ss.Height/2), ss);
			else
				textBounds = new Rectangle(new Point((int)label.AxisPosition.X - ss.Width,
					(int)label.AxisPosition.Y - ss.Height/2), ss);

			// calculate whether the label bounding box overlaps with outer bounds on either side
			int pixOverLeft  = Math.Max(0, outerBounds.Left - textBounds.Left);
			int pixOverRight = Math.Max(0, textBounds.Right - outerBounds.Right);
			// slide it to be either all within the left bound or right bound
			int pixAdjust = pixOverLeft - pixOverRight;
			leaderLine.p2.Offset(pixAdjust, 0);
			tx.bounds.Offset(pixAdjust, 0);
			textBounds.Offset(pixAdjust, 0);

			// if labels are pushed out, we will have to move the label close to the outside bound either to the right or left side
			if (pushLabelsOut)
			{
				int pixOutsideLeft  = textBounds.Left  - outerBounds.Left;
				int pixOutsideRight = outerBounds.Right - textBounds.Right;
				if (pixOutsideLeft < pixOutsideRight)
				{
					leaderLine.p2.Offset(-pixOutsideLeft, 0);
					tx.bounds.Offset(-pixOutsideLeft, 0);
					textBounds.Offset(-pixOutsideLeft, 0);
				}
				else
				{ // >= moves it to the right side when ties
					leaderLine.p2.Offset(pixOutsideRight, 0);
					tx.bounds.Offset(pixOutsideRight, 0);
					textBounds.Offset(pixOutsideRight, 0);
				}
			}

			// We are broadening the scope of this to also take data table labels...
			if (useBoundingRect)
			{
				tx.bounds = textBounds;
				tx.labelStyle.HorizontalAlign = hAlign;
				tx.labelStyle.VerticalAlign = vAlign;
			}

			Box tmpBox = new Box(textBounds, new LineStyle(
				LineCapStyle.NoAnchor,
				LineCapStyle.NoAnchor,
				borderDrawStyle));
			tmpBox.PE.StrokeOpacity = borderColor.A;
			tmpBox.PE.Stroke = borderColor;
			tmpBox.PE.StrokeWidth = borderThickness;

			if (fillColor == Color.Empty)
			{
				tmpBox.PE.Fill = label.color;
				tmpBox.PE.FillOpacity = label.color.A;
			}
			else
			{
				tmpBox.PE.Fill = fillColor;
				tmpBox.PE.FillOpacity = fillColor.A;
			}


            // With no border thickness, the border takes the fill color, so no contrasting outline
            // shows.
            if (borderThickness == 0)
            {
                tmpBox.PE.Stroke = tmpBox.PE.Fill;
                tmpBox.PE.StrokeOpacity = tmpBox.PE.FillOpacity;
            }
			
			scene.Add(tmpBox);
			scene.Add(tx);
			// The leader line is skipped when either end falls inside the label box, since it
			// would be hidden or meaningless.
			if (leaderLinesVisible 
				&& ! Geometry.PointInsideRectangle(leaderLine.p1, textBounds)
				&& ! Geometry.PointInsideRectangle(leaderLine.p2, textBounds))
				scene.Add(leaderLine);
		}
		#endregion

		#region CreatePieLabel

		internal static Text CreatePieLabel(Label3DPosition label, PieChartAppearance pieApp, ChartCore core)
		{
			return CreatePieLabel(label, 
				pieApp.Labels.FormatString,
				core,
				pieApp.Labels.Font,
				pieApp.Labels.FontColor);
		}

		internal static Text CreatePieLabel(Label3DPosition label, 
			string formatString, 
			ChartCore core,
			Font font,
			Color fontColor)
		{

			string format = formatString;
			
			// The keywords are stored in the shared core environment, so each label overwrites the
			// values left by the previous one.
			core.Environment["DATA_VALUE"] = label.Value;
			core.Environment["ITEM_LABEL"] = label.Label;
			core.Environment["PERCENT_VALUE"] = label.PercentValue;
			string valueToAdd  = LabelFormatter.replaceKeywords(core.Environment, format);

			LabelStyle ls = new LabelStyle();
			ls.Font = font;
			ls.FontColor = fontColor;

			
			int nudge = 0;
			// A label to the right of its anchor is right-aligned and pulled 3 pixels left.
			// Otherwise it is left-aligned and pushed 3 pixels right.
			if (label.LabelPosition.X > label.AxisPosition.X) // label is on the right side...
			{
				nudge -= 3;
				// we are going left to right so we right align the text...
				ls.HorizontalAlign = StringAlignment.Far;				
			}
			else
			{
				nudge += 3;
				// we are going left to right so we left align the text...
				ls.HorizontalAlign = StringAlignment.Near;
			}

			Text	tx = new Text(
				new Point(
				(int)label.AxisPosition.X + nudge, 
				(int)label.AxisPosition.Y),
				valueToAdd, 
				ls);
			return tx;
		}	
		#endregion


		#endregion
		#endregion
		#region RadianToDegree
		/// <summary>
		/// Method to convert radians to degree.
		/// </summary>
		/// <param name="theta">Angle in radian</param>
		/// <returns>Angle in degree</returns>
		[Obsolete("Please use Infragistics.UltraChart.Core.Util.Geometry.RadianToDegree instead.")]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public double RadianToDegree(double theta)
		{
			return Geometry.RadianToDegree(theta);
		}
		#endregion

		#region DegreeToRadian
		/// <summary>
		/// Method to convert degree to radians.
		/// </summary>
		/// <param name="degree">Angle in degree</param>
		/// <returns>Angle in radian</returns>
		[Obsolete("Please use Infragistics.UltraChart.Core.Util.Geometry.DegreeToRadian instead.")]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public double DegreeToRadian(double degree)
		{
			return Geometry.DegreeToRadian(degree);
		}
		#endregion

		/// <summary>
		/// Function to return the slice count.
		/// </summary>
		/// <returns>Slice count</returns>
		public int GetSliceCount()
		{
			return this.sliceCount;
		}

		/// <summary>
		/// This function returns the 'others' cumulative summ value 
		/// </summary>
		public double GetOthersValue()
		{
			return this.othersCumulativeTotal;
		}

		/// <summary>
		/// This function are the data row indexes which are in 'others' pie slice category.
		/// </summary>
		/// <returns>ArrayList - containing the count of all the rows 
		/// which are in "others" category of pie slices.
		/// </returns>
		public ArrayList GetOthersListValue()
		{
			return this.othersArrayList;
		}

		/// <summary>
		/// Returns default message for inappropriate data.
		/// </summary>
		public override string GetDataInvalidMessage()
		{
			return SR.GetString("SR_1006");
		}

		// internal class - keeps the temporary text slot.
		internal partial class TextSlot
		{
			internal Point Position;
			internal ArrayList Labels;
		}
	}
}
