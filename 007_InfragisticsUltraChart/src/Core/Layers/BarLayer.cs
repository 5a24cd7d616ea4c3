/*
 * Draws a horizontal bar chart into a scene graph: each data row becomes a group of Box primitives
 * laid out along the Y axis, with bar lengths mapped on the X axis. FillSceneGraph chooses a
 * side-by-side or a stacked layout from the Stacked flag. Both paths set the Y axis range from the
 * row and column counts plus spacing, walk the data row by row, and build boxes from series points
 * or from the raw table. Rows with empty points can be passed through InterpolatePrimitives, and
 * boxes are then styled and added to the scene with any chart text labels. Stacked mode also
 * resets the X axis range from stack totals, and ValidateDataForChart rejects stacked data that
 * has both signs.
 */
namespace Infragistics.UltraChart.Core.Layers
{
	using System;
	using System.Collections;
	using System.Drawing.Drawing2D;
	using System.Data;
	using System.Drawing;

	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core.Util;
	using Infragistics.UltraChart.Data.Series;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>
	/// An Layer subclass for adding Bar chart content to the display.
	/// </summary>
	public class BarLayer : ChartLayer
	{
		#region Variables
		/// <summary>
		/// Read from the Stack appearance at the start of each stacked fill; the Complete style
		/// rescales each row so its stack fills the X axis range.
		/// </summary>
		private StackStyle stackStyle;
		#endregion Variables

		#region Methods
		#region Protected Methods
		/// <summary>
		/// Called from both fill paths only when a row had an empty point under an interpolation
		/// null-handling mode; stacked charts use ColumnLayer's stacked interpolation with this
		/// layer's NullHandling.
		/// </summary>
		protected override PrimitiveCollection InterpolatePrimitives(PrimitiveCollection primitives, System.Type type)
		{
			if (this.Stacked)
			{
				return ColumnLayer.InterpolatePrimitivesStacked(this, primitives, type, this.NullHandling);
			}
			return base.InterpolatePrimitives(primitives, type);
		}
		#endregion Protected Methods

		#region Public Methods

		public BarLayer(Infragistics.UltraChart.Resources.IChartComponent component, ChartCore core)
			: base(component, core) { }

		/// <summary>
		/// Falls back to the component's Bar appearance when the base layer has none; both fill
		/// methods cast the result to BarChartAppearance.
		/// </summary>
		public override Infragistics.UltraChart.Resources.Appearance.ChartAppearance GetAppearance()
		{
			Infragistics.UltraChart.Resources.Appearance.ChartAppearance appearance = base.GetAppearance();
			if (appearance != null)
			{
				return appearance;
			}
			return (Infragistics.UltraChart.Resources.Appearance.ChartAppearance)component.GetChartAppearance(Infragistics.UltraChart.Resources.Appearance.ChartAppearanceTypes.Bar);
		}

		/// <summary>
		/// Validates the data in the DataSource for the chart type of the BarLayer
		/// </summary>
		protected override void ValidateDataForChart()
		{
			// Stacking mixed-sign data is rejected: a minimum of -3 with a maximum of 5 makes the
			// data invalid, while a minimum or maximum of exactly 0 keeps it valid.
			base.ValidateDataForChart();
			if (this.Stacked && this.data.GetDataMin() < 0 && this.data.GetDataMax() > 0)
				this.dataIsValid = false;
		}

		/// <summary>
		/// Gets an error message if the Data in the DataSource is Invalid for the chart type of the BarLayer
		/// </summary>
		public override string GetDataInvalidMessage()
		{
			// The stacked message is formatted with "Bar" as its argument; every other case gets
			// the generic message.
			if (this.Stacked)
				return string.Format(Infragistics.UltraChart.Resources.SR.GetString("SR_1030"), "Bar");

			return Infragistics.UltraChart.Resources.SR.GetString("SR_1008");
		}


		/// <summary>
		/// Each path calls the base FillSceneGraph itself before adding bars.
		/// </summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			if (this.Stacked)
				this.FillSceneGraphStacked(scene);
			else
				this.FillSceneGraphRegularAdvance(scene);
		}

		/// <summary>
		/// Side-by-side layout: rows are groups and columns are bars, each bar one Y unit wide. The
		/// running offset adds barSpacing units between bars of a row and seriesSpacing between
		/// rows, so a bar's slot runs from x+offset to x+offset+1 with x = row*colCount+col.
		/// </summary>
		private void FillSceneGraphRegularAdvance(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			Infragistics.UltraChart.Resources.Appearance.DataAppearance dataAppearance = (DataAppearance)component.GetChartAppearance(ChartAppearanceTypes.Data);
			double DataFilterMin = dataAppearance.MinValue;
			double DataFilterMax = dataAppearance.MaxValue;
			bool DataFilterUseMinMax = dataAppearance.UseMinMax;

			BarChartAppearance appearance = (BarChartAppearance)GetAppearance();
			// Stored on the layer so InterpolatePrimitives and the null-handling switches below
			// read the current appearance setting.
			NullHandling = appearance.NullHandling;

			IAdvanceAxis primaryAxis = (IAdvanceAxis)this.Grid["X"];
			IAdvanceAxis secondaryAxis = (IAdvanceAxis)this.Grid["Y"];

			// Without both advance axes no bar can be mapped, so only the base content is drawn.
			if (primaryAxis == null || secondaryAxis == null)
				return;

			int rowCount = data.GetRowCount();
			int colCount = data.GetColumnCount();

			int seriesSpacing = appearance.SeriesSpacing;
			int barSpacing = appearance.BarSpacing;

			// One unit per bar, seriesSpacing between rows, and barSpacing between bars within
			// each row. Example: 2 rows, 3 columns, seriesSpacing 1, barSpacing 2 gives 6 + 1 +
			// 2*2*2 = 15.
			int MaxBase = rowCount * colCount + (rowCount - 1) * seriesSpacing + (colCount - 1) * barSpacing * rowCount;

			switch (secondaryAxis.RangeType)
			{
				case AxisRangeType.Automatic:
					secondaryAxis.Maximum = MaxBase;
					secondaryAxis.Minimum = 0;
					break;
				// RangeMin and RangeMax are read as bar counts (double or int, truncated; any
				// other type gives 0), then split into a row index and a column within that row
				// before the span between them is summed.
				case AxisRangeType.Custom:
					int minSeries = 0;
					// Example with colCount 3: a RangeMin of 7 steps 7 to 4 to 1, ending at
					// minSeries 2 and min 1. A value equal to colCount stays in the current row
					// because the test is strictly greater, and the colCount check keeps the loop
					// finite with no columns.
					int min = 0;

					if (secondaryAxis.RangeMin is double)
					{
						// convert to data units
						min = (int)(double)secondaryAxis.RangeMin;
					}
					else
					{
						if (secondaryAxis.RangeMin is int)
						{
							// convert to data units
							min = (int)secondaryAxis.RangeMin;
						}
					}

					// get starting row
					while (colCount > 0 && min > colCount)
					{
						// skip to the next row
						minSeries++;
						min -= colCount;
					}

					// Starts at the last row index and grows by one for each whole row stepped out
					// of RangeMax.
					int maxSeries = rowCount - 1;
					int max = 0;

					if (secondaryAxis.RangeMax is double)
					{
						// convert to data units
						max = (int)(double)secondaryAxis.RangeMax;
					}
					else
					{
						if (secondaryAxis.RangeMax is int)
						{
							// convert to data units
							max = (int)secondaryAxis.RangeMax;
						}
					}

					// get ending row
					while (colCount > 0 && max > colCount)
					{
						// skip to the next row
						maxSeries++;
						max -= colCount;
					}


					int range = 0;
					int c = min;

					// Between the start and end rows, the first row adds the bars after column c
					// with their spacing, later rows add colCount*(barSpacing+1), and every row
					// adds seriesSpacing; setting c to -1 marks the start row as consumed.
					for (int i = minSeries; i < maxSeries; i++)
					{
						if (c >= 0)
						{
							range += (colCount - c - 1) * (barSpacing + 1);
							c = -1;
						}
						else
							range += colCount * (barSpacing + 1);

						range += seriesSpacing;
					}

					// The end row adds the bars after column max. Example: colCount 3, barSpacing
					// 1, seriesSpacing 0, start row 0 column 0, end row 1 column 0 gives 4 from
					// the loop plus 4 here, so Maximum is 8.
					range += (colCount - max - 1) * (barSpacing + 1);

					secondaryAxis.Maximum = range;
					secondaryAxis.Minimum = 0;
					break;
			}

			object value = null;
			int offset = 0;

			// Each row takes its points from the matching series when the data is a
			// SeriesCollection with enough series; otherwise points are built from the table
			// further down.
			UltraChart.Data.Series.SeriesCollection sc = this.data as UltraChart.Data.Series.SeriesCollection;

			for (int row = 0; row < rowCount; row++)
			{
				ISeries series = null;
				IProvideDataPoints points = null;
				if (sc != null)
					if (sc.Count > row)
					{
						series = sc[row];
						points = series.GetPoints();
					}

				// value records whether the current point carried data and later decides the box's
				// Empty flag, value and caps.
				value = null;
				PrimitiveCollection primitives = new PrimitiveCollection();
				bool interpolate = false;

				for (int col = 0; col < colCount; col++)
				{
					// These keys are read by the keyword replacement in putText when chart text is
					// formatted.
					this.Core.Environment["DATA_COLUMN"] = col;
					this.Core.Environment["DATA_ROW"] = row;
					NumericDataPoint point = null;
					if (points != null)
					{
						point = points[col] as NumericDataPoint;
						if (point != null)
						{
							// DontPlot skips the bar but still advances offset, because continue
							// bypasses the step at the loop's end, leaving a gap; Zero plots a
							// zero-length bar; interpolation modes flag the row for
							// InterpolatePrimitives after the column loop.
							if (point.Empty)
							{
								value = null;

								// since we're at a null point, check the null handling
								// to figure out what should happen next
								switch (this.NullHandling)
								{
									case NullHandling.DontPlot:

										// If the author wants to not plot the null values
										// then continue with the next point, which will
										// display a gap in the chart
										if (col != colCount - 1)
											offset = offset + barSpacing;
										continue;
									case NullHandling.Zero:

										// Since the point should be assumed to be Zero, we
										// are going to treat it as such, and just let the
										// loop repeat.
										this.EmptyValues = true;
										point.Value = 0;
										break;
									case NullHandling.InterpolateSimple:
									case NullHandling.InterpolateCustom:

										// The Author wants to do something fancy here,
										// so we need to indicate that we want an Interpolated
										// chart
										this.EmptyValues = interpolate = true;
										break;
								}

							}
							else
							{
								value = point.Value;
							}
						}
					}

					// x is the bar's index ignoring spacing; adding offset gives its unit position
					// on the Y axis.
					int x = row * colCount + col;

					// A bar is built when either edge of its slot is visible; start maps the upper
					// edge and is used as the rectangle's top, with end - start as its height.
					if (secondaryAxis.ItemVisible(x + 1 + offset) || secondaryAxis.ItemVisible(x + offset))
					{
						int end = (int)System.Math.Round(secondaryAxis.Map((double)(x + offset)));
						int start = (int)System.Math.Round(secondaryAxis.Map((double)(x + offset + 1)));

						// Without a series point one is built from the table: GetObjectValue
						// detects nulls, which get the same null handling as above, and GetValue
						// supplies the number otherwise.
						if (point == null)
						{
							point = new NumericDataPoint();
							value = data.GetObjectValue(row, col);
							point.Label = this.data.GetColumnLabel(col) as string;
							point.Value = 0;
							if (value == null)
							{
								point.Empty = true;
								switch (NullHandling)
								{
									case NullHandling.DontPlot:
										if (col != colCount - 1)
											offset = offset + barSpacing;
										continue;
									case NullHandling.Zero:
										this.EmptyValues = true;
										point.Value = 0;
										break;
									case NullHandling.InterpolateSimple:
									case NullHandling.InterpolateCustom:
										this.EmptyValues = interpolate = true;
										break;
								}

							}
							else
								point.Value = this.data.GetValue(row, col);
						}

						// The baseline is the mapped zero, raised to MapMinimum when zero maps
						// below it.
						int baseValue = System.Math.Max((int)System.Math.Round(primaryAxis.Map(primaryAxis.Zero)), (int)primaryAxis.MapMinimum);

						int map = (int)System.Math.Round(primaryAxis.Map(point.Value));
						Box b = null;

						// Negative values run from their mapped pixel to the baseline and others
						// from the baseline to theirs, so the rectangle is anchored at its lower
						// pixel on either side of zero.
						if (point.Value < 0)
							b = new Box(new Rectangle(map, start, baseValue - map, end - start));
						else
							b = new Box(new Rectangle(baseValue, start, map - baseValue, end - start));

						b.DataPoint = point;
						b.Series = series;

						if (value == null)
						{
							b.Empty = true;
							b.Value = null;
							b.Caps = PCaps.Skin;
						}
						else
						{
							b.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
							b.Value = point.Value;
						}

						b.DataPoint = point;
						b.Row = row;
						b.Column = col;
						b.Chart = this.ChartCore.ChartType;
						b.Layer = this;
						// With the filter on, only values from MinValue to MaxValue inclusive are
						// kept; chart text below is still evaluated for each visible bar.
						if (DataFilterUseMinMax)
						{
							if (DataFilterMin <= point.Value && DataFilterMax >= point.Value)
							{
								primitives.Add(b);
							}
						}
						else
							primitives.Add(b);
						// Each visible ChartText entry matching this row and column adds a label
						// beside the box.
						for (int j = 0; j < appearance.ChartText.Count; j++)
						{
							if ((appearance.ChartText[j].Match(row, col)) && (appearance.ChartText[j].Visible))
								this.putText(b, primitives, appearance.ChartText[j], false);
						}

					}

					// Spacing follows every bar except the last of a row; rows are separated by
					// seriesSpacing instead.
					if (col != colCount - 1)
						offset = offset + barSpacing;
				}

				// The interpolated collection replaces the row's boxes before they are styled.
				if (interpolate)
					primitives = this.InterpolatePrimitives(primitives, typeof(double));

				EmptyAppearance emptyAppearance = this.ChartComponent.GetChartAppearance(ChartAppearanceTypes.Empty) as EmptyAppearance;

				// Empty boxes take the Empty appearance's paint element and line style when
				// enabled, an optional marker, and lose hit testing and tooltips; other boxes,
				// including empty ones when no Empty appearance exists, get the series paint
				// element and full caps.
				foreach (Primitive p in primitives)
				{
					Box b = p as Box;
					if (b != null)
					{
						if (emptyAppearance != null && b.Empty)
						{
							if (emptyAppearance.EnablePE)
								b.PE = emptyAppearance.PE;
							else
								b.PE = this.GetBoxPE(b);

							if (emptyAppearance.EnableLineStyle)
								b.lineStyle = emptyAppearance.LineStyle;

							if (emptyAppearance.PointStyle != null && emptyAppearance.EnablePoint)
							{
								int x;
								// The marker sits at the right edge for boxes starting at or past
								// the zero pixel, otherwise at the left edge, centred vertically.
								if (b.rect.Left >= Math.Floor(primaryAxis.Map(primaryAxis.Zero)))
								{
									x = b.rect.Right;
								}
								else
								{
									x = b.rect.Left;
								}

								PointSet ps;
								DataPoint dp = new DataPoint(x, (b.rect.Top + ((b.rect.Height) / 2)));
								if (emptyAppearance.PointStyle.Icon == SymbolIcon.Character)
								{
									ps = new PointSet(new DataPoint[] { dp }, emptyAppearance.PointStyle.CharacterFont, emptyAppearance.PointStyle.Character);
								}
								else
								{
									ps = new PointSet(new DataPoint[] { dp }, emptyAppearance.PointStyle.Icon, emptyAppearance.PointStyle.IconSize);
								}

								ps.PE = emptyAppearance.PointPE;
								scene.Add(ps);
							}

							b.Caps = PCaps.Skin;
						}
						else
						{
							b.PE = this.GetBoxPE(b);
							b.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
						}
					}
				}
				scene.AddRange((Primitive[])primitives.ToArray(typeof(Primitive)));

				// seriesSpacing separates this row's bars from the next row's.
				offset = offset + seriesSpacing;
			}
		}

		/// <summary>
		/// Stacked layout: each row is one bar whose columns are laid end to end, positive values
		/// growing from zero one way and negative values the other, with barSpacing units between
		/// rows.
		/// </summary>
		private void FillSceneGraphStacked(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			Infragistics.UltraChart.Resources.Appearance.DataAppearance dataAppearance = (DataAppearance)component.GetChartAppearance(ChartAppearanceTypes.Data);
			double DataFilterMin = dataAppearance.MinValue;
			double DataFilterMax = dataAppearance.MaxValue;
			bool DataFilterUseMinMax = dataAppearance.UseMinMax;

			BarChartAppearance appearance = (BarChartAppearance)this.GetAppearance();
			StackAppearance sappearance = (StackAppearance)component.GetChartAppearance(ChartAppearanceTypes.Stack);
			this.stackStyle = sappearance.StackStyle;
			this.NullHandling = appearance.NullHandling;
			double min = data.GetDataMin();
			double max = data.GetDataMax();

			IAdvanceAxis primaryAxis = (IAdvanceAxis)this.Grid["X"];
			IAdvanceAxis secondaryAxis = (IAdvanceAxis)this.Grid["Y"];

			if (primaryAxis == null || secondaryAxis == null)
				return;

			int rowCount = data.GetRowCount();
			int colCount = data.GetColumnCount();

			if (rowCount == 0 || colCount == 0)
				return;

			int barSpacing = appearance.BarSpacing;

			// One unit per row plus barSpacing between rows; 4 rows with barSpacing 1 give 4 + 3 =
			// 7.
			int MaxBase = rowCount + (rowCount - 1) * barSpacing;

			switch (secondaryAxis.RangeType)
			{
				case AxisRangeType.Automatic:
					secondaryAxis.Maximum = MaxBase;
					secondaryAxis.Minimum = secondaryAxis.Zero;
					break;
				// rowCount is non-zero here, which keeps the loops below finite. The range is one
				// unit per counted row plus barSpacing per gap; minSeries 0, maxSeries 3 and
				// barSpacing 2 give 2*3 + 4 = 10.
				case AxisRangeType.Custom:
					int minSeries = 0;
					int min2 = 0;

					if (secondaryAxis.RangeMin is double)
					{
						// convert to data units
						min2 = (int)(double)secondaryAxis.RangeMin;
					}
					else
					{
						if (secondaryAxis.RangeMin is int)
						{
							// convert to data units
							min2 = (int)secondaryAxis.RangeMin;
						}
					}

					// get starting row
					while (min2 > rowCount)
					{
						// skip to the next row
						minSeries++;
						min2 -= rowCount;
					}

					int maxSeries = rowCount - 1;
					int max2 = 0;

					if (secondaryAxis.RangeMax is double)
					{
						// convert to data units
						max2 = (int)(double)secondaryAxis.RangeMax;
					}
					else
					{
						if (secondaryAxis.RangeMax is int)
						{
							// convert to data units
							max2 = (int)secondaryAxis.RangeMax;
						}
					}

					// get ending row
					while (max2 > rowCount)
					{
						// skip to the next row
						maxSeries++;
						max2 -= rowCount;
					}

					// Calculate range
					int range = appearance.BarSpacing * (maxSeries - minSeries);
					range += (maxSeries - minSeries + 1);

					secondaryAxis.Maximum = range;
					secondaryAxis.Minimum = secondaryAxis.Zero;
					break;
			}

			// Overrides any range set earlier with the lowest negative and highest positive stack
			// totals from ColumnLayer.
			primaryAxis.Minimum = ColumnLayer._getLowestNegativeStack(data);
			primaryAxis.Maximum = ColumnLayer._getHighestPositiveStack(data);

			int offset = 0;
			PrimitiveCollection primitives = new PrimitiveCollection();
			UltraChart.Data.Series.SeriesCollection sc = this.data as UltraChart.Data.Series.SeriesCollection;

			for (int row = 0; row < rowCount; row++)
			{
				ISeries series = null;
				IProvideDataPoints points = null;
				if (sc != null)
					if (sc.Count > row)
					{
						series = sc[row];
						points = series.GetPoints();
					}

				// Running positive and negative totals for this row, both starting at the X axis
				// zero.
				object pvalue = primaryAxis.Zero;
				object nvalue = primaryAxis.Zero;

				double pskew = 1.0d, nskew = 1.0d;
				bool adjustForAll = true;

				// Only data spanning both signs clears the flag, which selects separate positive
				// and negative scales below.
				if (!(min >= 0) && !(max <= 0))
				{
					// At least some of the series have values < 0, so adjust for that.
					adjustForAll = false;
				}

				// Complete scales a row so its larger stack fills the axis range: axis 0 to 100
				// and a positive total of 40 give pskew 2.5, so values 10 and 30 end at 25 and
				// 100. A zero total keeps scale 1; mixed signs make the axis symmetric with one
				// scale per side.
				if (this.stackStyle == StackStyle.Complete)
				{
					double range = Math.Abs((double)(primaryAxis.Maximum) - (double)(primaryAxis.Minimum));
					double total = Math.Max(Math.Abs(ColumnLayer._getPositiveStackForRow(data, row)), Math.Abs(ColumnLayer._getNegativeStackForRow(data, row)));

					// adjust for primary data max and min
					pskew = total != 0 ? range / total : 1.0d;
					nskew = pskew;

					if (!adjustForAll)
					{
						double actualMax = Math.Abs(Math.Max((double)(primaryAxis.Minimum), (double)(primaryAxis.Maximum)));

						primaryAxis.Minimum = -actualMax;
						primaryAxis.Maximum = actualMax;

						// We need to use a separate skew modifier for each the Positive and Negative values
						pskew = (double)(primaryAxis.Maximum) / ColumnLayer._getPositiveStackForRow(data, row);
						nskew = (double)(primaryAxis.Minimum) / ColumnLayer._getNegativeStackForRow(data, row);
					}
				}

				// Rows count down from MaxBase: row 0 spans MaxBase to MaxBase-1, and with
				// barSpacing 1 row 1 spans MaxBase-2 to MaxBase-3.
				int start = (int)secondaryAxis.Map(MaxBase - row - offset);
				int end = (int)secondaryAxis.Map(MaxBase - row - offset - 1);
				int height = end - start;

				int ps, ne;

				// Starting pixels for both edges before the first column sets them.
				if (max > 0)
				{
					ps = ne = (int)primaryAxis.MapMinimum;
				}
				else
				{
					ps = ne = (int)primaryAxis.MapMaximum;
				}

				bool interpolate = false;
				for (int col = 0; col < colCount; col++)
				{
					NumericDataPoint point = null;
					if (points != null)
						point = points[col] as NumericDataPoint;

					// Without a series point one is built from the table; it is Empty when
					// GetObjectValue returns null.
					if (point == null)
					{
						point = new NumericDataPoint();
						point.Value = this.data.GetValue(row, col);
						object o = this.data.GetObjectValue(row, col);
						point.Empty = (o == null ? true : false);
					}

					// Zero only flags EmptyValues and keeps the point's value; interpolation modes
					// also mark the row for InterpolatePrimitives.
					if (point.Empty)
					{
						// since we're at a null point, check the null handling
						// to figure out what should happen next
						switch (this.NullHandling)
						{
							case NullHandling.Zero:

								// Since the point should be assumed to be Zero, we
								// are going to treat it as such, and just let the
								// loop repeat.
								this.EmptyValues = true;
								break;
							case NullHandling.InterpolateSimple:
							case NullHandling.InterpolateCustom:

								// The Author wants to do something fancy here,
								// so we need to indicate that we want an Interpolated
								// chart
								this.EmptyValues = interpolate = true;
								break;
						}

					}

					object sum;
					// Positive values stack from pvalue and all others, zero included, from
					// nvalue, each scaled by its skew; ps is the lower pixel and ne the upper.
					// Values 3 then 2 with scale 1 give boxes 0 to 3 and 3 to 5.
					if (point.Value > 0)
					{
						sum = primaryAxis.Add(pvalue, point.Value);
						ps = (int)primaryAxis.Map(primaryAxis.Multiply(pvalue, pskew));
						ne = (int)primaryAxis.Map(primaryAxis.Multiply(sum, pskew));
						pvalue = sum;
					}
					else
					{
						sum = primaryAxis.Add(nvalue, point.Value);
						ne = (int)primaryAxis.Map(primaryAxis.Multiply(nvalue, nskew));
						ps = (int)primaryAxis.Map(primaryAxis.Multiply(sum, nskew));
						nvalue = sum;
					}

					Box box = new Box(new Point(ps, start), ne - ps, height);

					if (point.Empty)
					{
						box.Empty = true;
						box.Value = null;
						box.Caps = PCaps.Skin;
					}
					else
					{
						// The box carries the running total up to this column, not the point's own
						// value.
						box.Value = sum;
						box.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					}

					box.DataPoint = point;
					box.Series = series;
					box.Row = row;
					box.Column = col;
					box.Chart = this.ChartCore.ChartType;
					box.Layer = this;
					box.Path = this.Path;
					box.AccumulatedElementsValue = ColumnLayer.getStackedValueForColumnSeries(this.data, row);
					box.Layer = this;
					primitives.Add(box);
				}

				if (interpolate)
					primitives = this.InterpolatePrimitives(primitives, typeof(double));

				System.Collections.IEnumerator primEnum = primitives.GetEnumerator();

				// With the filter on, a row is shown only when its negative total is at least
				// MinValue and its positive total at most MaxValue; this branch adds no chart
				// text.
				if (DataFilterUseMinMax)
				{
					if (primaryAxis.Compare(DataFilterMin, nvalue) <= 0 && primaryAxis.Compare(DataFilterMax, pvalue) >= 0)
					{
						while (primEnum.MoveNext())
						{
							Box p = (Box)primEnum.Current;
							scene.Add(p);
						}
					}
				}
				else
				{
					while (primEnum.MoveNext())
					{
						Box p = (Box)primEnum.Current;
						scene.Add(p);

						// Stacked labels are laid out inside the box's rectangle.
						for (int i = 0; i < appearance.ChartText.Count; i++)
						{
							if ((appearance.ChartText[i].Match(p.Row, p.Column)) && (appearance.ChartText[i].Visible))
								this.putText(p, scene, appearance.ChartText[i], true);
						}
					}
				}

				EmptyAppearance emptyAppearance = this.ChartComponent.GetChartAppearance(ChartAppearanceTypes.Empty) as EmptyAppearance;

				// Styling runs on the same box instances already added to the scene; under
				// DontPlot, empty boxes take the regular styling branch.
				foreach (Box b in primitives)
				{
					if (emptyAppearance != null && b.Empty && this.NullHandling != NullHandling.DontPlot)
					{
						if (emptyAppearance.EnablePE)
							b.PE = emptyAppearance.PE;
						else
							b.PE = this.GetBoxPE(b);

						if (emptyAppearance.EnableLineStyle)
							b.lineStyle = emptyAppearance.LineStyle;

						if (emptyAppearance.PointStyle != null && emptyAppearance.EnablePoint)
						{
							int x;
							NumericDataPoint boxpt = b.DataPoint as NumericDataPoint;

							// determine if pos/neg.
							if (boxpt != null)
							{
								// The marker goes at the right edge for non-negative values and
								// the left edge for negative ones.
								if (boxpt.Value >= 0)
									x = b.rect.Right;
								else
									x = b.rect.Left;
							}
							else
							{
								x = b.rect.Right;
							}


							PointSet pointSet;
							DataPoint dp = new DataPoint(x, (b.rect.Top + ((b.rect.Height) / 2)));
							if (emptyAppearance.PointStyle.Icon == SymbolIcon.Character)
							{
								pointSet = new PointSet(new DataPoint[] { dp }, emptyAppearance.PointStyle.CharacterFont, emptyAppearance.PointStyle.Character);
							}
							else
							{
								pointSet = new PointSet(new DataPoint[] { dp }, emptyAppearance.PointStyle.Icon, emptyAppearance.PointStyle.IconSize);
							}

							pointSet.PE = emptyAppearance.PointPE;
							scene.Add(pointSet);
						}

						b.Caps = PCaps.Skin;
					}
					else
					{
						b.PE = this.GetBoxPE(b);
						b.Caps = PCaps.HitTest | PCaps.Skin | PCaps.Tooltip;
					}
				}

				// The collection is reused for the next row.
				primitives.Clear();

				offset = offset + barSpacing;
			}
		}

		#endregion Public Methods
		#endregion Methods

		#region Implementation

		/// <summary>
		/// Gets the appropriate paint element for the current box, factoring in the
		/// ChartType appearance in use by the layer.
		/// </summary>
		private PaintElement GetBoxPE(Box box)
		{
			// Passing the box's data point and series lets GetPE apply per-series appearance.
			return this.GetPE(box, box.DataPoint, box.Series);
		}

		/// <summary>
		/// Provides a mechanism to render the chart's text element 1 time based on setting.
		/// </summary>
		/// <param name="b1">Box used to render label</param>
		/// <param name="scene">Collection of objects to render</param>
		/// <param name="chartTextAppearance">Setting for how the text element should appear</param>
		/// <param name="stacked">Determines if chart is stacked</param>
		private void putText(Box b1, IList scene, ChartTextAppearance chartTextAppearance, bool stacked)
		{
			// DATA_VALUE_ITEM and ITEM_LABEL are set only when the box has a data point, so
			// otherwise earlier values stay in the environment for keyword replacement.
			int x = 0;
			int y = 0;
			string temp = chartTextAppearance.ItemFormatString;
			this.ChartCore.Environment["DATA_VALUE"] = b1.Value;

			if (b1.DataPoint != null)
			{
				NumericDataPoint ndp = b1.DataPoint as NumericDataPoint;
				if (ndp != null)
					this.ChartCore.Environment["DATA_VALUE_ITEM"] = ndp.Value;
				this.ChartCore.Environment["ITEM_LABEL"] = b1.DataPoint.Label;
			}
			string temp1 = LabelFormatter.replaceKeywords(this.Core.Environment, temp);
			SizeF temp2 = Platform.GetStringSizePixels(temp1, chartTextAppearance.ChartTextFont);
			int offset = (int)temp2.Width;

			LabelStyle labelStyle = new LabelStyle();
			labelStyle.Font = chartTextAppearance.ChartTextFont;
			labelStyle.FontColor = chartTextAppearance.FontColor;
			labelStyle.VerticalAlign = chartTextAppearance.VerticalAlign;
			labelStyle.HorizontalAlign = chartTextAppearance.HorizontalAlign;
			labelStyle.ClipText = false;

			Text textPrimitive;
			if (stacked)
			{
				// Stacked text is placed within the box's rectangle using the label style's
				// alignment.
				textPrimitive = new Text(b1.rect, temp1, labelStyle);
			}
			else
			{
				// Non-stacked text is anchored at the box's right edge: Near ends it one pixel
				// inside, Center starts at the edge, Far starts one text width plus a pixel past
				// it. Near and Center clamp at 0.
				switch (chartTextAppearance.HorizontalAlign)
				{
					case StringAlignment.Near:
						x = Math.Max(b1.rect.X + b1.rect.Width - offset - 1, 0);
						break;
					case StringAlignment.Center:
						x = Math.Max(b1.rect.X + b1.rect.Width, 0);
						break;
					case StringAlignment.Far:
						x = Math.Max(b1.rect.X + b1.rect.Width, 0) + offset + 1;
						break;
				}
				// Near, Center and Far pick the box's top, middle or bottom.
				switch (chartTextAppearance.VerticalAlign)
				{
					case StringAlignment.Near:
						y = b1.rect.Y;
						break;
					case StringAlignment.Center:
						y = b1.rect.Y + b1.rect.Height / 2;
						break;
					case StringAlignment.Far:
						y = b1.rect.Y + b1.rect.Height;
						break;
				}
				Point loc = new Point(x, y);
				textPrimitive = new Text(loc, temp1, labelStyle);
			}

			scene.Add(textPrimitive);
		}
		#endregion Implementation
	}
}
