namespace Infragistics.UltraChart.Shared.Styles
{
	public enum AngleUnit
	{
		Degrees,
	}

	public enum Axis3DNew
	{
		X,
		Z,
		Y,
	}

	public enum AxisDataType
	{
		Numeric,
		String,
		Time,
	}

	public enum AxisIntervalType
	{
		NotSet,
		Months,
		Weeks,
		Years,
		Days,
		Hours,
		Minutes,
		Seconds,
	}

	public enum AxisItemLabelFormat
	{
		None,
		DataValue,
		ItemLabel,
		Custom,
		Label_and_Data,
	}

	public enum AxisLabelLayoutBehaviors
	{
		None,
		Auto,
	}

	/// <summary>The axes; the values index the per-axis tables.</summary>
	public enum AxisNumber
	{
		X_Axis = 0,
		Y_Axis = 1,
		Z_Axis = 2,
		X2_Axis = 3,
		Y2_Axis = 4,
		Z2_Axis = 5,
	}

	public enum AxisRangeType
	{
		Custom,
		Automatic,
	}

	public enum AxisSeriesLabelFormat
	{
		None,
		SeriesLabel,
		Custom,
	}

	public enum AxisTickStyle
	{
		Percentage,
		Smart,
		DataInterval,
		Interval,
	}

	public enum BubbleShape
	{
		Circle,
		InvertedTriangle,
		Triangle,
		Square,
	}

	public enum CacheLevel
	{
		None,
		LayerLevelCache,
		SceneGraphLevelCache,
		AdornmentLayerCache,
		ImageLevelCache,
	}

	public enum ChartSortType
	{
		None,
		Ascending,
		Descending,
	}

	/// <summary>The chart types; the values index the per-type tables (0 to 50).</summary>
	public enum ChartType
	{
		ColumnChart = 0,
		BarChart = 1,
		AreaChart = 2,
		LineChart = 3,
		PieChart = 4,
		BubbleChart = 5,
		ScatterChart = 6,
		HeatMapChart = 7,
		BarChart3D = 8,
		ColumnChart3D = 9,
		LineChart3D = 10,
		SplineChart3D = 11,
		HeatMapChart3D = 12,
		PieChart3D = 13,
		CandleChart = 14,
		StackBarChart = 15,
		StackColumnChart = 16,
		Stack3DBarChart = 17,
		Stack3DColumnChart = 18,
		RadarChart = 19,
		DoughnutChart = 20,
		SplineChart = 21,
		SplineAreaChart = 22,
		ColumnLineChart = 23,
		ScatterLineChart = 24,
		FastLineChart = 25,
		BoxChart = 26,
		GanttChart = 27,
		PolarChart = 28,
		ParetoChart = 29,
		Composite = 30,
		StackLineChart = 31,
		StackAreaChart = 32,
		StackSplineChart = 33,
		StackSplineAreaChart = 34,
		SplineAreaChart3D = 35,
		CylinderStackBarChart3D = 36,
		CylinderBarChart3D = 37,
		ColumnLine3DChart = 38,
		DoughnutChart3D = 39,
		StepLineChart = 40,
		ProbabilityChart = 41,
		Point3DChart = 42,
		StepAreaChart = 43,
		PyramidChart = 44,
		Funnel3DChart = 45,
		FunnelChart = 46,
		Pyramid3DChart = 47,
		Cone3DChart = 48,
		ScatterLineSpline3DChart = 49,
		ScatterLineSplineArea3DChart = 50,
		HeatMap = HeatMapChart,
		FinanceChart = CandleChart,
		BoxPlotChart = BoxChart,
		FunnelChart3D = Funnel3DChart,
		ScatterLineAreaChart = AreaChart,
		ScatterLineSplineChart = SplineChart,
		ScatterLineSplineAreaChart = SplineAreaChart,
		ScatterLine3DChart = LineChart3D,
	}

	public enum ChartTypeData
	{
		DefaultData,
	}

	public enum ColorModels
	{
		PureRandom,
		CustomLinear,
		LinearRange,
	}

	public enum ColorScaling
	{
		None,
	}

	public enum DataDimension
	{
		ZValues,
		XValues,
		YValues,
	}

	[System.Flags]
	public enum DrawingStyleFlags
	{
		SHOW_AXIS = 1,
		SHOW_DATA_INTERVAL_TICKMARKS = 2,
		SHOW_PERCENTAGE_TICKMARKS = 4,
		SHOW_SPAN_TICKMARKS = 8,
		SHOW_MAJOR_GRIDLINES = 16,
		SHOW_MINOR_GRIDLINES = 32,
		SHOW_ITEM_LABELS = 64,
		SHOW_SERIES_LABELS = 128,
	}

	public enum EffectApplicationMode
	{
		Background,
		ChartImage,
		Skin,
	}

	public enum FillHatchStyle
	{
		None,
	}

	public enum FunnelLabelLocation
	{
		Right,
		Left,
	}

	public enum GradientColoringStyle
	{
		Darken,
		Lighten,
	}

	public enum GradientStyle
	{
		None,
		ForwardDiagonal,
		Raise,
		Horizontal,
		Vertical,
		BackwardDiagonal,
		HorizontalBump,
		VerticalBump,
		Default,
		Circular,
		Rectangular,
		Elliptical,
	}

	public enum HeatMapRenderQuality
	{
		LowQuality,
	}

	public enum HierarchicalChartAxis
	{
		HeightWithSlopeConstant,
		HeightAndRadius,
		HeightWithRadiusIncrementConstant,
		Radius,
	}

	public enum HingeColumnType
	{
		Close,
	}

	public enum ImageFitStyle
	{
		StretchedFit,
		Centered,
		Tiled,
	}

	[System.Flags]
	public enum InteractionEvent
	{
		MouseOver = 32,
		MouseLeave = 64,
		MouseDown = 128,
		MouseDrag = 256,
		MouseWheel = 512,
		MouseClick = 1024,
	}

	public enum LegendEmptyDisplayType
	{
		PE,
	}

	public enum LegendItemType
	{
		Auto,
	}

	public enum LegendLocation
	{
		Right,
		Bottom,
		Top,
		Left,
	}

	public enum LineCapStyle
	{
		NoAnchor,
		DiamondAnchor,
		ArrowAnchor,
		RoundAnchor,
		Flat,
		Square,
		SquareAnchor,
		Triangle,
		Round,
	}

	public enum LineDrawStyle
	{
		Solid,
		Dash,
		DashDot,
		DashDotDot,
		Dot,
	}

	public enum LinearAxisType
	{
		NumericData,
		ItemRowLabeling,
		ItemColumnLabeling,
	}

	public enum LocationOffsetMode
	{
		Automatic,
		Manual,
	}

	public enum LocationType
	{
		Percentage,
		RowColumn,
		DataValues,
		Pixels,
	}

	public enum MeasureType
	{
		Pixels,
	}

	public enum NullHandling
	{
		Zero,
		InterpolateSimple,
		InterpolateCustom,
		DontPlot,
	}

	public enum NumericAxisType
	{
		Logarithmic,
		Linear,
	}

	public enum PaintElementType
	{
		None,
		SolidFill,
		Image,
		CustomBrush,
		Gradient,
		Texture,
		Hatch,
	}

	public enum PieLabelFormat
	{
		None,
		Custom,
		ItemLabel,
		DataValue,
		PercentValue,
		Label_and_Percent,
	}

	public enum PieType
	{
		ConcentricDoughnut,
		ConcentricPie,
		Pie,
		Doughnut,
	}

	public enum RenderingType
	{
		Flash,
		Svg,
		Image,
	}

	public enum RulerGenre
	{
		Continuous,
	}

	public enum ScrollScaleEventType
	{
		Scrolling,
		Scaling,
	}

	public enum SetLabelAxisType
	{
		ContinuousData,
		GroupBySeries,
		DateData,
	}

	public enum SkinTile
	{
		Stretched,
		TileY,
		TileX,
	}

	public enum SortStyle
	{
		None,
		Ascending,
		Descending,
	}

	public enum StackStyle
	{
		Normal,
		Complete,
		Stacked,
	}

	public enum SupportedImageType
	{
		Png,
	}

	public enum SymbolIcon
	{
		None,
		Random,
		X,
		Character,
		UserCharacter,
	}

	public enum SymbolIcon3D
	{
		Sphere,
	}

	/// <summary>Icon sizes; each value is the size in pixels.</summary>
	public enum SymbolIconSize
	{
		Auto = 8,
		Medium = 10,
	}

	public enum TextOrientation
	{
		Horizontal,
		VerticalLeftFacing,
		VerticalRightFacing,
		Custom,
	}

	public enum TextureApplicationStyle
	{
		Normal,
		Inverted,
	}

	public enum TexturePresets
	{
		LightGrain,
		CustomImage,
	}

	public enum TitleLocation
	{
		Top = 0,
		Bottom = 1,
		Left = 2,
		Right = 3,
	}

	public enum TooltipDisplay
	{
		MouseMove,
		MouseClick,
		Never,
	}

	public enum TooltipOverflow
	{
		None,
		ChartArea,
		ClientArea,
	}

	public enum TooltipStyle
	{
		None,
		DataValue,
		Custom,
		LabelPlusDataValue,
		RowColumnPlusDataValue,
	}
}
