/*
 * Supplies the chart's default settings from one static class, read either at compile time or
 * through read-only properties. Flags, counts, enum choices and format strings are public
 * constants. Fonts, colors, sizes, margins, label and line styles sit in private static fields,
 * and each is returned by a getter-only property. The format-string defaults use tags bounded by
 * TagStart and TagEnd that name the ENV_ tokens, with an optional format after FormatSeperater.
 * There are no methods. The one ordering rule is that some static fields copy others, so their
 * initializers depend on textual order.
 */
namespace Infragistics.UltraChart.Resources
{
    using System;
    using System.Drawing;
    using Infragistics.UltraChart.Shared.Styles;
    
    /// ----------------------------------------------------------------------------
    /// Assembly Default Constants.
    /// <summary>This class defines the default constant values used throughout UltraChart.</summary>
    /// ----------------------------------------------------------------------------
    public class DefaultConstants
    {
        /// <summary>
        /// Each public const here is copied into a caller's code when that caller is compiled, so a
        /// changed value reaches other assemblies only after they are rebuilt; the static
        /// properties further down are read at run time instead.
        /// </summary>
        public const bool DefSwapRowsAndColumns = false;

        /// <summary>
        /// Default location type for the chart margins
        /// </summary>
        public const LocationType DefMarginType = LocationType.Percentage;

        /// <summary>
        /// A zero-length TimeSpan (0 hours, 0 minutes, 0 seconds); TimeSpan is a struct, so the
        /// DefTimeValue getter gives each caller its own copy.
        /// </summary>
        private static TimeSpan _DefTimeValue = new TimeSpan(0, 0, 0);

        /// <summary>
        /// Default state for show labels flag
        /// </summary>
        public const bool DefShowLabels = false;

        /// <summary>
        /// A const string may be null, and this one is, so code that reads this default has to cope
        /// with a null prefix.
        /// </summary>
        public const string DefScrollBarImagesPrefix = null;
        public const bool DefEnableLabelFlipping = true;
        /// <summary>
        /// The flipping start and end angles, 35 and 145, sit the same distance either side of 90
        /// (90 - 35 = 55 and 145 - 90 = 55).
        /// </summary>
        public const int DefLabelFlippingStartAngle = 35;
        public const int DefLabelFlippingEndAngle = 145;

        /// <summary>
        /// Polar X and Y default to columns 1 and 2, the same pair as the scatter column defaults
        /// further down, while the bubble defaults start at column 0.
        /// </summary>
        public const int D_PolarColumnX = 1;
        public const int D_PolarColumnY = 2;

        public const bool DefFillArea = false;

        public const bool DefFreeStandingAxis = false;

        public const AngleUnit DefAngleUnit = AngleUnit.Degrees;

        public const bool DefConnectWithLines = true;

        public const string DefAltFormatString = ""; // the default is no alt text.

        public const string DefDescriptionLinkUrl = ""; // the default is no link.

        public const string DefTitleFormatString = "";

        public const string DefLongDescUrl = ""; // the default is no long description URL.

        public const string DefAltText = ""; // the default is no image alt text

        public const bool DefSection508Compliant = false;

        public const SupportedImageType DefImageType = SupportedImageType.Png;

        public const StackStyle D_StackStyle = StackStyle.Normal;

        public const NullHandling D_NullHandler = NullHandling.Zero;

        public const bool D_EnableFadingEffect = false;

        public const RulerGenre D_DateRulerGenre = RulerGenre.Continuous;

        /// <summary>
        /// Each ENV_ value is a token name that the format-string defaults below place between
        /// TagStart and TagEnd, as in &lt;DATA_VALUE:00.##&gt;. Those defaults spell the tokens as
        /// literals rather than building them from these constants, so renaming a token here leaves
        /// the literal format strings unchanged and no longer matching it.
        /// </summary>
        public const string ENV_ITEM_LABEL = "ITEM_LABEL";
        public const string ENV_LABEL_RENDER_LOCATION = "LABEL_RENDER_LOCATION";
        public const string ENV_ITEM_NUMBER = "ITEM_NUMBER";
        public const string ENV_DATA_VALUE = "DATA_VALUE";
        public const string ENV_DATA_VALUE2 = "DATA_VALUE2";
        public const string ENV_DATA_VALUE_LEFT = "DATA_VALUE_LEFT";
        public const string ENV_DATA_VALUE_RIGHT = "DATA_VALUE_RIGHT";
        public const string ENV_DATA_VALUE_TOPLEFT = "DATA_VALUE_TOPLEFT";
        public const string ENV_DATA_VALUE_BOTTOMLEFT = "DATA_VALUE_BOTTOMLEFT";
        public const string ENV_DATA_VALUE_INNERLEFT = "DATA_VALUE_INNERLEFT";
        public const string ENV_DATA_VALUE_INNERRIGHT = "DATA_VALUE_INNERRIGHT";
        public const string ENV_DATA_VALUE_OUTERLEFT = "DATA_VALUE_OUTERLEFT";
        public const string ENV_DATA_VALUE_OUTERRIGHT = "DATA_VALUE_OUTERRIGHT";
        public const string ENV_DATA_VALUE_TOPRIGHT = "DATA_VALUE_TOPRIGHT";
        public const string ENV_DATA_VALUE_BOTTOMRIGHT = "DATA_VALUE_BOTTOMRIGHT";
        public const string ENV_DATA_VALUE_X = "DATA_VALUE_X";
        public const string ENV_DATA_VALUE_Y = "DATA_VALUE_Y";
        public const string ENV_DATA_VALUE_Z = "DATA_VALUE_Z";
        public const string ENV_DATA_VALUE_W = "DATA_VALUE_W";
        public const string ENV_DATA_VALUE_RADIUS = "DATA_VALUE_RADIUS";
        public const string ENV_DATA_VALUE_ACCUMULATED_ELEMENT = "DATA_VALUE_ACCUMULATED_ELEMENT";
        public const string ENV_PERCENT_VALUE = "PERCENT_VALUE";
        public const string ENV_SERIES_LABEL = "SERIES_LABEL";
        public const string ENV_TODAY_DATE = "TODAY_DATE";
        public const string ENV_TODAY_DATETIME = "TODAY_DATETIME";
        /// <summary>
        /// DATA_ROW and DATA_COLUMN appear together in D_TooltipFormatRowColumnPlusData, joined by
        /// a comma ahead of the data value.
        /// </summary>
        public const string ENV_DATA_ROW = "DATA_ROW";
        public const string ENV_DATA_COLUMN = "DATA_COLUMN";

        public const ChartType D_ChartType = ChartType.ColumnChart;

        /// <summary>
        /// Static field initializers like this one run once, in the order they are written, no
        /// later than the first read of a static field of this class; reading a const does not
        /// trigger them. Each Font built here is one object shared by every reader of its property.
        /// </summary>
        private static Font _D_ChartErrorFont = new Font("Verdana", 9, FontStyle.Bold);
        /// <summary>
        /// The default size is 200 by 150. Size is a struct, so callers receive a copy and cannot
        /// change this stored value.
        /// </summary>
        private static Size _D_ChartSize = new Size(200, 150);

        /// <summary>
        /// Color.FromArgb takes alpha first, and an alpha of 0 makes this default border color
        /// fully transparent whatever its red, green and blue parts are.
        /// </summary>
        private static Color _D_BorderColor = Color.FromArgb(0, 0, 0, 0);
        private static Font _D_DemoDisclaimerFont = new Font("Verdana", 7, FontStyle.Bold);
        private static LabelStyle _D_DemoDisclaimerLabelStyle = LabelStyle.ItemLabel;


        /// <summary>
        /// The text font is 7.25 point and the label font 8.25 point, both regular, because the
        /// three-argument Font constructor measures size in points. The title and legend defaults
        /// below reuse these objects rather than building copies.
        /// </summary>
        private static Font _D_TextFont = new Font("Verdana", 7.25f, FontStyle.Regular);
        private static Font _D_LabelFont = new Font("Verdana", 8.25f, FontStyle.Regular);
        private static Color _D_TextColor = Color.FromArgb(255, 0, 0, 0);
        private static Color _D_TitleLayerBackgroundColor = Color.FromArgb(0, 0, 0, 0);
        private static Font _D_TitleFont = _D_TextFont;
        private static Font _D_TitleFontFooter = new Font("Verdana", 7f, FontStyle.Regular);
        private static Color _D_TitleFontColor = Color.FromArgb(255, 0, 0, 0);

        /// <summary>
        /// All four arguments are 3, so the Margins constructor's parameter order makes no
        /// difference for this default; the same holds for the legend margins of 2.
        /// </summary>
        private static Margins _D_TitleMargins = new Margins(3, 3, 3, 3);

        /// <summary>
        /// Both gradient colors are fully opaque (alpha 255) and differ only in their red, green
        /// and blue parts.
        /// </summary>
        private static Color _D_ColorStart = Color.FromArgb(255, 139, 170, 205);
        private static Color _D_ColorEnd = Color.FromArgb(255, 208, 206, 232);
        /// <summary>
        /// Initialized from _D_LabelFont, which is declared above this line. Static initializers
        /// run in textual order, so moving this field above _D_LabelFont would copy a still-null
        /// reference; as written, legend text shares the label font object.
        /// </summary>
        private static Font _D_LegendTextFont = _D_LabelFont;
        private static Color _D_LegendTextColor = Color.FromArgb(255, 0, 0, 0);
        /// <summary>
        /// Gainsboro is a named, fully opaque predefined color, unlike the FromArgb values around
        /// it.
        /// </summary>
        private static Color _D_LegendBackgroundColor = Color.Gainsboro;
        private static Color _D_LegendBorderColor = Color.FromArgb(255, 0, 0, 0);
        private static Margins _D_LegendMargins = new Margins(2, 2, 2, 2);
        public const int D_BorderThickness = 1;
        public const int D_CornerRadius = 0;
        public const int D_CornerRadiusLegend = 0;
        public const bool D_BorderRaised = false;
        public const LineDrawStyle D_BorderDrawStyle = LineDrawStyle.Solid;
        public const TextOrientation D_TextOrientation = TextOrientation.Horizontal;
        public const bool D_TextWrapText = false;
        public const StringAlignment D_TextHorizontalAlign = StringAlignment.Near;
        public const StringAlignment D_TextVerticalAlign = StringAlignment.Center;
        public const ContentAlignment D_TitleTextAlignment = ContentAlignment.MiddleLeft;
        public const bool D_TextClipText = true;
        public const bool D_TextFontSizeBestFit = false;
        public const int D_TextRotationAngle = 0;
        public const int D_MarginsMax = 100;
        /// <summary>
        /// The top title reserves 33 while the left, right and bottom titles each reserve 26; of
        /// the four, only the top and bottom titles are visible by default.
        /// </summary>
        public const int D_TopTitleHeight = 33;
        public const int D_LeftTitleWidth = 26;
        public const int D_RightTitleWidth = 26;
        public const int D_BottomTitleHeight = 26;
        public const bool D_TopTitleVisible = true;
        public const bool D_LeftTitleVisible = false;
        public const bool D_RightTitleVisible = false;
        public const bool D_BottomTitleVisible = true;
        public const TextOrientation D_TopTitleOrientation = TextOrientation.Horizontal;
        /// <summary>
        /// The side titles use the vertical orientations, left-facing for the left and right-facing
        /// for the right, while the top and bottom titles stay horizontal.
        /// </summary>
        public const TextOrientation D_LeftTitleOrientation = TextOrientation.VerticalLeftFacing;
        public const TextOrientation D_RightTitleOrientation = TextOrientation.VerticalRightFacing;
        public const TextOrientation D_BottomTitleOrientation = TextOrientation.Horizontal;
        public const int D_TitleExtentMax = 500;
        public const ColorModels D_ColorModel = ColorModels.PureRandom;
        public const ColorScaling D_ColorScaling = ColorScaling.None;
        public const bool D_ColorGrayscale = false;
        /// <summary>
        /// An alpha of 150 out of 255 is about 59 percent opacity (150 / 255 ≈ 0.588).
        /// </summary>
        public const byte D_ColorAlpha = 150;
        public const bool D_DataUseRowLabels = false;
        /// <summary>
        /// -1 lies below every column index used by the other column defaults, which start at 0, so
        /// it matches no column position; the pie data column and bubble color cue column defaults
        /// use the same -1.
        /// </summary>
        public const int D_DataRowLabelsColumn = -1;
        public const bool D_DataSwapRowsAndColumns = false;
        public const bool D_DataZeroAligned = false;
        public const int D_ColumnIndexMax = 255;
        public const string D_DataMember = "";
        /// <summary>
        /// Legend text defaults to the bare item-label tag with nothing after the token, so no
        /// format part applies.
        /// </summary>
        public const string D_LegendFormatString = "<ITEM_LABEL>";
        public const int D_LegendBorderThickness = 1;
        public const bool D_LegendVisible = false;
        public const int D_LegendSpanPercent = 25;
        public const LegendLocation D_LegendLocation = LegendLocation.Right;
        public const LineDrawStyle D_LegendDrawStyle = LineDrawStyle.Solid;
        public const bool D_LegendFontSizeBestFit = false;
        public const AxisTickStyle D_AxisTickStyle = AxisTickStyle.Percentage;
        public const double D_AxisTickDistanceDefaultPercentage = 10;
        public const double D_AxisTickInterval = 0;
        public const int D_AxisThickness = 2;
        public const bool D_AxisVisible = true;
        /// <summary>
        /// The axis extent of 80 sits well inside its maximum of 500, the same ceiling as
        /// D_TitleExtentMax.
        /// </summary>
        public const int D_AxisExtent = 80;
        public const int D_AxisExtentMax = 500;
        /// <summary>
        /// Stored as a plain int rather than an enum, so D_AxisDrawStyle returns the number 0 and
        /// its meaning rests with whoever reads it.
        /// </summary>
        private static int _D_AxisDrawStyle = 0;
        private static LineStyle _D_AxisLineStyle = LineStyle.Solid;
        public const bool D_AxisMajorGridLineVisible = true;
        /// <summary>
        /// The minor grid color has alpha 32 and the major grid color alpha 112, out of 255. That
        /// is about 13 against 44 percent opacity, so minor lines come out the fainter of the two.
        /// </summary>
        private static Color _D_AxisMinorGridLineColor = Color.FromArgb(32, 55, 65, 86);

        private static Color _D_AxisMajorGridLineColor = Color.FromArgb(112, 65, 86, 112);

        public const bool D_AxisMinorGridLineVisible = false;
        private static LineStyle _D_AxisMajorGridLineStyle = LineStyle.Solid;
        private static LineStyle _D_AxisMinorGridLineStyle = LineStyle.Solid;
        public const bool D_StripLineVisibility = false;

        /// <summary>
        /// The stroke opacity of 125 matches the alpha of 125 carried by the default stroke color
        /// below.
        /// </summary>
        public const byte D_StripLineStrokeOpacity = 125;
        private static Color _D_StripLineStartColor = Color.FromArgb(255, 0, 0, 255);
        private static Color _D_StripLineEndColor = Color.FromArgb(255, 255, 0, 0);
        private static Color _D_StripLineStroke = Color.FromArgb(125, 0, 0, 0);

        public const int D_StripLineStrokeWidth = 2;
        public const int D_StripLineInterval = 2;
        public const GradientStyle D_StripLineGradient = GradientStyle.None;
        /// <summary>
        /// Read as a .NET custom numeric format, 00.## pads to at least two integer digits and
        /// keeps up to two optional decimals, so 5.678 gives 05.68 and 12.5 gives 12.5. The same
        /// pattern recurs in the data, linear, tooltip and item-plus-data defaults.
        /// </summary>
        public const string D_AxisLabelFormat = "<DATA_VALUE:00.##>";
        public const string D_SeriesLabelFormat = "<SERIES_LABEL>";
        public const string D_ZeroLabelFormat = "<DATA_VALUE>";
        public const string D_ValueLabelFormat = "<DATA_VALUE>";
        public const string D_AxisLabelFormatData = "<DATA_VALUE:00.##>";
        public const string D_AxisLabelFormatItem = "<ITEM_LABEL>";
        /// <summary>
        /// Mixes literal text with tags, so an item labelled Q1 with value 7.25 would read Q1
        /// (07.25) under the 00.## pattern.
        /// </summary>
        public const string D_AxisLabelFormatItemData = "<ITEM_LABEL> (<DATA_VALUE:00.##>)";
        public const string D_AxisLabelFormatSeries = "<SERIES_LABEL>";
        public const AxisItemLabelFormat D_AxisLabelItemFormat = AxisItemLabelFormat.Custom;
        public const AxisSeriesLabelFormat D_AxisLabelSeriesFormat = AxisSeriesLabelFormat.Custom;
        public const string D_AxisLabelFormatLinear = "<DATA_VALUE:00.##>";
        public const string D_AxisLabelFormatSet = "<ITEM_LABEL>";
        private static Font _D_AxisLabelFont = new Font("Verdana", 7.5f, FontStyle.Regular);
        /// <summary>
        /// The X and Y axes default to item labels with series as the group label, X2 and Y2 swap
        /// the two, and Z follows X and Y.
        /// </summary>
        private static LabelStyle _D_AxisXLabelStyle = LabelStyle.ItemLabel;
        private static LabelStyle _D_AxisXGroupLabelStyle = LabelStyle.Series;
        private static LabelStyle _D_AxisX2LabelStyle = LabelStyle.Series;
        private static LabelStyle _D_AxisX2GroupLabelStyle = LabelStyle.ItemLabel;
        private static LabelStyle _D_AxisYLabelStyle = LabelStyle.ItemLabel;
        private static LabelStyle _D_AxisYGroupLabelStyle = LabelStyle.Series;
        private static LabelStyle _D_AxisY2LabelStyle = LabelStyle.Series;
        private static LabelStyle _D_AxisY2GroupLabelStyle = LabelStyle.ItemLabel;
        private static LabelStyle _D_AxisZLabelStyle = LabelStyle.ItemLabel;
        private static LabelStyle _D_AxisZGroupLabelStyle = LabelStyle.Series;
        public const bool D_AxisLabelVisible = true;
        public const int D_LineLineThickness = 1;
        /// <summary>
        /// Generic lines default to thickness 1 with no anchors at either end;
        /// D_LineLineThicknessMax of 100 is the paired maximum.
        /// </summary>
        public const LineCapStyle D_LineStartStyle = LineCapStyle.NoAnchor;
        public const LineCapStyle D_LineEndStyle = LineCapStyle.NoAnchor;
        public const LineDrawStyle D_LineDrawStyle = LineDrawStyle.Solid;
        public const bool D_LineMidPointAnchors = false;
        public const int D_LineLineThicknessMax = 100;
        /// <summary>
        /// The line chart defaults differ from the generic line defaults: thickness 3 instead of 1,
        /// diamond anchors at both ends instead of none, and midpoint anchors on. The area chart
        /// defaults follow the same pattern with thickness 2.
        /// </summary>
        public const int D_LineChartLineThickness = 3;
        public const LineCapStyle D_LineChartStartStyle = LineCapStyle.DiamondAnchor;
        public const LineCapStyle D_LineChartEndStyle = LineCapStyle.DiamondAnchor;
        public const LineDrawStyle D_LineChartDrawStyle = LineDrawStyle.Solid;
        public const bool D_LineChartMidPointAnchors = true;
        public const bool D_LineChartHightLightLines = false;
        public const int D_AreaChartLineThickness = 2;
        public const LineCapStyle D_AreaChartStartStyle = LineCapStyle.DiamondAnchor;
        public const LineCapStyle D_AreaChartEndStyle = LineCapStyle.DiamondAnchor;
        public const LineDrawStyle D_AreaChartDrawStyle = LineDrawStyle.Solid;
        public const bool D_AreaChartMidPointAnchors = true;
        public const SymbolIcon D_ScatterChartSymbolIcon = SymbolIcon.Random;
        public const SymbolIcon3D D_PointChart3DSymbolIcon = SymbolIcon3D.Sphere;
        public const char D_ScatterChartSymbol = 'A';
        public const SymbolIconSize D_ScatterChartSymbolIconSize = SymbolIconSize.Auto;
        /// <summary>
        /// The only Font here built with the two-argument constructor, so its style is regular and
        /// its size is 9 point.
        /// </summary>
        private static Font _D_ScatterChartSymbolFont = new Font("Arial", 9);
        public const int D_ScatterChartColumnX = 1;
        public const int D_ScatterChartColumnY = 2;
        public const bool D_ScatterChartUseGroupByColumn = false;
        public const int D_ScatterChartGroupByColumn = 0;
        public const bool D_ScatterChartConnectWithLines = false;
        /// <summary>
        /// The bubble columns default to 0 for X, 1 for Y, 2 for Z and 3 for radius, four distinct
        /// positions, while the color cue column default is -1.
        /// </summary>
        public const int D_BubbleChartColumnX = 0;
        public const int D_BubbleChartColumnY = 1;
        public const int D_BubbleChartColumnZ = 2;
        public const int D_BubbleChartColorCueColumn = -1;
        public const int D_BubbleChartColumnR = 3;
        public const ChartSortType D_BubbleChartSortByRadius = ChartSortType.None;
        public const BubbleShape D_BubbleDefaultBubbleShape = BubbleShape.Circle;
        public const int D_BarColumnInterSpacing = 0;
        public const int D_BarColumnSeriesSpacing = 1;
        /// <summary>
        /// The spacing defaults are 0 between bars and 1 between series, each with 20 as its paired
        /// maximum.
        /// </summary>
        public const int D_BarColumnInterSpacingMax = 20;
        public const int D_BarColumnSeriesSpacingMax = 20;
        public const bool DefPieLabelVisible = true;
        public const int PieRadiusFactor = 90;
        public const int D_PieChartDataColIndex = -1;
        public const int D_PieChartStartAngle = 0;
        public const int D_PieChartBreakDistancePercentage = 10;
        public const bool D_PieChartBreakAllSlices = false;
        public const bool D_PieChartBreakAlternatingSlices = false;
        /// <summary>
        /// A double percentage of 3.0; the category it names is labelled with the literal text
        /// Others.
        /// </summary>
        public const double D_PieChartOthersCategoryPercent = 3.0;
        public const string D_PieChartOthersCategoryText = "Others";
        public const bool D_PieChartBreakOthersSlice = false;
        public const int D_PieChartLeaderLineThickness = 1;
        public const bool D_PieChartLeaderLines = true;
        public const int D_PieChartLabelBorderThickness = 0;
        public const LineDrawStyle D_PieChartLabelBorderDrawStyle = LineDrawStyle.Solid;
        /// <summary>
        /// Read as a .NET numeric format, #0.00 gives at least one integer digit and exactly two
        /// decimals, so 12.5 prints as 12.50%. The % sign sits after TagEnd as literal text,
        /// outside the format part, so it does not trigger the scaling by 100 that % inside a .NET
        /// numeric format applies.
        /// </summary>
        public const string D_PieChartLabelPercentValue = "<PERCENT_VALUE:#0.00>%";
        public const string D_PieChartLabelDataValue = "<DATA_VALUE:#0.00>";
        public const string D_PieChartLabelItemLabel = "<ITEM_LABEL>";

        /// <summary>
        /// The \n escape splits the label onto two lines, for example Apples on the first and
        /// 12.50% on the second.
        /// </summary>
        public const string D_PieChartLabelLabelandPercent = "<ITEM_LABEL>\n<PERCENT_VALUE:#0.00>%";

        public const PieLabelFormat D_PieChartLabelFormat = PieLabelFormat.Custom;
        public const int D_PieThickness = 20;
        public const HeatMapRenderQuality D_HeatMapRenderQuality = HeatMapRenderQuality.LowQuality;
        /// <summary>
        /// Repeats the text font's 7.25 point regular settings but builds a separate object, so the
        /// pie label font and the text font are distinct instances with equal values.
        /// </summary>
        private static Font _D_PieChartLabelStyleFont = new Font("Verdana", 7.25f, FontStyle.Regular);
        private static LabelStyle _D_PieChartLabelStyle = LabelStyle.ItemLabel;
        private static LineStyle _D_PieChartLineStyle = LineStyle.Solid;
        private static Color _D_PieChartLabelBorderColor = Color.FromArgb(255, 0, 0, 0);
        private static Color _D_PieChartLabelFillColor = Color.FromArgb(255, 255, 255, 255);
        public const bool D_TooltipAutoMouseClick = false;


        /// <summary>
        /// The three-argument FromArgb takes red, green and blue and sets alpha to 255, so this
        /// tooltip background is fully opaque, unlike the neighbouring colors that pass alpha
        /// explicitly.
        /// </summary>
        private static Color _D_TooltipBackColor = Color.FromArgb(223, 255, 240);
        public const TooltipOverflow D_TooltipOverflow = TooltipOverflow.None;
        public const bool D_TooltipAutoMouseMove = true;
        /// <summary>
        /// A fill alpha of 95 and an outline alpha of 191, out of 255, make the fill the more
        /// transparent of the two.
        /// </summary>
        private static Color _D_TooltipHighlightFillColor = Color.FromArgb(95, 137, 122, 52);
        private static Color _D_TooltipHighlightOutlineColor = Color.FromArgb(191, 151, 0, 0);
        public const bool D_TooltipHighlightData = true;
        public const TooltipStyle D_TooltipFormat = TooltipStyle.DataValue;
        public const string D_TooltipFormatData = "<DATA_VALUE:00.##>";
        public const string D_TooltipFormatLabelPlusData = "<ITEM_LABEL>: <DATA_VALUE:00.##>";
        /// <summary>
        /// For row 2, column 3 and value 4.5, this format would read 2,3: 04.5 under the 00.##
        /// pattern.
        /// </summary>
        public const string D_TooltipFormatRowColumnPlusData = "<DATA_ROW>,<DATA_COLUMN>: <DATA_VALUE:00.##>";
        public const SupportedImageType D_PipedImageType = SupportedImageType.Png;
        public const bool D_PipedImageNoCache = true;
        /// <summary>
        /// 175 of 255 is about 69 percent opacity, while the three plane colors below are stored
        /// fully opaque with alpha 255.
        /// </summary>
        public const byte D_Grid3DPlaneAlphaValue = 175;
        private static Color _D_Grid3DXYPlaneColor = Color.FromArgb(255, 205, 225, 248);
        private static Color _D_Grid3DXZPlaneColor = Color.FromArgb(255, 230, 240, 255);
        private static Color _D_Grid3DYZPlaneColor = Color.FromArgb(255, 217, 240, 250);
        private static Color _D_CandlePositiveRangeColor = Color.FromArgb(255, 255, 255, 255);
        private static Color _D_CandleNegativeRangeColor = Color.FromArgb(255, 0, 170, 0);
        /// <summary>
        /// The volume bar alpha of 55 and the candle line alpha of 65 make both mostly transparent,
        /// while both range colors are fully opaque.
        /// </summary>
        private static Color _D_CandleVolumeBarColor = Color.FromArgb(55, 0, 0, 255);

        private static Color _D_CandleLineColor = Color.FromArgb(65, 0, 0, 0);

        public const int D_CandleLineThickness = 1;
        public const bool D_CandleShowVolume = false;
        public const bool D_CandleOpenClose = true;
        public const bool D_CandleHighLow = true;
        public const int D_CandleSkipN = 1;
        /// <summary>
        /// Read as a .NET date format, MM-dd-yy gives a two-digit month, day and year joined by
        /// hyphens; uppercase MM is the month, while lowercase mm would be minutes.
        /// </summary>
        public const string D_CandleAxisLabelDateFormatItem = "<ITEM_LABEL:MM-dd-yy>";
        public const int D_MovingAverageNPointAvg = 1;
        private static Color _D_MovingAverageColor = Color.FromArgb(65, 0, 0, 255);
        public const HingeColumnType D_MovingAverageHingeColumn = HingeColumnType.Close;
        public const int D_MovingAverageLineThickness = 1;
        private static LineStyle _D_MovingAverageLineStyle = LineStyle.Solid;
        private static Color _D_RadarGridColor = Color.FromArgb(95, 0, 0, 255);
        private static Color _D_RadarRadialAxisColor = Color.FromArgb(255, 0, 0, 0);
        private static Color _D_RadarFontColor = Color.FromArgb(255, 0, 0, 0);
        private static Font _D_ChartTextFont = new Font("Verdana", 7, FontStyle.Regular);
        /// <summary>
        /// These three characters are the delimiters the format-string defaults rely on: in
        /// &lt;DATA_VALUE:00.##&gt; the text between &lt; and : is the token, and the text between
        /// : and &gt; is its format.
        /// </summary>
        public const char TagStart = '<';
        public const char TagEnd = '>';
        public const char FormatSeperater = ':';
        private static LabelStyle _D_GanttChartOwnersLabelStyle = LabelStyle.Value;

        /// <summary>
        /// The 3D rotations of 144, 12 and 0, the scale of 65, the perspective of 50 and the scale
        /// step of 5 are plain float constants, and no range is enforced on them here.
        /// </summary>
        public const float D_View3DXrot = 144;
        public const float D_View3DYrot = 12;

        public const float D_View3DZrot = 0;
        public const float D_View3DScale = 65;
        public const float D_View3DPerspective = 50;
        public const float D_View3DScaleDelta = 5;
        public const ImageFitStyle D_BackImageFitStyle = ImageFitStyle.StretchedFit;
        public const bool D_RadarColorFill = false;
        public const bool D_RadarShowGridLine = true;
        public const int D_RadarDataLineThickness = 1;

        public const LineDrawStyle D_RadarDataLineStyle = LineDrawStyle.Solid;

        public const LineCapStyle D_RadarDataLineEndStyle = LineCapStyle.NoAnchor;
        public const bool D_RadarMidPoints = true;
        public const int D_DoughnutChartInnerRadius = 50;
        /// <summary>
        /// Needs the F suffix because a bare 0.3 is a double literal, and a double does not convert
        /// implicitly to a float constant.
        /// </summary>
        public const float D_SplineChartSplineTension = 0.3F;
        public const int D_ChartTextPositionFromRadius = 50;
        public const int D_RandomSeed = 74517;

        /// <summary>
        /// The properties from here on only return their backing fields. They have no setters, and
        /// nothing in this class writes those fields after initialization, so each property yields
        /// the same value for the life of the process.
        /// </summary>
        public static TimeSpan DefTimeValue
        {
            get { return _DefTimeValue; }
        }

        /// <summary>
        /// Returns the one shared Font object rather than a new one. Font is disposable, so callers
        /// should not dispose it, because every later reader gets this same object.
        /// </summary>
        public static Font D_ChartErrorFont
        {
            get { return _D_ChartErrorFont; }
        }

        public static Size D_ChartSize
        {
            get { return _D_ChartSize; }
        }

        public static Color D_BorderColor
        {
            get { return _D_BorderColor; }
        }

        public static Font D_DemoDisclaimerFont
        {
            get { return _D_DemoDisclaimerFont; }
        }

        public static LabelStyle D_DemoDisclaimerLabelStyle
        {
            get { return _D_DemoDisclaimerLabelStyle; }
        }

        public static Font D_TextFont
        {
            get { return _D_TextFont; }
        }

        public static Font D_LabelFont
        {
            get { return _D_LabelFont; }
        }

        public static Color D_TextColor
        {
            get { return _D_TextColor; }
        }

        public static Color D_TitleLayerBackgroundColor
        {
            get { return _D_TitleLayerBackgroundColor; }
        }

        /// <summary>
        /// Returns _D_TextFont itself, so D_TitleFont and D_TextFont hand back the very same Font
        /// object.
        /// </summary>
        public static Font D_TitleFont
        {
            get { return _D_TextFont; }
        }

        public static Font D_TitleFontFooter
        {
            get { return _D_TitleFontFooter; }
        }

        public static Color D_TitleFontColor
        {
            get { return _D_TitleFontColor; }
        }

        public static Margins D_TitleMargins
        {
            get { return _D_TitleMargins; }
        }

        public static Color D_ColorStart
        {
            get { return _D_ColorStart; }
        }

        public static Color D_ColorEnd
        {
            get { return _D_ColorEnd; }
        }

        /// <summary>
        /// The same object as D_LabelFont, because its field was initialized from _D_LabelFont.
        /// </summary>
        public static Font D_LegendTextFont
        {
            get { return _D_LegendTextFont; }
        }

        public static Color D_LegendTextColor
        {
            get { return _D_LegendTextColor; }
        }

        public static Color D_LegendBackgroundColor
        {
            get { return _D_LegendBackgroundColor; }
        }

        public static Color D_LegendBorderColor
        {
            get { return _D_LegendBorderColor; }
        }

        public static Margins D_LegendMargins
        {
            get { return _D_LegendMargins; }
        }

        /// <summary>
        /// Returns an int, unlike the LineStyle returned by D_AxisLineStyle next to it.
        /// </summary>
        public static int D_AxisDrawStyle
        {
            get { return _D_AxisDrawStyle; }
        }

        public static LineStyle D_AxisLineStyle
        {
            get { return _D_AxisLineStyle; }
        }

        public static Color D_AxisMinorGridLineColor
        {
            get { return _D_AxisMinorGridLineColor; }
        }

        public static Color D_AxisMajorGridLineColor
        {
            get { return _D_AxisMajorGridLineColor; }
        }

        public static LineStyle D_AxisMajorGridLineStyle
        {
            get { return _D_AxisMajorGridLineStyle; }
        }

        public static LineStyle D_AxisMinorGridLineStyle
        {
            get { return _D_AxisMinorGridLineStyle; }
        }

        public static Color D_StripLineStartColor
        {
            get { return _D_StripLineStartColor; }
        }

        public static Color D_StripLineEndColor
        {
            get { return _D_StripLineEndColor; }
        }

        public static Color D_StripLineStroke
        {
            get { return _D_StripLineStroke; }
        }

        public static Font D_AxisLabelFont
        {
            get { return _D_AxisLabelFont; }
        }

        public static LabelStyle D_AxisXLabelStyle
        {
            get { return _D_AxisXLabelStyle; }
        }

        public static LabelStyle D_AxisXGroupLabelStyle
        {
            get { return _D_AxisXGroupLabelStyle; }
        }

        public static LabelStyle D_AxisX2LabelStyle
        {
            get { return _D_AxisX2LabelStyle; }
        }

        public static LabelStyle D_AxisX2GroupLabelStyle
        {
            get { return _D_AxisX2GroupLabelStyle; }
        }

        public static LabelStyle D_AxisYLabelStyle
        {
            get { return _D_AxisYLabelStyle; }
        }

        public static LabelStyle D_AxisYGroupLabelStyle
        {
            get { return _D_AxisYGroupLabelStyle; }
        }

        public static LabelStyle D_AxisY2LabelStyle
        {
            get { return _D_AxisY2LabelStyle; }
        }

        public static LabelStyle D_AxisY2GroupLabelStyle
        {
            get { return _D_AxisY2GroupLabelStyle; }
        }

        public static LabelStyle D_AxisZLabelStyle
        {
            get { return _D_AxisZLabelStyle; }
        }

        public static LabelStyle D_AxisZGroupLabelStyle
        {
            get { return _D_AxisZGroupLabelStyle; }
        }

        public static Font D_ScatterChartSymbolFont
        {
            get { return _D_ScatterChartSymbolFont; }
        }

        public static Font D_PieChartLabelStyleFont
        {
            get { return _D_PieChartLabelStyleFont; }
        }

        public static LabelStyle D_PieChartLabelStyle
        {
            get { return _D_PieChartLabelStyle; }
        }

        public static LineStyle D_PieChartLineStyle
        {
            get { return _D_PieChartLineStyle; }
        }

        public static Color D_PieChartLabelBorderColor
        {
            get { return _D_PieChartLabelBorderColor; }
        }

        public static Color D_PieChartLabelFillColor
        {
            get { return _D_PieChartLabelFillColor; }
        }

        public static Color D_TooltipBackColor
        {
            get { return _D_TooltipBackColor; }
        }

        public static Color D_TooltipHighlightFillColor
        {
            get { return _D_TooltipHighlightFillColor; }
        }

        public static Color D_TooltipHighlightOutlineColor
        {
            get { return _D_TooltipHighlightOutlineColor; }
        }

        public static Color D_Grid3DXYPlaneColor
        {
            get { return _D_Grid3DXYPlaneColor; }
        }

        public static Color D_Grid3DXZPlaneColor
        {
            get { return _D_Grid3DXZPlaneColor; }
        }

        public static Color D_Grid3DYZPlaneColor
        {
            get { return _D_Grid3DYZPlaneColor; }
        }

        public static Color D_CandlePositiveRangeColor
        {
            get { return _D_CandlePositiveRangeColor; }
        }

        public static Color D_CandleNegativeRangeColor
        {
            get { return _D_CandleNegativeRangeColor; }
        }

        public static Color D_CandleVolumeBarColor
        {
            get { return _D_CandleVolumeBarColor; }
        }

        public static Color D_CandleLineColor
        {
            get { return _D_CandleLineColor; }
        }

        public static Color D_MovingAverageColor
        {
            get { return _D_MovingAverageColor; }
        }

        public static LineStyle D_MovingAverageLineStyle
        {
            get { return _D_MovingAverageLineStyle; }
        }

        public static Color D_RadarGridColor
        {
            get { return _D_RadarGridColor; }
        }

        public static Color D_RadarRadialAxisColor
        {
            get { return _D_RadarRadialAxisColor; }
        }

        public static Color D_RadarFontColor
        {
            get { return _D_RadarFontColor; }
        }

        public static Font D_ChartTextFont
        {
            get { return _D_ChartTextFont; }
        }

        /// <summary>
        /// LabelStyle.Value is the only label-style default in this class that is neither ItemLabel
        /// nor Series.
        /// </summary>
        public static LabelStyle D_GanttChartOwnersLabelStyle
        {
            get { return _D_GanttChartOwnersLabelStyle; }
        }
    }
}
