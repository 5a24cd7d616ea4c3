using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Core.Layers {
	/// <summary>
	/// Abstract layer that does some initial processing on behalf of the derived layers
	/// </summary>
	/// <remarks>
	/// This layer takes the data and converts it to a collection of primitives.
	/// </remarks>
	/// <exception cref="InvalidDataException">The data is invalid in the context of the chart</exception>
	[Serializable()]
	public abstract class ChartLayer : Layer {
        #region Member Variables

        private static Hashtable ChartTypesForChartLayerTypes;
        private static Hashtable ChartTypesForChartLayerTypesStacked;
        private Infragistics.UltraChart.Shared.Styles.NullHandling _nullHandling;
        private bool _hasEmptyValues = false;
		private bool stacked = false;

        #endregion Member Variables

        #region Class Constructors

		static ChartLayer() {
			ChartLayer.ChartTypesForChartLayerTypes = new Hashtable();
			ChartLayer.ChartTypesForChartLayerTypesStacked = new Hashtable();

			// Maps each layer class to the chart type used for its primitives inside a composite
			// chart.
			ChartTypesForChartLayerTypes.Add(typeof(AreaLayer),			ChartType.AreaChart);
			ChartTypesForChartLayerTypes.Add(typeof(BarLayer),			ChartType.BarChart);
			ChartTypesForChartLayerTypes.Add(typeof(BubbleLayer),		ChartType.BubbleChart);
			ChartTypesForChartLayerTypes.Add(typeof(CandleLayer),		ChartType.CandleChart);
			ChartTypesForChartLayerTypes.Add(typeof(ColumnLayer),		ChartType.ColumnChart);
			ChartTypesForChartLayerTypes.Add(typeof(DoughnutLayer),		ChartType.DoughnutChart);
			ChartTypesForChartLayerTypes.Add(typeof(GanttLayer),		ChartType.GanttChart);
			ChartTypesForChartLayerTypes.Add(typeof(HeatMapLayer),		ChartType.HeatMapChart);
			ChartTypesForChartLayerTypes.Add(typeof(LineLayer),			ChartType.LineChart);
			ChartTypesForChartLayerTypes.Add(typeof(ParetoLayer),		ChartType.ParetoChart);
			ChartTypesForChartLayerTypes.Add(typeof(PieLayer),			ChartType.PieChart);
			ChartTypesForChartLayerTypes.Add(typeof(PolarLayer),		ChartType.PolarChart);
			ChartTypesForChartLayerTypes.Add(typeof(RadarLayer),		ChartType.RadarChart);
			ChartTypesForChartLayerTypes.Add(typeof(ScatterLayer),		ChartType.ScatterChart);
			ChartTypesForChartLayerTypes.Add(typeof(ProbabilityLayer),	ChartType.ProbabilityChart);
			ChartTypesForChartLayerTypes.Add(typeof(SplineAreaLayer),	ChartType.SplineAreaChart);
			ChartTypesForChartLayerTypes.Add(typeof(SplineLayer),		ChartType.SplineChart);
			ChartTypesForChartLayerTypes.Add(typeof(StepLineLayer),		ChartType.StepLineChart);

			// Only these layer types have a stacked chart type; other stacked layers use their
			// plain type.
			ChartTypesForChartLayerTypesStacked.Add(typeof(AreaLayer),			ChartType.StackAreaChart);
			ChartTypesForChartLayerTypesStacked.Add(typeof(BarLayer),			ChartType.StackBarChart);
			ChartTypesForChartLayerTypesStacked.Add(typeof(ColumnLayer),		ChartType.StackColumnChart);
			ChartTypesForChartLayerTypesStacked.Add(typeof(LineLayer),			ChartType.StackLineChart);
			ChartTypesForChartLayerTypesStacked.Add(typeof(SplineAreaLayer),	ChartType.StackSplineAreaChart);
			ChartTypesForChartLayerTypesStacked.Add(typeof(SplineLayer),		ChartType.StackSplineChart);
		}

		/// <summary>
		/// Creates a chart layer for the given component and core
		/// </summary>
		/// <param name="component"></param>
		/// <param name="core"></param>
		protected ChartLayer(IChartComponent component, ChartCore core) : base(component, core) {
			if (core != null) {
				// The layer ID is the chart type number as at least two digits, e.g. 5 becomes
				// "05".
				this.LayerID = ((int)core.ChartType).ToString("D2");
			}
		}

		#endregion Class Constructors

		#region Properties

		/// <summary>
		/// EmptyValues - true if this chart contains findEmptyValues
		/// </summary>
		protected internal bool EmptyValues {
			get { return this._hasEmptyValues;  }

			set { this._hasEmptyValues = value; }
		}


		/// <summary>
		/// HasEmptyValues - true if this chart contains findEmptyValues
		/// </summary>
		public bool HasEmptyValues {
			get { return this.EmptyValues; }
		}


		/// <summary>
        /// NullHandling. Specifies how this chart should handle data points containing Null values in the one or more dimensions of the data.
		/// </summary>
        protected Infragistics.UltraChart.Shared.Styles.NullHandling NullHandling {
			get { return this._nullHandling;  }

			set { this._nullHandling = value; }
		}

		/// <summary>
		/// Stacked - true if this layer is displayed as a stacked chart
		/// </summary>
		public bool Stacked {
			get { return this.stacked; }

			set { this.stacked = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Draws the invalid message on the given scene
		/// </summary>
		/// <param name="scene"></param>
		/// <param name="message"></param>
		protected internal void DrawInvalidMessage(SceneGraph scene, string message) {
            Text warning = new Text(this.GetInnerBounds(),
                message,
                new LabelStyle());
            warning.labelStyle.FontSizeBestFit = true;
            warning.labelStyle.WrapText = true;
            warning.labelStyle.FontColor = Color.Red;
            scene.Add(warning);
        }

		/// <summary>
		/// Calls <see cref="Data.Series.SeriesCollection.GetDataMinimum"/> and <see cref="Data.Series.SeriesCollection.GetDataMaximum"/> to determine if <see cref="Data.Series.SeriesCollection"/> coantains both positive and negative values.
		/// </summary>
		/// <param name="seriesCol"><see cref="SeriesCollection"/> to validate.</param>
		/// <returns>True if <see cref="SeriesCollection"/> is valid for display in a stacked chart, i.e. contains no mixed positive and negative values; otherwise false.</returns>
		protected internal bool ValidateSeriesCollectionForStackedChart(SeriesCollection seriesCol) {
			object dataMin = seriesCol.GetDataMinimum(AxisDataType.Numeric);
			object dataMax = seriesCol.GetDataMaximum(AxisDataType.Numeric);

			double dataMinDoubleVal = Double.NaN;
			double dataMaxDoubleVal = Double.NaN;

			if (dataMin is double) dataMinDoubleVal = (double)dataMin;
			if (dataMax is double) dataMaxDoubleVal = (double)dataMax;

			// A NaN minimum or maximum makes the product NaN, so non-double extremes count as
			// invalid for stacking. A zero extreme passes.
			return dataMinDoubleVal * dataMaxDoubleVal >= 0;
		}


		#endregion Methods

		#region [Virtual] Implemented Methods

		/// <summary>
		/// Set the color model for this layer
		/// </summary>
		/// <param name="clrMdl"></param>
		public void SetColorModel(IColorModel clrMdl) {
			this.colorModel = clrMdl;
		}

		/// <summary>
		/// Set the color model for this layer
		/// </summary>
		/// <returns></returns>
		public IColorModel GetColorModel() {
			return this.colorModel;
		}

		/// <summary>
		/// Sets the data into this layer
		/// </summary>
		/// <param name="data"></param>
		public override void SetData(IChartData data) {
			base.SetData(data);
			if (data is ChartDataFilter) {
				// A filtered data source needs its filter set up after the base layer stores the
				// data.
				this.SetupDataFilter();
			}
		}


		/// <summary>
		/// Fills a scene with primitives
		/// </summary>
		/// <param name="scene"></param>
		public override void FillSceneGraph(SceneGraph scene) {
			base.FillSceneGraph(scene);

			// reset EmptyValues for non-pareto charts
			if (!(this is ParetoLayer)) this.EmptyValues = false;
		}

		/// <summary>
		/// Validate that the data is appropriate for the chart
		/// </summary>
		protected override void ValidateDataForChart() {
			// Data with no columns or no rows is invalid.
			if (this.data == null || this.data.GetColumnCount() < 1 ||	this.data.GetRowCount() < 1) {
				this.dataIsValid = false;
			}
			else {
				this.dataIsValid = true;
			}
		}

		/// <summary>
		/// Returns flag indicating if the data is valid
		/// </summary>
		/// <returns>True or false</returns>
		public bool IsDataValidForChart() {
			// Demo data is always treated as valid, skipping the row and column check.
			if (this.data is ChartDemoData) {
				return true;
			}
			else {
				this.ValidateDataForChart();
			}
			return this.dataIsValid;
		}

		/// <summary>
		/// Returns a message indicating that the data is invalid
		/// </summary>
		/// <returns>A message explaining what is wrong</returns>
		public override string GetDataInvalidMessage() {
			return SR.GetString("SR_1011");
		}


		/// <summary>
		/// Interpolates the values
		/// </summary>
		/// <param name="primitives">The primitives to interpolate</param>
		/// <param name="type">The type of value that is stored in the values variable</param>
		/// <returns>an event object with the interpolated values</returns>
		/// <remarks>
		/// If type is double, values is a double [].
		/// If type is double[], values is a double[0..n-1, 0..m-1].
		/// If type is object, values is an object [0..n-1].
		/// If type is object[], values is an object [0..n-1, 0..m-1].
		/// </remarks>
		protected internal virtual InterpolateValuesEventArgs InterpolateValues(PrimitiveCollection primitives, Type type, int arrayWidth) {
			// Determines the array size, populates the arrays with the
			//		primitive values and collects the indexes of null values
			//		into the EventArgs.  The null values are then either
			//		interpolated by the client (custom interpolation) or by
			//		averaging the surrounding values (simple interpolation).
			//		In the designer simple interpolation is always used.

			InterpolateValuesEventArgs e = new InterpolateValuesEventArgs();
			e.Type = type;

			// Initialize the size of the values argument accordingly
			if (type == typeof(double)) {
				// The shape of Values must match Type: one slot per primitive for double, a
				// [count, arrayWidth] matrix otherwise. Other Types leave Values null and the
				// SetValue calls below would fail.
				e.Values = new object[primitives.Count];
			}
			else if (type == typeof(double[]) || type == typeof(object[])) {	// this handles numeric/time values
				e.Values = new object[primitives.Count,arrayWidth];
			}

			ArrayList nullIndexes = new ArrayList();
			for (int i = 0; i < primitives.Count; i++) {
				Primitive p = primitives[i];

				Array array = p.Value as Array;

				if (array != null) {
					// this is a two or three valued array
					#region Two or three valued array

					switch (array.Length) {
						#region Two valued array
						case 2:
							// this is a two valued array - this must be a x, y dimensional chart
							object x = array.GetValue(0);
							object y = array.GetValue(1);
							e.Values.SetValue(x, i, 0); // set the x
							e.Values.SetValue(y, i, 1); // set the y

							if (x == null || y == null) {
								nullIndexes.Add(i);
							}
							break;
						#endregion Two valued array

						case 3:
						default:
							// Arrays of three or more values are read as x, y, z only when
							// arrayWidth is 3. Otherwise this is numeric/time scatter data and
							// only the value at index 1 is kept, in a one-dimensional slot.
							if (arrayWidth == 3) {
								// this is a three valued array - this must be a x, y, z dimensional chart
								object a = array.GetValue(0);
								object b = array.GetValue(1);
								object c = array.GetValue(2);
								e.Values.SetValue(a, i, 0); // set the x
								e.Values.SetValue(b, i, 1); // set the y
								e.Values.SetValue(c, i, 2); // set the z

								if (a == null || b == null || c == null) {
									// no values, add the index to the null value indexes collection for
									// this variable
									nullIndexes.Add(i);
								}
							}
							else {
								// numeric / time scatter
								object a;
								// When the numeric slot is null, the NumericTimeDataPoint in the
								// third slot supplies the number instead.
								if (array.GetValue(1) == null && array.GetValue(2) is NumericTimeDataPoint) {
									a = ((NumericTimeDataPoint)array.GetValue(2)).NumericValue;
								}
								else {
									a = array.GetValue(1);
								}
								e.Values.SetValue(a, i);

								if (a == null) {
									nullIndexes.Add(i);
								}
							}

							break;
					}
					#endregion Two or three valued array
				}
				else {
					// single value
					#region Single value


					// if primitive is null set it to null
					if (p == null || p.Empty) {
						nullIndexes.Add(i);
						e.Values.SetValue(null, i);
					}
					else {
						e.Values.SetValue(p.Value, i);
					}
					#endregion Single value
				}
			}


			// NullValueIndices lists the rows with any null part, in ascending order, for the
			// handler to fill.
			e.NullValueIndices = new int[nullIndexes.Count];
			nullIndexes.CopyTo(e.NullValueIndices);


            Infragistics.UltraChart.Shared.Styles.NullHandling l_nullHandling = this.NullHandling;

            // In the designer the host's handler cannot run, so custom interpolation is replaced
            // by simple averaging there.
            if (l_nullHandling == NullHandling.InterpolateCustom && this.ChartComponent.IsDesignMode())
            {
                l_nullHandling = NullHandling.InterpolateSimple;
            }

            switch (l_nullHandling)
            {
				case Shared.Styles.NullHandling.InterpolateCustom:
					// Fire the event to invoke the cleint code
					this.ChartComponent.OnInterpolateValues(e);
					break;
				// Any NullHandling other than InterpolateCustom, including unknown values, falls
				// through to simple averaging.
				default:
				case Shared.Styles.NullHandling.InterpolateSimple:
					e.Values = InterpolateSimple(e);
					break;
			}

			return e;
		}


		/// <summary>
		/// Interpolate the primitives using the default interpolation scheme
		/// </summary>
		/// <param name="primitives"></param>
		/// <param name="type">The type of value that is stored in the values variable</param>
		/// <returns>a collection of interpolated primitives</returns>
		/// <remarks>
		/// If type is double, values is a double [].
		///	If type is double[], values is a double[0..n-1, 0..m-1].
		///	If type is object, values is an object [0..n-1, 0..m-1].
		///	If type is object[], values is an object [0..n-1, 0..m-1].
		///	</remarks>
		protected virtual PrimitiveCollection InterpolatePrimitives(PrimitiveCollection primitives, Type type) {	
            return InterpolatePrimitives(primitives, type, 1);            
		}

		private ChartType GetChartTypeForCompositeChart() {
			Type layerType = this.GetType();
			// The stacked table is tried first only when Stacked is set; layer types without an
			// entry fall back to the plain table, then to Composite.
			if (this.Stacked && ChartLayer.ChartTypesForChartLayerTypesStacked.ContainsKey(layerType) && ChartLayer.ChartTypesForChartLayerTypesStacked[layerType] is ChartType)
				return (ChartType)ChartLayer.ChartTypesForChartLayerTypesStacked[layerType];
			if (ChartLayer.ChartTypesForChartLayerTypes.ContainsKey(layerType) && ChartLayer.ChartTypesForChartLayerTypes[layerType] is ChartType)
				return (ChartType)ChartLayer.ChartTypesForChartLayerTypes[layerType];

			return ChartType.Composite;
		}


		internal static InterpolateValuesEventArgs InterpolateNumericTimeValues(PrimitiveCollection primitives, Type type, ChartLayer layer) {

			InterpolateValuesEventArgs e = new InterpolateValuesEventArgs();
			e.Type = type;
			e.Values = new object[primitives.Count,2];

			ArrayList nullIndexes = new ArrayList();
			for (int i = 0; i < primitives.Count; i++) {
				// Null primitives are skipped and their rows stay null without being listed as
				// null indices.
				if (primitives[i] != null) {
					int row = primitives[i].Row;

					object timeValue = null;
					object numericValue = null;

					// we need to check the datapoint first to allow for places
					// where we call this function with a primitives collection from which
					// we have stripped some primitives.  this occurs in the PieLayer.
					if (primitives[i].DataPoint != null && primitives[i].DataPoint is NumericTimeDataPoint) {
						// grab the values from the numeric time datapoint
						NumericTimeDataPoint numTimeDP = (NumericTimeDataPoint)primitives[i].DataPoint;

						// An empty data point leaves both values null, so its index is reported as
						// a null value.
						if (!numTimeDP.Empty) {
							timeValue = numTimeDP.TimeValue;
							numericValue = numTimeDP.NumericValue;
						}
					}
					else {
						// fall back onto the data source
						timeValue = layer.data.GetObjectValue(row, 0);
						numericValue = layer.data.GetObjectValue(row, 1);
					}

					e.Values.SetValue(timeValue, i, 0);
					e.Values.SetValue(numericValue, i, 1);

					if (timeValue == null || numericValue == null) {
						nullIndexes.Add(i);
					}
				}
			}

			// compact indexes
			e.NullValueIndices = (int[])nullIndexes.ToArray(typeof(int));

            Infragistics.UltraChart.Shared.Styles.NullHandling l_nullHandling = layer.NullHandling;

            if (l_nullHandling == NullHandling.InterpolateCustom && layer.ChartComponent.IsDesignMode())
            {
                l_nullHandling = NullHandling.InterpolateSimple;
            }

            switch (l_nullHandling)
            {
				case Shared.Styles.NullHandling.InterpolateCustom:
					// Fire the event to invoke the cleint code
					layer.ChartComponent.OnInterpolateValues(e);
					break;
				default:
				case Shared.Styles.NullHandling.InterpolateSimple:
					e.Values = layer.InterpolateSimple(e);
					break;
			}

            return e;
		}


        /// <summary>
		/// Interpolates the primitive using a delegate specific method for each subclass
		/// </summary>
		/// <param name="primitives">the original collection of primitives</param>
		/// <param name="type">The type of value that is stored in the values variable</param>
		/// <returns>a collection of interpolated primitives</returns>
		/// <remarks>
		///	If type is double, values is a double [].
		///	If type is double[], values is a double[0..n-1, 0..m-1].
		///	If type is object, values is an object [0..n-1, 0..m-1].
		///	If type is object[], values is an object [0..n-1, 0..m-1].			
		///	</remarks>
		protected virtual PrimitiveCollection InterpolatePrimitives(PrimitiveCollection primitives, Type type, int arrayWidth) {
			// Values come back with nulls filled, unless custom handling left them, so the null
			// checks below keep the original primitive in that case.
			InterpolateValuesEventArgs fixedDataSource = InterpolateValues(primitives,type,arrayWidth);

			PrimitiveCollection prims = new PrimitiveCollection();

			IAdvanceAxis x = Grid["X"] as IAdvanceAxis;
			IAdvanceAxis y = Grid["Y"] as IAdvanceAxis;
			IAdvanceAxis x2 = Grid["X2"] as IAdvanceAxis;
			IAdvanceAxis y2 = Grid["Y2"] as IAdvanceAxis;

			object yPosPatch = null;

			for (int i = 0 ; i < primitives.Count ; i++) {
				Primitive prim = null;
				Point pt;

				// Every primitive in a composite chart is of the ChartType.Composite that we need to convert to
				// the actual ChartTypes we're interested in to be able to create the correct kind of primitive.

				ChartType chart;
				// Composite primitives carry ChartType.Composite; the real type comes from this
				// layer's class and Stacked flag.
				if(primitives[i].Chart == ChartType.Composite)
					chart = GetChartTypeForCompositeChart();
				else
					chart = primitives[i].Chart;

				switch (chart) {
					case ChartType.LineChart:	// code duplicated in SplineLayer and StepLineLayer.
					case ChartType.SplineChart:
					case ChartType.StackLineChart:
					case ChartType.StackSplineChart: {
					// TimeAxis sets negative ranges when you call Map, 
					// So we need to still do old method of calling Map to set the negative range.
					if (x is TimeAxis)
					{
						object s1 = fixedDataSource.Values.GetValue(i, 0);
						object s2 = fixedDataSource.Values.GetValue(i, 1);
						if (s1 != null && s2 != null)
						{
							pt = new Point((int)(x as IMapWindow).Map(s1), (int)((y as IMapWindow).Map(s2)));
							prim = new DataPoint(pt);
						}
						else
						{
							prim = primitives[i];
						}
					}
					else
					{
						yPosPatch = fixedDataSource.Values.GetValue(i);
						if (yPosPatch != null)
						{
							// Without a time axis the row index i is the x position and the single
							// value is y.
							pt = new Point((int)(x as IMapWindow).Map(i), (int)((y as IMapWindow).Map(yPosPatch)));
							prim = new DataPoint(pt);
						}
						else
						{
							prim = primitives[i];
						}
					}
					break;
				}
					case ChartType.AreaChart:   // code duplicated in SplineAreaLayer, StepAreaLayer
					case ChartType.SplineAreaChart:
					case ChartType.StackAreaChart:
					case ChartType.StackSplineAreaChart:
					// TimeAxis sets negative ranges when you call Map, 
					// So we need to still do old method of calling Map to set the negative range.
					if (x is TimeAxis || type == typeof(object[]))
					{
						object s1 = fixedDataSource.Values.GetValue(i, 0);
						object s2 = fixedDataSource.Values.GetValue(i, 1);
						if (s1 != null && s2 != null)
						{
							object xValue;
							// A set label axis places points by row index even when an x value
							// exists.
							if (x is SetLabelAxis)
							{
								xValue = i;
							}
							else
							{
								xValue = s1;
							}
							pt = new Point((int)(x as IMapWindow).Map(xValue), (int)((y as IMapWindow).Map(s2)));
							prim = new DataPoint(pt);
						}
						else
						{
							prim = primitives[i];
						}
					}
					else
					{
						yPosPatch = fixedDataSource.Values.GetValue(i);
						if (yPosPatch != null)
						{
							pt = new Point((int)(x as IMapWindow).Map(i), (int)((y as IMapWindow).Map(yPosPatch)));
							prim = new DataPoint(pt);
						}
						else
						{
							prim = primitives[i];
						}
					}
					break;
				case ChartType.ParetoChart: {	// These 2 cases are the same, it mereley is done seperately when in a composite setting
						prim = primitives[i];
						prim.Value = fixedDataSource.Values.GetValue(i);
						break;
					}
				case ChartType.ColumnChart:   // code duplicated in BarLayer, StackBarLayer, StackColumnLayer
				case ChartType.BarChart:
				case ChartType.StackBarChart:
				case ChartType.StackColumnChart: {
						Box box = (primitives[i] as Box);
						if (box != null) {

							yPosPatch = fixedDataSource.Values.GetValue(i);
							if (yPosPatch == null) {
								// this case means that the value for position i is null
								prim = primitives[i];
								break;
							}
							double left = 0, top = 0, width = 0, height = 0;
							switch (chart) {
								case ChartType.ColumnChart:
								case ChartType.StackColumnChart:
								// ParetoChart can never reach this switch since the outer switch
								// handles it separately.
								case ChartType.ParetoChart: {
										left = box.rect.Left;
										width = box.rect.Width;

										// The bar runs from the zero line to the value, so top is
										// always the smaller screen coordinate and height stays
										// non-negative; e.g. zero at 200 and value at 150 give top
										// 150, height 50.
										double vLine = (y as IMapWindow).Map((y as IAdvanceAxis).Zero);
										double nPos = (y as IMapWindow).Map(yPosPatch);

										if (nPos <= vLine) {
											top = nPos;
											height = vLine - top;
										}
										else {
											top = vLine;
											height = nPos - vLine;
										}
										break;
									}
								default: {
										top = box.rect.Top;
										height = box.rect.Height;
										double vLine = (x as IMapWindow).Map((x as IAdvanceAxis).Zero);
										double nPos = (x as IMapWindow).Map(yPosPatch);
										// Horizontal bars grow from the zero line on x; width is
										// kept non-negative whichever side the value falls on.
										if (nPos >= vLine) {
											left = vLine;
											width = nPos - vLine;
										}
										else {
											left = nPos;
											width = vLine - nPos;
										}
										break;
									}
							}

							prim = new Box(new Rectangle((int)left, (int)top, (int)width, (int)height));
						}

						break;
				}
				case ChartType.BubbleChart: {
						object s1 = fixedDataSource.Values.GetValue(i, 0);
						object s2 = fixedDataSource.Values.GetValue(i, 1);
						object boxSize = fixedDataSource.Values.GetValue(i, 2);
						if (s1 != null && s2 != null && boxSize != null) {
							// Bubble size is mapped through the Y2 axis, so Y2 must be set up
							// before this runs.
							int nSize = (int)((y2 as IMapWindow).Map(boxSize));
							pt = new Point((int)((x as IMapWindow).Map(s1)), (int)((y as IMapWindow).Map(s2)));
							BubbleChartAppearance bca = null;
							// A layer in a composite chart uses its own appearance, otherwise the
							// chart-wide bubble appearance is used.
							if (this.ChartCore.ChartType == ChartType.Composite)
								bca = this.GetAppearance() as BubbleChartAppearance;
							if (bca == null)
								bca = ChartComponent.GetChartAppearance(ChartAppearanceTypes.Bubble) as BubbleChartAppearance;

							prim = BubbleLayer.GetShape(bca.BubbleShape, nSize, pt);
							prim.PE = primitives[i].PE;
							((PrimitiveShape)prim).lineStyle = ((PrimitiveShape)primitives[i]).lineStyle;
						}
						else {
							prim = primitives[i];
						}
						break;
					}
				case ChartType.ScatterChart:
				case ChartType.ProbabilityChart: {
						object s1 = fixedDataSource.Values.GetValue(i, 0);
						object s2 = fixedDataSource.Values.GetValue(i, 1);
						if (s1 != null && s2 != null) {
							pt = new Point((int)((x as IMapWindow).Map(s1)), (int)((y as IMapWindow).Map(s2)));
							prim = new DataPoint(pt);
						}
						else {
							prim = primitives[i];
						}
						break;
					}
				case ChartType.ColumnLineChart: {
						yPosPatch = fixedDataSource.Values.GetValue(i);
						if (yPosPatch != null) {
							if (primitives[i] is Box) {
								Rectangle r = ((Box)primitives[i]).rect;
								double left = r.Left, width = r.Width;

								double vLine = (y as IMapWindow).Map((y as IAdvanceAxis).Zero);
								double nPos = (y as IMapWindow).Map(yPosPatch);

								double top, height;
								if (nPos <= vLine) {
									top = nPos;
									height = vLine - top;
								}
								else {
									top = vLine;
									height = nPos - vLine;
								}
								prim = new Box(new Rectangle((int)left, (int)top, (int)width, (int)height));
							}
							else if (primitives[i] is DataPoint) {
								// Line points of a column-line chart are mapped on the secondary
								// axes X2 and Y2 by row index.
								prim = new DataPoint((int)(x2 as IMapWindow).Map(i),
									(int)(y2 as IMapWindow).Map(fixedDataSource.Values.GetValue(i)));
							}
						}
						else {
							prim = primitives[i];
						}
						break;
					}
				case ChartType.ScatterLineChart: {
						if (primitives[i] is DataPoint) {
							if (primitives[i].Value is double) {
								yPosPatch = fixedDataSource.Values.GetValue(i);
								if (yPosPatch != null) {
									prim = new DataPoint((int)(x2 as IMapWindow).Map(i), (int)(y2 as IMapWindow).Map(yPosPatch));
								}
								else {
									prim = primitives[i];
								}
							}
							else if (primitives[i].Value is Array) {
								object s1 = fixedDataSource.Values.GetValue(i, 0);
								object s2 = fixedDataSource.Values.GetValue(i, 1);
								if (s1 != null && s2 != null) {
									pt = new Point((int)((x as IMapWindow).Map(s1)), (int)((y as IMapWindow).Map(s2)));
									prim = new DataPoint(pt);
								}
								else {
									prim = primitives[i];
								}
							}
						}
						break;
					}
				case ChartType.StepLineChart:
				case ChartType.StepAreaChart: {
						#region Step Line
						object s1 = fixedDataSource.Values.GetValue(i, 0);
						object s2 = fixedDataSource.Values.GetValue(i, 1);
						if (s1 != null && s2 != null) {
							pt = new Point((int)(x as IMapWindow).Map(s1), (int)((y as IMapWindow).Map(s2)));
							prim = new DataPoint(pt);
						}
						else {
							prim = primitives[i];
						}
						break;
						#endregion Step Line
					}
				case ChartType.PolarChart: {
						// specific to the Polar layer
						PolarLayer polLayer = this as PolarLayer;
						if (polLayer != null) {
							object oxValue = fixedDataSource.Values.GetValue(i, 0);
							object oyValue = fixedDataSource.Values.GetValue(i, 1);

							// Convert non-double values to doubles where possible
							if (oxValue != null && !(oxValue is double)) {
								double tmp = double.NaN;
								if (Double.TryParse(oxValue.ToString(), System.Globalization.NumberStyles.Any, null, out tmp))
									oxValue = tmp;
							}
							if (oyValue != null && !(oyValue is double)) {
								double tmp = double.NaN;
								if (Double.TryParse(oyValue.ToString(), System.Globalization.NumberStyles.Any, null, out tmp))
									oyValue = tmp;
							}

							if (oxValue != null && oyValue != null && 
								oxValue is double && oyValue is double) {

								// The y axis maps to a radius and the x axis to an angle in
								// radians, measured from the resolved center.
								double radius = Math.Abs((y as IMapWindow).Map(oyValue));
								double theta = (x as IMapWindow).Map(oxValue);
								int ix = polLayer.CenterResolved.X + (int)(radius * Math.Cos(theta));
								int iy = polLayer.CenterResolved.Y + (int)(radius * Math.Sin(theta));
								pt = new Point(ix, iy);
								prim = new DataPoint(pt);
							}
							else {
								prim = primitives[i];
							}
						}
						break;
					}
				case ChartType.RadarChart: {
						// specific to the Radar layer
						prim = primitives[i];
						prim.Value = fixedDataSource.Values.GetValue(i);
						break;
					}
				}


				// Cases that set no primitive, such as a non-box in a column chart, drop the point
				// from the result.
				if (prim != null) {
					if (primitives[i] != null) {
						// The new primitive takes over the original's data identity so
						// hit-testing, labels and colouring still find its row, column and series.
						prim.Empty = (primitives[i] == null || primitives[i].Empty);
						prim.Caps = primitives[i].Caps;
						prim.Value = primitives[i].Value;
						prim.Row = primitives[i].Row;
						prim.Column = primitives[i].Column;
						prim.Layer = primitives[i].Layer;
						prim.Chart = primitives[i].Chart;
						prim.Tags = primitives[i].Tags;
						prim.DataPoint = primitives[i].DataPoint;
						prim.Series = primitives[i].Series;
					}

					prims.Add(prim);
				}
			}

			return prims;
		}


		private int GetIndexOfPreviousNonNullValue(int index, object[] values) {
			// The scan starts at index itself, so a non-null value at index returns index. -1
			// means no non-null value at or before it.
			for (int i = index; i >= 0; i--) {
				if (values[i] != null) return i;
			}
			return -1;
		}

		private int GetIndexOfNextNonNullValue(int index, object[] values) {
			// The scan starts at index itself; -1 means no non-null value at or after it.
			for (int i = index; i < values.Length; i++) {
				if (values[i] != null) return i;
			}
			return -1;
		}

		private object[] InterpolateDateTimesSimple(System.Array values) {
			object[] v = new object[values.Length];
			values.CopyTo(v,0);

			for (int i = 0; i < v.Length; i++) {
				if (v[i] == null) {
					if (i == 0) {
						int val = GetIndexOfNextNonNullValue(i,v);
						if (val == -1) {
							// A null at the start with no non-null value after it becomes
							// DateTime.MinValue.
							v[i] = DateTime.MinValue;
						}
						else {
							v[i] = v[val];
						}
					}
					else if (i == v.Length - 1) {
						int val = GetIndexOfPreviousNonNullValue(i,v);
						if (val == -1) {
							// A null at the end with no non-null value before it becomes
							// DateTime.MaxValue, so a fully null column is filled with MinValue
							// first and MaxValue last.
							v[i] = DateTime.MaxValue;
						}
						else {
							v[i] = v[val];
						}
					}
					else {
						int nextNonNullValueIndex = GetIndexOfNextNonNullValue(i,v);
						int previousNonNullValueIndex = GetIndexOfPreviousNonNullValue(i,v);

						DateTime nextValue = DateTime.MinValue;
						DateTime previousValue = DateTime.MinValue;

						if (nextNonNullValueIndex != -1) {
							if(v[nextNonNullValueIndex] is DateTime) {
								nextValue = (DateTime)v[nextNonNullValueIndex];
							}
							else {
								nextValue = DateTime.Parse(v[nextNonNullValueIndex].ToString());
							}
						}
						if (previousNonNullValueIndex != -1) {
							if(v[previousNonNullValueIndex] is DateTime) {
								previousValue = (DateTime)v[previousNonNullValueIndex];
							}
							else {
								previousValue = DateTime.Parse(v[previousNonNullValueIndex].ToString());
							}
						}

						// if the values are not good for calculations, then use the valid
						// one for both
						if (nextNonNullValueIndex == -1 && previousNonNullValueIndex != -1) {
							nextValue = previousValue;
						}
						if (nextNonNullValueIndex != -1 && previousNonNullValueIndex == -1) {
							previousValue = nextValue;
						}

						// use the average of the surrounding points
						v[i] = new DateTime((previousValue.Ticks / 2) + (nextValue.Ticks / 2));
					}
				}
			}
			return v;
		}

		private int[] GetIndexOfNextNonNull(int yDirection, int xDirection, int[] startIndex,
			object[,] matrix) {

			#region Validate
			if (startIndex.Length != 2) {
				// startIndex is {row, column}. Exactly one direction must be nonzero; {-1,-1} is
				// returned when the search leaves the matrix without finding a value.
				throw new ArgumentException("startIndex must be 2 integers.", "startIndex");
			}
			if (matrix.Rank != 2) {
				throw new ArgumentException("matrix must be a 2-dimensional array.", "matrix");
			}
			#endregion Validate

			int dim1Length = matrix.GetUpperBound(0) + 1;
			int dim2Length = matrix.GetUpperBound(1) + 1;

			if (yDirection == -1 && xDirection == 0) {
				for (int dIndex = startIndex[0]-1; dIndex > -1; dIndex--) {
					if (matrix[dIndex,startIndex[1]] != null) {
						return new int[]{dIndex,startIndex[1]};
					}
				}
				return new int[]{-1,-1};
			}
			else if (yDirection == 1 && xDirection == 0) {
				for (int dIndex = startIndex[0]+1; dIndex < dim1Length; dIndex++) {
					if (matrix[dIndex,startIndex[1]] != null) {
						return new int[]{dIndex,startIndex[1]};
					}
				}
				return new int[]{-1,-1};
			}
			else if (yDirection == 0 && xDirection == -1) {
				for (int dIndex = startIndex[1]-1; dIndex > -1; dIndex--) {
					if (matrix[startIndex[0],dIndex] != null) {
						return new int[]{startIndex[0],dIndex};
					}
				}
				return new int[]{-1,-1};
			}
			else if (yDirection == 0 && xDirection == 1) {
				for (int dIndex = startIndex[1]+1; dIndex < dim2Length; dIndex++) {
					if (matrix[startIndex[0],dIndex] != null) {
						return new int[]{startIndex[0],dIndex};
					}
				}
				return new int[]{-1,-1};
			}
			else {
				throw new ArgumentException("yDirection and xDirection must be one of the following combinations: {-1, 0} (up), {1, 0} (down), {0, -1} (left), {0, 1} (right)");
			}
		}

		private System.Array InterpolateMatrixOfDoublesSimple(System.Array values) {
			object[,] m = values as object[,];
			// The clone is taken before the null check below, so a non-object[,] input fails here
			// and the else branch is never reached.
			object[,] v = m.Clone() as object[,];

			int dim2Length = m.GetUpperBound(1) + 1;
			int dim1Length = m.GetUpperBound(0) + 1;

			if (m!=null) {
				for (int dim1Index = 0; dim1Index < dim1Length; dim1Index++) {
					for (int dim2Index = 0; dim2Index < dim2Length; dim2Index++) {
						if (m[dim1Index,dim2Index] == null) {
							// Each search walks outward from the cell along its own row or column
							// of the original matrix m, so filled values in v never feed later
							// cells.
							int[] up = GetIndexOfNextNonNull(-1,0,new int[]{dim1Index,dim2Index},m);
							int[] down = GetIndexOfNextNonNull(1,0,new int[]{dim1Index,dim2Index},m);
							int[] left = GetIndexOfNextNonNull(0,-1,new int[]{dim1Index,dim2Index},m);
							int[] right = GetIndexOfNextNonNull(0,1,new int[]{dim1Index,dim2Index},m);

							double vUp = 0;
							double vDown = 0;
							double vLeft = 0;
							double vRight = 0;

							if (up[0] > -1 && up[1] > -1) {
								vUp = double.Parse(m[up[0],up[1]].ToString());
							}
							if (down[0] > -1 && down[1] > -1) {
								vDown = double.Parse(m[down[0],down[1]].ToString());
							}
							if (left[0] > -1 && left[1] > -1) {
								vLeft = double.Parse(m[left[0],left[1]].ToString());
							}
							if (right[0] > -1 && right[1] > -1) {
								vRight = double.Parse(m[right[0],right[1]].ToString());
							}

							if (dim2Index == 0 && dim1Index == 0) {
								// Corner cells average their two in-grid directions, edge cells
								// three and inner cells four. A direction with no non-null value
								// still counts as 0 in the sum, so e.g. an inner cell with only up
								// = 8 gets 8 / 4 = 2.
								v[dim1Index,dim2Index] = (vDown + vRight)/2.0;
							}
							else if (dim2Index == dim2Length - 1 && dim1Index == 0) {
								v[dim1Index,dim2Index] = (vDown + vLeft)/2.0;
							}
							else if (dim2Index == 0 && dim1Index == dim1Length -1) {
								v[dim1Index,dim2Index] = (vUp + vRight)/2.0;
							}
							else if (dim2Index == dim2Length - 1 && dim1Index == dim1Length - 1) {
								v[dim1Index,dim2Index] = (vUp + vLeft)/2.0;
							}
							else if (dim2Index == 0) {
								v[dim1Index,dim2Index] = ((vUp + vRight + vDown)/3.0);
							}
							else if (dim2Index == dim2Length - 1) {
								v[dim1Index,dim2Index] = ((vUp + vLeft + vDown)/3.0);
							}
							else if (dim1Index == 0) {
								v[dim1Index,dim2Index] = ((vLeft + vRight + vDown)/3.0);
							}
							else if (dim1Index == dim1Length - 1) {
								v[dim1Index,dim2Index] = ((vUp + vLeft + vRight)/3.0);
							}
							else {
								v[dim1Index,dim2Index] = ((vUp + vLeft + vRight + vDown)/4.0);
							}
						}
					}
				}
				return v;
			}
			else {
				return values;
			}
		}

		private object[] InterpolateDoublesSimple(System.Array values) {
			object[] v = new object[values.Length];
			values.CopyTo(v,0);

			for (int i = 0; i < v.Length; i++) {
				if (v[i] == null) {
					if (i == 0) {
						int val = GetIndexOfNextNonNullValue(i,v);
						if (val == -1) {
							// A null first entry with no later value becomes 0.0; otherwise it
							// copies the next non-null value rather than averaging.
							v[i] = 0.0;
						}
						else {
							v[i] = v[val];
						}
					}
					else if (i == v.Length - 1) {
						int val = GetIndexOfPreviousNonNullValue(i,v);
						if (val == -1) {
							// A null last entry with no earlier value becomes 0.0; otherwise it
							// copies the previous non-null value.
							v[i] = 0.0;
						}
						else {
							v[i] = v[val];
						}
					}
					else {
						int nextNonNullValueIndex = GetIndexOfNextNonNullValue(i,v);
						int previousNonNullValueIndex = GetIndexOfPreviousNonNullValue(i,v);

						double nextValue = 0;
						double previousValue = 0;

						if (nextNonNullValueIndex != -1) {
							if (v[nextNonNullValueIndex] is NumericDataPoint) {
								nextValue = ((NumericDataPoint)v[nextNonNullValueIndex]).Value;
							}
							else {
								// Values that are not NumericDataPoint are parsed from their
								// string form, so a non-numeric non-null value makes Double.Parse
								// throw.
								nextValue = Double.Parse(v[nextNonNullValueIndex].ToString());
							}
						}
						if (previousNonNullValueIndex != -1) {
							if (v[previousNonNullValueIndex] is NumericDataPoint) {
								previousValue = ((NumericDataPoint)v[previousNonNullValueIndex]).Value;
							}
							else {
								previousValue = Double.Parse(v[previousNonNullValueIndex].ToString());
							}
							
						}

						// if the values are not good for calculations, then use the valid
						// one for both
						if (nextNonNullValueIndex == -1 && previousNonNullValueIndex != -1) {
							nextValue = previousValue;
						}
						if (nextNonNullValueIndex != -1 && previousNonNullValueIndex == -1) {
							previousValue = nextValue;
						}

						// use the average of the surrounding points
						v[i] = (previousValue/2.0) + (nextValue/2.0);
					}
				}
			}
			return v;
		}

		/// <summary>
		/// Performs a simple average interpolation over the full dimension space for the base ChartLayer type.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		/// <remarks>
		///		This method will automatically be called if one declares the NullHandling.InterpolateSimple mode on the chart widget. This method will also be called in the visual studio designer regardless, because the designer fires perform an automatic intepolation of the data values.
		/// </remarks>
		protected internal System.Array InterpolateSimple(InterpolateValuesEventArgs e)
		{
			Array rv = null;

			// Any other Type, or a non-rank-2 array, leaves rv null and the caller receives null
			// Values.
			if (e.Type == typeof(double)) {
				rv = this.InterpolateDoublesSimple(e.Values);
			}
			else if (e.Type == typeof(double[]) && e.Values.Rank == 2) {
				// multiple powers per item

				rv = (Array)e.Values.Clone();
				int dim1 = e.Values.GetLength(0);
				int dim2 = e.Values.GetUpperBound(1) + 1;

				object[] x = new object[dim1];
				object[] y = new object[dim1];
				object[] z = null;

				// A third column is present only for x, y, z data such as bubbles; each column is
				// interpolated on its own.
				if (dim2 == 3) {
					z = new object[dim1];
				}
				for (int i = 0; i < dim1; i++) {
					x[i] = e.Values.GetValue(i,0);
					y[i] = e.Values.GetValue(i,1);

					if (dim2 == 3) {
						z[i] = e.Values.GetValue(i,2);
					}
				}

				x = this.InterpolateDoublesSimple(x);
				y = this.InterpolateDoublesSimple(y);
				if (dim2 == 3) {
					z = this.InterpolateDoublesSimple(z);
				}


				for (int i = 0; i < dim1; i++) {
					rv.SetValue(x[i],i,0);
					rv.SetValue(y[i],i,1);

					if (dim2 == 3) {
						rv.SetValue(z[i],i,2);
					}
				}
			}
			else if (e.Type == typeof(object[]) && e.Values.Rank == 2) {
				// multiple powers per item

				rv = (Array)e.Values.Clone();
				int dim1 = e.Values.GetLength(0);
				int dim2 = e.Values.GetUpperBound(1) + 1;

				// Only two-column object rows can hold a date x column. Wider or empty arrays go
				// to the matrix interpolation.
				if (dim2 == 2 && dim1 > 0) {
					object[] x = new object[dim1];
					object[] y = new object[dim1];


					for (int i = 0; i < dim1; i++) {
						x[i] = e.Values.GetValue(i,0);
						y[i] = e.Values.GetValue(i,1);
					}

					// The first non-null x decides whether the whole x column is treated as dates
					// or everything falls back to the matrix average.
					int index = this.GetIndexOfNextNonNullValue(0,x);
					if (index >= 0 && rv.GetValue(index,0) is DateTime) {
						x = this.InterpolateDateTimesSimple(x);
						y = this.InterpolateDoublesSimple(y);

						for (int i = 0; i < dim1; i++) {
							rv.SetValue(x[i],i,0);
							rv.SetValue(y[i],i,1);
						}
					}
					else {
						rv = this.InterpolateMatrixOfDoublesSimple(rv);
					}

				}
				else {
					rv = this.InterpolateMatrixOfDoublesSimple(rv);
				}
			}
			
			return rv;

		}


		#endregion [Virtual] Implemented Methods

		#region Methods

		/// <summary>
		/// Utility function used to discover the PaintElement for a given Primitive.
		/// </summary>
		/// <param name="prim">Primitive corresponding to the PaintElement.</param>
		/// <param name="point">DataPoint corresponding to the PaintElement</param>
		/// <param name="series">Series that the DataPoint associated with the primitive belongs to.</param>
		/// <returns></returns>
		protected virtual PaintElement GetPE(Primitive prim, IDataPoint point, ISeries series) {
			return this.GetPE(prim,point,series,false);
		}

		/// <summary>
		/// Utility function used to discover the PaintElement for a given Primitive.
		/// </summary>
		/// <param name="prim">Primitive corresponding to the PaintElement.</param>
		/// <param name="point">DataPoint corresponding to the PaintElement</param>
		/// <param name="series">Series that the DataPoint associated with the primitive belongs to.</param>
		/// <param name="swapRowsAndColumns">Flag indicating if color model should swap rows and columns</param>
		/// <returns></returns>
		public virtual PaintElement GetPE(Primitive prim, IDataPoint point, ISeries series, bool swapRowsAndColumns) {
			return this.GetPE(prim, point, series, swapRowsAndColumns, true);
		}

		internal PaintElement GetPE(Primitive prim, IDataPoint point, ISeries series, bool swapRowsAndColumns, bool allowFromColorModel) {
			if (point != null) {
				#region DataPoint.PE

				// An ElementType of 0 means not set, so only an explicitly set point PE wins.
				if (point.PE != null &&	point.PE.ElementType != 0) { // Element Type won't be 0 if explicit
					return point.PE;
				}

				#endregion DataPoint.PE

				if (series != null && series.PEs != null && series.PEs.Count > 0) {
                    PaintElement rpe = null;

					#region VariousDataPoints-1:1-determined by index from the DataSource

					IProvideDataPoints dataPointsProvider = series.GetPoints();
					if (dataPointsProvider != null) {
						#region DataPoints

						int pointIndex = dataPointsProvider.IndexOf(point);
						if (pointIndex >= 0) {
							// The point index wraps around the series PE list; e.g. index 5 with 3
							// PEs uses PE 2.
							rpe = series.PEs[pointIndex % series.PEs.Count];
							if (rpe != null && rpe.ElementType != 0) { // Element Type won't be 0 if explicit
								return rpe;
							}
						}

						#endregion DataPoints
					}

					#endregion VariousDataPoints

                    #region [Optional] Fallback - based on Primitive Column

                    if (prim != null && prim.Column >= 0)
                    {
                        // Without a matching point index, the primitive's column picks the PE,
                        // again wrapping around the list.
                        rpe = series.PEs[prim.Column % series.PEs.Count];
                        if (rpe != null && rpe.ElementType != 0)
                        { // Element Type won't be 0 if explicit
                            return rpe;
                        }
                    }

                    #endregion Fallback - based on Primitive Column
				}
			}

			#region [Optional] Fallback - get explicitly specified PE

			if (series != null && series.PEs != null && series.PEs.Count > 0) {
				// Any series PE list reached here returns its first entry even when that entry's
				// ElementType is 0, before the color model is consulted.
				return series.PEs[0]; // The Series doesn't have ElementType - we're faced with an explicitly set PE
			}

			#endregion [Optional] Fallback - get explicitly specified PE

			// Callers passing false get null instead of a color-model colour when no explicit PE
			// exists.
			if (!allowFromColorModel)
				return null;

			#region [Default Fallback] - get from colormodel

			if (prim != null) {
				double z = 0;
				if (prim.Value != null) {
					// A value that cannot be parsed leaves z at 0 for the colour lookup.
					double.TryParse(prim.Value.ToString(), System.Globalization.NumberStyles.Any, null, out z);
				}
				Color fill;
				Color edge;
				if (swapRowsAndColumns) {
					// Negative row or column indexes are clamped to 0 before the colour lookup.
					fill = this.ChartColorModel.getFillColor(Math.Max(prim.Column, 0), Math.Max(prim.Row, 0), z);
					edge = this.ChartColorModel.getOutlineColor(Math.Max(prim.Column, 0), Math.Max(prim.Row, 0), z);
				}
				else {
					fill = this.ChartColorModel.getFillColor(Math.Max(prim.Row, 0), Math.Max(prim.Column, 0), z);
					edge = this.ChartColorModel.getOutlineColor(Math.Max(prim.Row, 0), Math.Max(prim.Column, 0), z);
				}

				PaintElement pe = new PaintElement();
				pe.ElementType = PaintElementType.SolidFill;
				pe.Fill = fill;
				// Opacity comes from the alpha of the colour-model colour.
				pe.FillOpacity = fill.A;
				pe.Stroke = edge;
				pe.StrokeOpacity = edge.A;

				if (prim.Layer != null && prim.Layer is AreaLayer) {
					pe.StrokeWidth = ((AreaChartAppearance)((AreaLayer)prim.Layer).GetAppearance()).LineThickness;
				}

				return pe;
			}

			#endregion [Default Fallback] - get from colormodel

			return new PaintElement();
		}

		#endregion Methods

        #region Utility Stuff [refectored out of ColumnLayer.GetPe]

        /// <summary>
        /// Calculates the location of the zero axis from the range of the given axis
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        protected virtual double CalculateZeroLine(IAdvanceAxis axis) {
            // Axes with non-double ranges fall back to the data range.
            if(!(axis.Minimum is double && axis.Maximum is double))
                return this.CalculateZeroLine();

            double nZeroLine = 0;
            double min = (double)axis.Minimum;
            double max = (double)axis.Maximum;

            // The zero line is 0 when the range spans zero, otherwise the end nearest zero; e.g.
            // range 5..20 gives 5 and -20..-3 gives -3.
            if (max < 0) {
                nZeroLine = max;
            }
            else if (min > 0) {
                nZeroLine = min;
            }

            return nZeroLine;
        }

        /// <summary>
        /// Calculates the location of the zero axis
        /// </summary>
        /// <returns></returns>
        protected virtual double CalculateZeroLine() {
            double nZeroLine = 0;
            double min = this.data.GetDataMin();
            double max = this.data.GetDataMax();

            if (max < 0) {
                nZeroLine = max;
            }
            else if (min > 0) {
                nZeroLine = min;
            }

            return nZeroLine;
        }

        /// <summary>
        /// Utility function used by the ColumnLayer and the BarLayer
        /// </summary>
        /// <param name="axisNum"></param>
        /// <param name="worldMax"></param>
        /// <param name="worldMin"></param>
        /// <param name="screenMax"></param>
        /// <param name="screenMin"></param>
        /// <returns></returns>
        protected virtual IAdvanceAxis InitAdvanceAxis(AxisNumber axisNum, double worldMax, double worldMin, int screenMax, int screenMin) {
            // Determine the set range values 
            IAdvanceAxis aaGrid2 = null;

            switch (axisNum) {
                case AxisNumber.X_Axis:
                    aaGrid2 = Grid["X"] as IAdvanceAxis;
                    break;
                case AxisNumber.Y_Axis:
                    aaGrid2 = Grid["Y"] as IAdvanceAxis;
                    break;
                case AxisNumber.Z_Axis:
                    aaGrid2 = Grid["Z"] as IAdvanceAxis;
                    break;
                case AxisNumber.X2_Axis:
                    aaGrid2 = Grid["X2"] as IAdvanceAxis;
                    break;
                case AxisNumber.Y2_Axis:
                    aaGrid2 = Grid["Y2"] as IAdvanceAxis;
                    break;
            }
            try {
                // A null axis throws here and is swallowed, so callers may receive null.
                switch (aaGrid2.RangeType) {
                    // Automatic ranges take the data extremes; custom ranges take the user's
                    // RangeMin and RangeMax. Other range types keep the existing range.
                    case AxisRangeType.Automatic:
                        aaGrid2.Maximum = worldMax;
                        aaGrid2.Minimum = worldMin;
                        break;
                    case AxisRangeType.Custom:
                        aaGrid2.Maximum = aaGrid2.RangeMax;
                        aaGrid2.Minimum = aaGrid2.RangeMin;
                        break;
                }
                aaGrid2.MapMaximum = screenMax;
                aaGrid2.MapMinimum = screenMin;
            }
            catch (NullReferenceException) {} // no axis associated, usually in a radial chart

            return aaGrid2;
        }

        #endregion Utility Stuff [refectored out of ColumnLayer.GetPe]

		#region [Virtual] Unimimplemented Methods

		protected internal virtual void putText(DataPoint b1, SceneGraph scene, ChartTextAppearance chartTextAppearance) {
		}

		#endregion [Virtual] Unimimplemented Methods
	}
}
