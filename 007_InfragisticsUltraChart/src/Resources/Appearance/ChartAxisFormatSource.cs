/*
 * Supplies default axis-label settings for each chart type and axis by reading static jagged
 * tables indexed as table[(int)chart][(int)axis]. Most tables have 51 chart rows of six axis
 * entries; the two series-label tables have only two entries per row. Label templates take a
 * two-step path: a ChartHandler delegate picked from formattersForChart reads the
 * AxisItemLabelFormat entry, and when a string is wanted FormatStringFrom turns that entry into a
 * template, while the candle handler supplies a date template for the X and X2 axes. The indexer
 * caches the last handler and its chart type in two instance fields; every other member reads only
 * static read-only tables.
 */
using Infragistics.UltraChart.Shared.Styles;
using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// The only instance state is the cached handler and the chart type it was fetched for, and the
    /// constructor sets both first. Every lookup is plain array indexing with no bounds checks, so
    /// a chart or axis whose int value falls outside a table's bounds raises
    /// IndexOutOfRangeException instead of returning a default. The literal 0 entries in the tables
    /// are each enum's zero value. For the StringAlignment tables that is StringAlignment.Near; for
    /// the enums declared elsewhere it is whatever member has the value zero.
    /// </summary>
    public class ChartAxisFormatSource
    {
        #region public static string FormatStringFrom(AxisItemLabelFormat formatID)

        /// <summary>
        /// transforms a known format comuted to a known string
        /// </summary>
        /// <param name="formatID">the known strin format to format a template string to</param>
        /// <returns>a formatted string using an enum</returns>
        public static string FormatStringFrom(AxisItemLabelFormat formatID)
        {
            // Maps each format ID to a fixed template literal. Custom, None and any value not
            // named in a case all return string.Empty, so an empty result cannot show which of
            // those it came from. Example: DataValue returns the DATA_VALUE tag, and
            // Label_and_Data returns the ITEM_LABEL tag followed by the DATA_VALUE tag in
            // parentheses.
            switch (formatID)
            {
                // Custom gets no template text from this method, so a Custom entry in itemFormats
                // becomes an empty string on the string path. The candle handler does not call
                // here for the X and X2 axes; it returns its own date template for them whatever
                // the table holds.
                case AxisItemLabelFormat.Custom:
                    // An empty string here has the same value as the None and default result.
                    // Callers therefore cannot use the returned string to tell Custom from None;
                    // they need GetItemFormats for that.
                    return string.Empty;
                // The data-value case is reached from itemFormats entries marked DataValue, such
                // as the second entry of most rows.
                case AxisItemLabelFormat.DataValue:
                    // The part after the colon inside the tag is carried as literal text within
                    // the template. What it does is up to the code that expands the template,
                    // which this class does not perform.
                    return "<DATA_VALUE:00.##>";
                // The item-label case is reached from itemFormats entries marked ItemLabel, such
                // as the first entry of most rows.
                case AxisItemLabelFormat.ItemLabel:
                    // This tag has no colon suffix, unlike the data-value tag above and the date
                    // tag used by the candle handler.
                    return "<ITEM_LABEL>";
                // Combines the two tags above into one template, label first and value second. The
                // value part carries the same suffix as the plain DATA_VALUE template.
                case AxisItemLabelFormat.Label_and_Data:
                    // This literal repeats the DATA_VALUE tag text from the DataValue case, so a
                    // change to one of them has to be copied into the other to keep the two
                    // consistent.
                    return "<ITEM_LABEL> (<DATA_VALUE:00.##>)";
                // C# allows default to share a section with other case labels. Any value with no
                // case of its own, including an int cast to the enum that names no member, ends up
                // here and returns an empty string. The 0 entries in itemFormats get a template
                // only if the enum's zero member is one of the non-empty cases above.
                default:
                // None shares its result with default, so a table entry of None and an
                // unrecognised value behave the same way.
                case AxisItemLabelFormat.None:
                    // Returning string.Empty rather than null lets the indexer's (string) cast and
                    // any later string operations run without a null check.
                    return string.Empty;
            } // end switch(formatID)

        } // end public static string FormatStringFrom(AxisItemLabelFormat formatID)

        #endregion FormatStringFrom

        // ===============================================================
        // Chart Handlers: the delegates that actually do all the work...
        // ===============================================================

        #region private static object handleChart2D(ChartType chart, AxisNumber axis, bool asString)

        /// <summary>
        /// transforms a chart specific axis format ID to a string, if requested, or just retrieves the format ID otherwise
        /// </summary>
        /// <param name="axis">the Axis number for what axis for the chart type</param>
        /// <param name="asString">if TRUE return the formatted string else return the formatID</param>
        /// <returns>the format string or format id</returns>
        private static object handleChart2D(ChartType chart, AxisNumber axis, bool asString)
        {
            // With asString false, the table entry is returned boxed as object, and GetItemFormats
            // unboxes it back to AxisItemLabelFormat. The chart and axis are cast straight to int
            // indices, so values outside 0..50 or 0..5 throw IndexOutOfRangeException. Example:
            // with chart index 9 and axis index 2 the entry is DataValue, so this branch returns
            // that enum value.
            if (!asString)
                return itemFormats[(int)chart][(int)axis];
            
            // The string path sends the same entry through FormatStringFrom, so the indexer's cast
            // to string always succeeds for this handler. Example: the entry at row 9, axis index
            // 2 is DataValue, so this returns the DATA_VALUE template.
            return FormatStringFrom(itemFormats[(int)chart][(int)axis]);
        } 

        #endregion handleChart2D

        #region private static object handleChart3D(ChartType chart, AxisNumber axis, bool asString)

        /// <summary>
        /// transforms a chart specific axis format ID to a string, if requested, or just retrieves the format ID otherwise
        /// </summary>
        /// <param name="axis">the Axis number for what axis for the chart type</param>
        /// <param name="asString">if TRUE return the formatted string else return the formatID</param>
        /// <returns>the format string or format id</returns>
        private static object handleChart3D(ChartType chart, AxisNumber axis, bool asString)
        {
            // Performs the same itemFormats lookup as handleChart2D. formattersForChart sends rows
            // 8 through 13, 17, 18, 35 through 39, 42, 43, 45 and 47 through 50 here. The result
            // depends only on the table row and the flag, not on which of the two handlers is
            // selected.
            if (!asString)
                return itemFormats[(int)chart][(int)axis];
            
            // Gives the same string result as the 2D path for the same row and axis. Example: row
            // 12 holds DataValue at axis index 5, so this returns the DATA_VALUE template.
            return FormatStringFrom(itemFormats[(int)chart][(int)axis]);
        }

        #endregion handleChart3D

        #region private static object handleCandleChart(ChartType chart, AxisNumber axis, bool asString)

        /// <summary>
        /// transforms a chart specific axis format ID to a string, if requested, or just retrieves the format ID otherwise
        /// </summary>
        /// <param name="axis">the Axis number for what axis for the chart type</param>
        /// <param name="asString">if TRUE return the formatted string else return the formatID</param>
        /// <returns>the format string or format id</returns>
        private static object handleCandleChart(ChartType chart, AxisNumber axis, bool asString)
        {
            // Defaults to false so that a call with asString false falls through to handleChart2D
            // and returns the enum entry. GetItemFormats relies on this to unbox the result as
            // AxisItemLabelFormat.
            bool useTemplate = false; // we default to a non-string approach...
            // Only the string path is special-cased. The format-ID path for a candle chart still
            // returns the raw table entry, for example Custom at row 14, axis index 0.
            if (asString)
            {
                // On the X and X2 axes the date template is returned without reading itemFormats,
                // so the table entry for those axes has no effect on the string result. The
                // template text is a fixed literal and does not depend on the chart row, which is
                // one of 14, 25, 26 or 27.
                if ((axis == AxisNumber.X_Axis) || (axis == AxisNumber.X2_Axis))
                    return "<ITEM_LABEL:MM-dd-yy>";
                else
                    useTemplate = true; // return the format string...
            } // end if (asString)
            // Delegates to the 2D lookup, using the flag set above as asString. For other axes
            // when a string is requested, useTemplate is true, so the entry goes through
            // FormatStringFrom, and a Custom entry there becomes an empty string. When asString is
            // false the raw enum entry comes back boxed.
            return handleChart2D(chart, axis, useTemplate);
        }

        #endregion handleCandleChart(ChartType chart, AxisNumber axis)

        // ================================
        // internals and the constructor...
        // ================================

        #region Constructor
        public ChartAxisFormatSource()
        {
            // Primes the cache so that the indexer's first call finds a handler already in place.
            // createChartHandler also sets chartType to ColumnChart, so a first request for
            // ColumnChart skips the lookup. Any other chart replaces both fields on the first
            // request.
            getChartFormatString = createChartHandler(ChartType.ColumnChart);
        }
        #endregion Constructor

        #region private ChartHandler createChartHandler(ChartType chart)

        /// <summary>
        /// retrieves the handler for the given chart type and remembers the chart type
        /// </summary>
        /// <param name="chart">the chart to create a chart handler for</param>
        /// <returns>the handler created</returns>
        private ChartHandler createChartHandler(ChartType chart)
        {
            // Storing the chart type is what lets the indexer skip this lookup on the next request
            // for the same chart. It has to stay paired with the returned handler being assigned
            // to getChartFormatString.
            this.chartType = chart;
            // The handler array has 51 entries in chart-type order. A chart whose int value is
            // outside 0..50 throws IndexOutOfRangeException, and by that point chartType has
            // already been assigned.
            return ChartAxisFormatSource.formattersForChart[(int)chart];
        } 

        #endregion createChartHandler

        #region private delegate object ChartHandler(ChartType chart, AxisNumber axis, bool asString);

        /// <summary>
        /// the delegate handler signature
        /// </summary>
        /// <param name="chart">the chart type to use</param>
        /// <param name="axis">the axis number to use</param>
        /// <param name="asString">signals the defualt output type of the format: Template string or ID of AxisFormat type</param>
        /// <returns>a template string or an ID of the axis format type</returns>
        private delegate object ChartHandler(ChartType chart, AxisNumber axis, bool asString);

        #endregion private delegate object ChartHandler(ChartType chart, AxisNumber axis, bool asString);

        #region public bool IsVisible(ChartType chart, AxisNumber axis)

        /// <summary>
        /// indicates whether the axis is visible by default for the specified chart type
        /// </summary>
        /// <param name="chart">the chart to determine axis visibility for</param>
        /// <param name="axis">the axis number</param>
        /// <returns>true if visible, false if hidden</returns>
        public bool IsVisible(ChartType chart, AxisNumber axis)
        {
            // Reads the static visibleByDefault table, even though this is an instance method.
            // Rows 13 and 20 are false for all six axes; rows 8 through 12, 17, 18, 37, 49 and 50
            // are true for all six; most other rows show only the first two axes. Example: the row
            // at index 36 gives true, true, true, false, false, true.
            return visibleByDefault[(int)chart][(int)axis];
        }

        #endregion Visible

        #region public TextOrientation LabelOrientation(ChartType chart, AxisNumber axis)

        /// <summary>
        /// gets the appropriate text orientation for each axis 
        /// </summary>
        /// <param name="chart">the chart on which the labels will display</param>
        /// <param name="axis"> the axes numeric value for one of the six axes  </param>
        public TextOrientation LabelOrientation(ChartType chart, AxisNumber axis)
        {
            // Reads labelOrientation. In most rows axis indices 0 and 3 hold the enum's zero value
            // and the other four hold Horizontal. Rows 4, 13, 19 and 20 are Horizontal at every
            // axis. The axis argument must have an int value of 0 to 5.
            return labelOrientation[(int)chart][(int)axis];
        }

        #endregion LabelOrientation

        #region public static TextOrientation GroupLabelOrientation(ChartType chart, AxisNumber axis)

        /// <summary>
        /// gets the appropriate text orientation for each axis displaying group labels
        /// </summary>
        /// <param name="chart">the chart on which the labels will display</param>
        /// <param name="axis"> the axes numeric value for one of the six axes  </param>
        public static TextOrientation GroupLabelOrientation(ChartType chart, AxisNumber axis)
        {
            // Static lookup into groupLabelOrientation, which differs from labelOrientation in
            // several rows. Example: the row at index 1 is Horizontal only at axis index 2, and
            // the rows at index 0, 23 and 40 use the zero value at axis indices 1 and 4 instead of
            // 0 and 3.
            return groupLabelOrientation[(int)chart][(int)axis];
        }

        #endregion static GroupLabelOrientation

        #region public static AxisSeriesLabelFormat SeriesLabelFormat(ChartType chart, AxisNumber axis)
        /// <summary>
        /// Returns whether the axis uses the series label or the enum's zero value. The backing
        /// table has only two entries per row, so only axis values whose int is 0 or 1 are valid
        /// here. Any other axis value throws IndexOutOfRangeException.
        /// </summary>
        public static AxisSeriesLabelFormat SeriesLabelFormat(ChartType chart, AxisNumber axis)
        {
            // SeriesLabel appears only in rows 0, 1, 15, 16, 23, 27 and 40; every other row
            // returns the zero value for both positions. Example: the row at index 15 returns the
            // zero value for axis 0 and SeriesLabel for axis 1.
            return seriesFormats[(int)chart][(int)axis];
        }
        #endregion SeriesLabelFormat

        #region public static AxisSeriesLabelFormat SecondarySeriesLabelFormat(ChartType chart, AxisNumber axis)
        /// <summary>
        /// Has the same two-entry rows and the same 0-or-1 axis range as SeriesLabelFormat, but
        /// reads secondarySeriesFormats instead.
        /// </summary>
        public static AxisSeriesLabelFormat SecondarySeriesLabelFormat(ChartType chart, AxisNumber axis)
        {
            // This table matches seriesFormats in every row except row 23, where it holds the zero
            // value at axis 0 instead of SeriesLabel. Example: for chart index 23 and axis 0,
            // SeriesLabelFormat returns SeriesLabel while this method returns the zero value.
            return secondarySeriesFormats[(int)chart][(int)axis];
        } 
        #endregion SecondarySeriesLabelFormat

        #region public StringAlignment HorizontalAlign(ChartType chart, AxisNumber axis)
        
        /// <summary>
        /// given a specified chart and axis for which a label will appear, returns the 
        /// horizontal StringAlignment style for the label
        /// </summary>
        /// <param name="chart">The chart being analyzed</param>
        /// <param name="axis">the axis for the given chart</param>
        /// <returns>a StringAlignment object to be used to align the label</returns>
        public StringAlignment HorizontalAlign(ChartType chart, AxisNumber axis)
        {
            // Reads labelHAlign, where a 0 entry is StringAlignment.Near. Example: the row at
            // index 0 gives Near, Far, Near, Far, Near, Near, while rows 4, 19 and 20 are Near for
            // all six axes.
            return labelHAlign[(int)chart][(int)axis];
        }

        #endregion HorizontalAlign

        #region internal StringAlignment SeriesLabelHorizontalAlign(ChartType chart, AxisNumber axis)
        /// <summary>
        /// An internal instance method that reads the static SeriesLabelHAlign table, which has six
        /// entries per row, unlike the two-entry series-format tables.
        /// </summary>
        internal StringAlignment SeriesLabelHorizontalAlign(ChartType chart, AxisNumber axis)
        {
            // Differs from labelHAlign in a few rows. Example: at index 0, HorizontalAlign gives
            // Near, Far, Near, Far, Near, Near, while this method gives Center, Far, Near, Center,
            // Near, Near. Rows 1, 15 and 16 differ as well, and 0 entries again mean
            // StringAlignment.Near.
            return SeriesLabelHAlign[(int)chart][(int)axis];
        }
        #endregion SeriesLabelHorizontalAlign

        #region public string this[ChartType chart, AxisNumber axis]

        /// <summary>
        /// gets a string representing the axis format template for the given 
        /// chart type and axis (relative to the chart)
        /// </summary>
        public string this[ChartType chart, AxisNumber axis]
        {
            // Reading this indexer can change the instance's cached handler and chartType. It
            // always returns a template string, never a format ID; use GetItemFormats to get the
            // ID.
            get
            {
                // Refreshes the cache only when the chart differs from the one last requested, or
                // from ColumnChart before any request. Repeated reads for the same chart with
                // different axes reuse the stored delegate.
                if (chart != chartType)
                    getChartFormatString = createChartHandler(chart);
                // The chart is passed again because every handler indexes the tables by its
                // argument rather than by chartType. With asString true, every handler returns a
                // string: FormatStringFrom's result or the candle date literal. That is why the
                // cast cannot fail. Example: a candle chart on the X axis returns the MM-dd-yy
                // item-label template.
                return (string)getChartFormatString(chart, axis, true);
            }
        }
        #endregion public string this[ChartType chart, AxisNumber axis]

        #region public AxisItemLabelFormat GetItemFormats( ChartType chart, AxisNumber axis )

        /// <summary>
        /// gets the current axis formatID for the specified chart and axis
        /// </summary>
        /// <param name="chart">the chart to retrieve the ID for</param>
        /// <param name="axis">teh axis to retrieve the ID for</param>
        /// <returns>axis formatID</returns>
        public AxisItemLabelFormat GetItemFormats(ChartType chart, AxisNumber axis)
        {
            // Bypasses the cached handler and reads formattersForChart directly, so it leaves
            // chartType and getChartFormatString unchanged. With asString false, every handler
            // returns the boxed table entry, and the candle handler does so through handleChart2D,
            // so the unboxing cast always matches. Example: for chart index 14 and axis index 0
            // this returns Custom.
            return (AxisItemLabelFormat)formattersForChart[(int)chart](chart, axis, false);
        }

        #endregion GetItemFormats

        // ===================================
        // Matrices with chart specific data: 
        // =================================== 

        #region private static readonly AxisItemLabelFormat[][] itemFormats

        /// <summary>
        /// vays the format applied per item (in label); view the chart as a two dimensional matrix (51x6)
        /// with each entry uniquely corresponding to each inner array for a given chart and its axis settings
        /// (the row is the chart, and the column is the chart's axis)
        /// </summary>
        private static readonly AxisItemLabelFormat[][] itemFormats = new AxisItemLabelFormat[][]{
            /* 0 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 1 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.ItemLabel,0,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.ItemLabel,0 },
            /* 2 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 3 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 4 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,0 },
            /* 5 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0 },
            /* 6 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0 },
            /* 7 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.ItemLabel,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.ItemLabel,0 },
            /* 8 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.ItemLabel },
            /* 9 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 10 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,AxisItemLabelFormat.DataValue },
            /* 11 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,AxisItemLabelFormat.DataValue },
            /* 12 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 13 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,0 },
            /* 14 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.Custom,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.Custom,AxisItemLabelFormat.DataValue,0 },
            /* 15 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.ItemLabel,0,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.ItemLabel,0 },
            /* 16 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 17 */ new AxisItemLabelFormat[]{ 0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 18 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,0,0,AxisItemLabelFormat.ItemLabel },
            /* 19 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,0 },
            /* 20 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,0 },
            /* 21 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 22 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 23 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 24 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 25 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.Custom,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.Custom,AxisItemLabelFormat.DataValue,0 },
            /* 26 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.Custom,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.Custom,AxisItemLabelFormat.DataValue,0 },
            /* 27 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.Custom,AxisItemLabelFormat.ItemLabel,0,AxisItemLabelFormat.Custom,AxisItemLabelFormat.ItemLabel,0 },
            /* 28 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0 },
            /* 29 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 30 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 31 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 32 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 33 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 34 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 35 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 36 */ new AxisItemLabelFormat[]{ 0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 37 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,0,0,AxisItemLabelFormat.ItemLabel },
            /* 38 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 39 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.ItemLabel,0,0,AxisItemLabelFormat.ItemLabel },
            /* 40 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0 },
            /* 41 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0 },
            /* 42 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 43 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 44 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 45 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 46 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 47 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 48 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,AxisItemLabelFormat.DataValue,0,0,AxisItemLabelFormat.DataValue },
            /* 49 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,AxisItemLabelFormat.DataValue },
            /* 50 */ new AxisItemLabelFormat[]{ AxisItemLabelFormat.ItemLabel,AxisItemLabelFormat.DataValue,0,0,0,AxisItemLabelFormat.DataValue },
        };

        #endregion itemFormats


        #region private static readonly AxisSeriesLabelFormat[][] seriesFormats

        /// <summary>
        /// matrix that dictates what axes need to use the series label (instead of the series index). the default setting is to use the series index
        /// </summary>
        private static readonly AxisSeriesLabelFormat[][] seriesFormats = new AxisSeriesLabelFormat[][]{
            /* 0 */ new AxisSeriesLabelFormat[]{ AxisSeriesLabelFormat.SeriesLabel,0 },
            /* 1 */ new AxisSeriesLabelFormat[]{ 0,AxisSeriesLabelFormat.SeriesLabel },
            /* 2 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 3 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 4 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 5 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 6 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 7 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 8 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 9 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 10 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 11 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 12 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 13 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 14 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 15 */ new AxisSeriesLabelFormat[]{ 0,AxisSeriesLabelFormat.SeriesLabel },
            /* 16 */ new AxisSeriesLabelFormat[]{ AxisSeriesLabelFormat.SeriesLabel,0 },
            /* 17 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 18 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 19 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 20 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 21 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 22 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 23 */ new AxisSeriesLabelFormat[]{ AxisSeriesLabelFormat.SeriesLabel,0 },
            /* 24 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 25 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 26 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 27 */ new AxisSeriesLabelFormat[]{ 0,AxisSeriesLabelFormat.SeriesLabel },
            /* 28 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 29 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 30 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 31 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 32 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 33 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 34 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 35 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 36 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 37 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 38 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 39 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 40 */ new AxisSeriesLabelFormat[]{ AxisSeriesLabelFormat.SeriesLabel,0 },
            /* 41 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 42 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 43 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 44 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 45 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 46 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 47 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 48 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 49 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 50 */ new AxisSeriesLabelFormat[]{ 0,0 },
        };

        #endregion seriesFormats

        #region private static readonly AxisSeriesLabelFormat[][] secondarySeriesFormats

        /// <summary>
        /// Determine the secondary series format for the axis (if an axis is dual purpose)
        /// </summary>
        private static readonly AxisSeriesLabelFormat[][] secondarySeriesFormats = new AxisSeriesLabelFormat[][]{
            /* 0 */ new AxisSeriesLabelFormat[]{ AxisSeriesLabelFormat.SeriesLabel,0 },
            /* 1 */ new AxisSeriesLabelFormat[]{ 0,AxisSeriesLabelFormat.SeriesLabel },
            /* 2 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 3 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 4 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 5 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 6 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 7 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 8 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 9 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 10 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 11 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 12 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 13 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 14 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 15 */ new AxisSeriesLabelFormat[]{ 0,AxisSeriesLabelFormat.SeriesLabel },
            /* 16 */ new AxisSeriesLabelFormat[]{ AxisSeriesLabelFormat.SeriesLabel,0 },
            /* 17 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 18 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 19 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 20 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 21 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 22 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 23 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 24 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 25 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 26 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 27 */ new AxisSeriesLabelFormat[]{ 0,AxisSeriesLabelFormat.SeriesLabel },
            /* 28 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 29 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 30 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 31 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 32 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 33 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 34 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 35 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 36 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 37 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 38 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 39 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 40 */ new AxisSeriesLabelFormat[]{ AxisSeriesLabelFormat.SeriesLabel,0 },
            /* 41 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 42 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 43 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 44 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 45 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 46 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 47 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 48 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 49 */ new AxisSeriesLabelFormat[]{ 0,0 },
            /* 50 */ new AxisSeriesLabelFormat[]{ 0,0 },
        };
        #endregion secondarySeriesFormats

        #region private static readonly bool[][] visibleByDefault

        /// <summary>
        /// a matrix that dictates what the default state of a chart axis is based on chart type and the axis of the chart: 
        /// </summary>
        private static readonly bool[][] visibleByDefault = new bool[][]{
            /* 0 */ new bool[]{ true,true,false,false,false,false },
            /* 1 */ new bool[]{ true,true,false,false,false,false },
            /* 2 */ new bool[]{ true,true,false,false,false,false },
            /* 3 */ new bool[]{ true,true,false,false,false,false },
            /* 4 */ new bool[]{ true,true,false,false,false,false },
            /* 5 */ new bool[]{ true,true,false,false,false,false },
            /* 6 */ new bool[]{ true,true,false,false,false,false },
            /* 7 */ new bool[]{ true,true,false,false,false,false },
            /* 8 */ new bool[]{ true,true,true,true,true,true },
            /* 9 */ new bool[]{ true,true,true,true,true,true },
            /* 10 */ new bool[]{ true,true,true,true,true,true },
            /* 11 */ new bool[]{ true,true,true,true,true,true },
            /* 12 */ new bool[]{ true,true,true,true,true,true },
            /* 13 */ new bool[]{ false,false,false,false,false,false },
            /* 14 */ new bool[]{ true,true,false,false,false,false },
            /* 15 */ new bool[]{ true,true,false,false,false,false },
            /* 16 */ new bool[]{ true,true,false,false,false,false },
            /* 17 */ new bool[]{ true,true,true,true,true,true },
            /* 18 */ new bool[]{ true,true,true,true,true,true },
            /* 19 */ new bool[]{ true,true,false,false,false,false },
            /* 20 */ new bool[]{ false,false,false,false,false,false },
            /* 21 */ new bool[]{ true,true,false,false,false,false },
            /* 22 */ new bool[]{ true,true,false,false,false,false },
            /* 23 */ new bool[]{ true,true,false,true,true,false },
            /* 24 */ new bool[]{ true,true,false,true,true,false },
            /* 25 */ new bool[]{ true,true,false,false,false,false },
            /* 26 */ new bool[]{ true,true,false,false,false,false },
            /* 27 */ new bool[]{ true,true,false,false,false,false },
            /* 28 */ new bool[]{ true,true,false,false,false,false },
            /* 29 */ new bool[]{ true,true,false,false,false,false },
            /* 30 */ new bool[]{ true,true,false,false,false,false },
            /* 31 */ new bool[]{ true,true,false,false,false,false },
            /* 32 */ new bool[]{ true,true,false,false,false,false },
            /* 33 */ new bool[]{ true,true,false,false,false,false },
            /* 34 */ new bool[]{ true,true,false,false,false,false },
            /* 35 */ new bool[]{ true,true,false,false,false,false },
            /* 36 */ new bool[]{ true,true,true,false,false,true },
            /* 37 */ new bool[]{ true,true,true,true,true,true },
            /* 38 */ new bool[]{ true,true,true,false,false,true },
            /* 39 */ new bool[]{ true,true,true,false,false,true },
            /* 40 */ new bool[]{ true,true,false,false,false,false },
            /* 41 */ new bool[]{ true,true,false,false,false,false },
            /* 42 */ new bool[]{ true,true,true,false,false,true },
            /* 43 */ new bool[]{ true,true,true,false,false,true },
            /* 44 */ new bool[]{ true,true,true,false,false,true },
            /* 45 */ new bool[]{ true,true,true,false,false,true },
            /* 46 */ new bool[]{ true,true,true,false,false,true },
            /* 47 */ new bool[]{ true,true,true,false,false,true },
            /* 48 */ new bool[]{ true,true,true,false,false,true },
            /* 49 */ new bool[]{ true,true,true,true,true,true },
            /* 50 */ new bool[]{ true,true,true,true,true,true },
        };
        #endregion Visibility

        #region private static readonly TextOrientation[][] labelOrientation

        /// <summary>
        /// dicitates what orientation the item labels should be based on chart type and axis
        /// </summary>
        private static readonly TextOrientation[][] labelOrientation = new TextOrientation[][]{
            /* 0 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 1 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 2 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 3 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 4 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 5 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 6 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 7 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 8 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 9 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 10 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 11 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 12 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 13 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 14 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 15 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 16 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 17 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 18 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 19 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 20 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 21 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 22 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 23 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 24 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 25 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 26 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 27 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 28 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 29 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 30 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 31 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 32 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 33 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 34 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 35 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 36 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 37 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 38 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 39 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 40 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 41 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 42 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 43 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 44 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 45 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 46 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 47 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 48 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 49 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 50 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
        };

        #endregion Label Orientation

        #region private static readonly TextOrientation[][] groupLabelOrientation

        /// <summary>
        /// dicitates what orientation the group labels should be 
        /// </summary>
        private static readonly TextOrientation[][] groupLabelOrientation = new TextOrientation[][]{
            /* 0 */ new TextOrientation[]{ TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal },
            /* 1 */ new TextOrientation[]{ 0,0,TextOrientation.Horizontal,0,0,0 },
            /* 2 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 3 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 4 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 5 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 6 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 7 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 8 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 9 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 10 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 11 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 12 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 13 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 14 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 15 */ new TextOrientation[]{ TextOrientation.Horizontal,0,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 16 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 17 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 18 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 19 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 20 */ new TextOrientation[]{ TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 21 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 22 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 23 */ new TextOrientation[]{ TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal },
            /* 24 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 25 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 26 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 27 */ new TextOrientation[]{ 0,0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal },
            /* 28 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 29 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 30 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 31 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 32 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 33 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 34 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 35 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 36 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 37 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 38 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 39 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 40 */ new TextOrientation[]{ TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal },
            /* 41 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 42 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 43 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 44 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 45 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 46 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 47 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 48 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 49 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
            /* 50 */ new TextOrientation[]{ 0,TextOrientation.Horizontal,TextOrientation.Horizontal,0,TextOrientation.Horizontal,TextOrientation.Horizontal },
        };
        #endregion Group Label Orientation

        #region private static readonly StringAlignment[][] SeriesLabelHAlign

        /// <summary>
        /// dictates alighnment for axis series labels for each chart where these labels are used:
        /// </summary>
        private static readonly StringAlignment[][] SeriesLabelHAlign = new StringAlignment[][]{
            /* 0 */ new StringAlignment[]{ StringAlignment.Center,StringAlignment.Far,0,StringAlignment.Center,0,0 },
            /* 1 */ new StringAlignment[]{ StringAlignment.Far,StringAlignment.Center,0,StringAlignment.Far,StringAlignment.Center,0 },
            /* 2 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 3 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 4 */ new StringAlignment[]{ 0,0,0,0,0,0 },
            /* 5 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 6 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 7 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 8 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 9 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 10 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 11 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 12 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 13 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 14 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 15 */ new StringAlignment[]{ StringAlignment.Far,StringAlignment.Center,0,StringAlignment.Far,0,0 },
            /* 16 */ new StringAlignment[]{ StringAlignment.Center,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 17 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 18 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 19 */ new StringAlignment[]{ 0,0,0,0,0,0 },
            /* 20 */ new StringAlignment[]{ 0,0,0,0,0,0 },
            /* 21 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 22 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 23 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 24 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 25 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 26 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 27 */ new StringAlignment[]{ StringAlignment.Far,StringAlignment.Center,0,0,StringAlignment.Far,0 },
            /* 28 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 29 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 30 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 31 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 32 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 33 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 34 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 35 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 36 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 37 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 38 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 39 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 40 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 41 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 42 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 43 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 44 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 45 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 46 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 47 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 48 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 49 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 50 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
        };
        #endregion (Series)HorizAlignment

        #region private static readonly StringAlignment[][] labelHAlign

        /// <summary>
        /// dictates alignment for axis labels (not axis series labels, but axis labels) for each chart
        /// </summary>
        private static readonly StringAlignment[][] labelHAlign = new StringAlignment[][]{
            /* 0 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 1 */ new StringAlignment[]{ StringAlignment.Far,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 2 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 3 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 4 */ new StringAlignment[]{ 0,0,0,0,0,0 },
            /* 5 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 6 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 7 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 8 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 9 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 10 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 11 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 12 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 13 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 14 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 15 */ new StringAlignment[]{ StringAlignment.Far,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 16 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 17 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 18 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 19 */ new StringAlignment[]{ 0,0,0,0,0,0 },
            /* 20 */ new StringAlignment[]{ 0,0,0,0,0,0 },
            /* 21 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 22 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 23 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 24 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 25 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 26 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 27 */ new StringAlignment[]{ StringAlignment.Far,StringAlignment.Center,0,0,StringAlignment.Far,0 },
            /* 28 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 29 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 30 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 31 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 32 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 33 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 34 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 35 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 36 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 37 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 38 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 39 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 40 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 41 */ new StringAlignment[]{ 0,StringAlignment.Far,0,StringAlignment.Far,0,0 },
            /* 42 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 43 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 44 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 45 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 46 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 47 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 48 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 49 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
            /* 50 */ new StringAlignment[]{ 0,StringAlignment.Far,StringAlignment.Far,StringAlignment.Far,0,0 },
        };

        #endregion (HorizAlignment)Text

        #region private ChartHandler getChartFormatString

        /// <summary>
        /// the handler invoked by the this[ChartType chart, AxisNumber axis] indexer
        /// </summary>
        private ChartHandler getChartFormatString;
        #endregion getChartFormatString
        #region private ChartType chartType

        /// <summary>
        /// the current chart type (last requested, if any) for which its handler is stored in getChartFormatString
        /// </summary>
        private ChartType chartType;
        #endregion chartType

        // ==========================================
        // the list of chart handlers, one per chart
        // ========================================== 

        #region private static readonly ChartHandler[] formattersForChart

        /// <summary>
        /// the handlers for the charts currently being supported, indexed by chart type
        /// </summary>
        private static readonly ChartHandler[] formattersForChart = new ChartHandler[]{
            new ChartHandler( handleChart2D ),			// 0
			new ChartHandler( handleChart2D ),			// 1
			new ChartHandler( handleChart2D ),			// 2
			new ChartHandler( handleChart2D ),			// 3
			new ChartHandler( handleChart2D ),			// 4
			new ChartHandler( handleChart2D ),			// 5
			new ChartHandler( handleChart2D ),			// 6
			new ChartHandler( handleChart2D ),			// 7
			new ChartHandler( handleChart3D ),			// 8
			new ChartHandler( handleChart3D ),			// 9
			new ChartHandler( handleChart3D ),			// 10
			new ChartHandler( handleChart3D ),			// 11
			new ChartHandler( handleChart3D ),			// 12
			new ChartHandler( handleChart3D ),			// 13
			new ChartHandler( handleCandleChart ),		// 14
			new ChartHandler( handleChart2D ),			// 15
			new ChartHandler( handleChart2D ),			// 16
			new ChartHandler( handleChart3D ),			// 17
			new ChartHandler( handleChart3D ),			// 18
			new ChartHandler( handleChart2D ),			// 19
			new ChartHandler( handleChart2D ),			// 20
			new ChartHandler( handleChart2D ),			// 21
			new ChartHandler( handleChart2D ),			// 22
			new ChartHandler( handleChart2D ),			// 23
			new ChartHandler( handleChart2D ),			// 24
			new ChartHandler( handleCandleChart ), 		// 25
			new ChartHandler( handleCandleChart ),		// 26
			new ChartHandler( handleCandleChart ),		// 27
			new ChartHandler( handleChart2D ),			// 28
			new ChartHandler( handleChart2D ),			// 29
			new ChartHandler( handleChart2D ),			// 30
			new ChartHandler( handleChart2D ),			// 31
			new ChartHandler( handleChart2D ),			// 32
			new ChartHandler( handleChart2D ),			// 33
			new ChartHandler( handleChart2D ),			// 34
			new ChartHandler( handleChart3D ),			// 35
			new ChartHandler( handleChart3D ),			// 36
			new ChartHandler( handleChart3D ),			// 37
			new ChartHandler( handleChart3D ),			// 38
			new ChartHandler( handleChart3D ),			// 39
			new ChartHandler( handleChart2D ),			// 40
			new ChartHandler( handleChart2D ),			// 41
			new ChartHandler( handleChart3D ),			// 42
			new ChartHandler( handleChart3D ),			// 43
			new ChartHandler( handleChart2D ),			// 44
			new ChartHandler( handleChart3D ),			// 45
			new ChartHandler( handleChart2D ),			// 46
			new ChartHandler( handleChart3D ),			// 47
			new ChartHandler( handleChart3D ),			// 48
			new ChartHandler( handleChart3D ),			// 49
			new ChartHandler( handleChart3D ),			// 50
        };
        #endregion formattersForChart
    }
}
