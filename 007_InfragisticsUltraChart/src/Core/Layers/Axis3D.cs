using System;
using System.Drawing;
using System.Collections;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Summary description for Axis3D.
	/// </summary>
	[Serializable()]
	public abstract partial class Axis3D : ChartLayer3D, IAdvanceAxis, IOperate, IComparer, IScrollScaleWindow, IMapWindow, IMapLog, IRangeType
	{
		#region Abstract Members

		/// <summary>
		/// Gets or sets the interval of the window as a percentage
		/// </summary>
		public abstract double IntervalPercentageWindow
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the interval of the whole range as a percentage
		/// </summary>
		public abstract double IntervalPercentageTotal
		{
			get;
			set;
		}

		/// <summary>
		/// Sets the number of intervals in the window
		/// </summary>
		/// <param name="n"></param>
		public abstract void IntervalCountWindow(int n);

		/// <summary>
		/// Sets the number of intervals in the whole range
		/// </summary>
		/// <param name="n"></param>
		public abstract void IntervalCountTotal(int n);

		/// <summary>
		/// Fits the interval to the given total width and item width
		/// </summary>
		/// <param name="totalWidth"></param>
		/// <param name="itemWidth"></param>
		public abstract void IntervalFit(double totalWidth, double itemWidth);

		/// <summary>
		/// Gets or sets the interval of the window
		/// </summary>
		public abstract object WindowInterval
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the minimum value of the axis
		/// </summary>
		public abstract object Minimum
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the maximum value of the axis
		/// </summary>
		public abstract object Maximum
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the minimum value of the window
		/// </summary>
		public abstract object WindowMinimum
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the maximum value of the window
		/// </summary>
		public abstract object WindowMaximum
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the range of the window
		/// </summary>
		public abstract object WindowRange
		{
			get;
		}

		/// <summary>
		/// Gets the total range of the axis
		/// </summary>
		public abstract object TotalRange
		{
			get;
		}

		/// <summary>
		/// Maps a data value to a position
		/// </summary>
		/// <param name="d_i"></param>
		/// <returns></returns>
		public abstract double Map(object d_i);

		/// <summary>
		/// Maps a position back to a data value
		/// </summary>
		/// <param name="m_i"></param>
		/// <returns></returns>
		public abstract object MapInverse(double m_i);

		/// <summary>
		/// Tells whether a data value lies in the visible window
		/// </summary>
		/// <param name="d_i"></param>
		/// <returns></returns>
		public abstract bool ItemVisible(object d_i);

		#endregion

		#region Domain Range

		AxisRangeType		mRangeType		= AxisRangeType.Automatic;
		object				mRangeMin;
		object				mRangeMax;

		/// <summary>
		/// Gets or sets the range type of the axis
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.AxisRangeType RangeType
		{
			get
			{
				return mRangeType;
			}
			set
			{
				mRangeType = value;
			}
		}

		/// <summary>
		/// Get or set the minimum value of the axis
		/// </summary>
		public object RangeMin
		{
			get
			{
				return mRangeMin;
			}
			set
			{
				mRangeMin = value;
			}
		}

		/// <summary>
		/// Get or set the maximum value of the axis
		/// </summary>
		public object RangeMax
		{
			get
			{
				return mRangeMax;
			}
			set
			{
				mRangeMax = value;
			}
		}

		/// <summary>
		/// Calculates the auxillary property RangMax-RangeMin
		/// </summary>
		public object RangeRange
		{
			get
			{
				// The difference goes through NumericOf and InverseNumericOf, so its type and
				// value follow the overrides in the derived class. RangeMin and RangeMax stay null
				// until set, and both are handed on as they are.
				return Subtract(mRangeMax, mRangeMin);
			}
		}

		#endregion

		/// <summary>
		/// Represents the ruler type of the axis
		/// </summary>
		private Infragistics.UltraChart.Shared.Styles.NumericAxisType m_RulerType	= NumericAxisType.Linear;

		/// <summary>
		/// Gets or sets the ruler type of the axis
		/// </summary>
		public Infragistics.UltraChart.Shared.Styles.NumericAxisType RulerType
		{
			get
			{
				return m_RulerType;
			}
			set
			{
				m_RulerType = value;
			}
		}

		#region Scroll & Scale

		/// <summary>
		/// Gets a zero value of a numeric type
		/// </summary>
		public object Zero
		{
			get
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Represents the scrolling offset from the from the minimum value of the range to the minimum value of the window
		/// </summary>
		protected double 	m_Scroll			= 0.0;

		/// <summary>
		/// Gets or sets the scrolling offset of the axis
		/// </summary>
		public double Scroll
		{
			get 
			{ 
				return m_Scroll;
			}
			set 
			{
				m_Scroll = value;			

				// The window bounds depend on the scroll, so they are recomputed each time it is
				// set; writing m_Scroll directly skips this step.
				this.CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Represents the scale of this axis
		/// </summary>
		protected double 	m_Scale				= 1.0;

		/// <summary>
		/// Gets or sets the scale of the axis
		/// </summary>
		public double Scale
		{
			get 
			{ 
				return m_Scale;
			}
			set 
			{
				m_Scale = value;

				// The window bounds depend on the scale, so they are recomputed each time it is
				// set; writing m_Scale directly skips this step.
				this.CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Corrects the max/min window value according to the window interval range
		/// </summary>
		protected virtual void CorrectWindowMinMax()
		{
			
		}

		#endregion

		#region Map Range

		/// <summary>
		/// Calculation of MapRange in one property
		/// </summary>
		public double MapRange
		{
			get 
			{
				// Negative when MapMaximum is below MapMinimum, which is allowed because neither
				// setter checks the order.
				return m_MapMaximum - m_MapMinimum;
			}
		}

		#endregion

		#region m_MapMinimum
		private double m_MapMinimum;

		public double MapMinimum
		{
			get 
			{
				return m_MapMinimum;
			}
			set 
			{
				m_MapMinimum = value;
			}
		}
		#endregion

		#region mapMax

		private double m_MapMaximum;

		public double MapMaximum
		{
			get 
			{
				return m_MapMaximum;
			}
			set 
			{
				m_MapMaximum = value;
			}
		}
		#endregion

		private double m_LogBase = Math.E; // default = natucal (unless otherwise specified)

		public double LogBase
		{
			get 
			{
				return m_LogBase;
			}
			set 
			{
				m_LogBase = value;
			}
		}

		private double m_Exponent_min;
		public double Exponent_min
		{
			get 
			{
				return m_Exponent_min;
				
			}
			set 
			{
				m_Exponent_min = value;
			}
		}

		private double m_Exponent_max;
		public double Exponent_max
		{
			get 
			{
				return m_Exponent_max;
				
			}
			set 
			{
				m_Exponent_max = value;
			}
		}

		public double Exponent_Range
		{
			get 
			{
				// Taken in exponent space, so on a log axis the scroll and scale apply to powers
				// of LogBase rather than to raw values.
				return m_Exponent_max - m_Exponent_min;
			}
		}

		public double ExponentWindowMin
		{
			get 
			{
				// The window start slides over the part of the exponent range the window does not
				// cover. Example: exponents 0 to 4, scale 0.5 and scroll 0.5 give 0 + 0.5 * 4 *
				// 0.5 = 1.
				return m_Exponent_min + m_Scroll * Exponent_Range * (1.0 - m_Scale);				
			}
		}

		public double ExponentWindowMax
		{
			get 
			{
				// The window covers Scale of the whole exponent range, so with exponents 0 to 4
				// and scale 0.5 the window runs from 1 to 3 when the start is 1.
				return ExponentWindowMin + m_Scale * Exponent_Range;				
			}
		}

		public double ExponentWindowRange
		{
			get 
			{
				// This always equals Scale times Exponent_Range, so it is zero when the scale or
				// the exponent range is zero.
				return ExponentWindowMax - ExponentWindowMin;
			}
		}

		#region Operation Methods

		public virtual object Add(object addendum, object addendee)
		{
			// All four arithmetic operations convert to double, compute, and convert back, so a
			// derived axis only needs to override NumericOf and InverseNumericOf to get them for
			// its own value type.
			return InverseNumericOf( NumericOf(addendum) + NumericOf(addendee) );			
		}

		public virtual object Subtract(object subtractum, object subtractee) 
		{
			return InverseNumericOf( NumericOf(subtractum) - NumericOf(subtractee) );			
		}

		public virtual object Divide(object dividend, object divisor) 
		{
			// A zero divisor gives infinity or NaN in double arithmetic before the result is
			// converted back.
			return InverseNumericOf( NumericOf(dividend) / NumericOf(divisor) );			
		}

		public virtual object Multiply(object multiplicand, object multiplier) 
		{
			return InverseNumericOf( NumericOf(multiplicand) * NumericOf(multiplier) );						
		}

		public object Max(object left, object right)
		{
			// Ties return the right operand; Min does the same, so with equal values both return
			// the second argument.
			if (NumericOf(left) > NumericOf(right))
			{
				return left;
			}
			else
			{
				return right;
			}
		}

		public object Min(object left, object right)
		{
			if (NumericOf(left) < NumericOf(right))
			{
				return left;
			}
			else
			{
				return right;
			}
		}

		public virtual object NullValue(object input)
		{
			return null;
		}

		#endregion

		#region Mapping Operations

		public virtual double NumericOf(object d_i)
		{
			// In this base class every value maps to MapMinimum, so all values compare equal and
			// all arithmetic results come from WindowMinimum until a derived class overrides this.
			return this.MapMinimum;
		}

		public virtual object InverseNumericOf(double d_i)
		{
			return this.WindowMinimum;
		}

		public virtual int Compare(object obj1, object obj2)
		{
			// Compare uses the same numeric mapping as the arithmetic, which lets the axis serve
			// as an IComparer for sorting its own values.
			if (NumericOf(obj1) < NumericOf(obj2))
			{
				return -1;
			}
			else if (NumericOf(obj1) > NumericOf(obj2))
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		#endregion

		#region Axis Property Store  

		bool _stackIt = false;
		public virtual bool stackIt
		{
			get{  return _stackIt;}
			set{ _stackIt = value;}
		} // end of get-set for stackIt

		Infragistics.UltraChart.Shared.Styles.StackStyle _stackStyle = StackStyle.Stacked;
		public virtual Infragistics.UltraChart.Shared.Styles.StackStyle stackStyle
		{
			get{  return _stackStyle;}
			set{ _stackStyle = value;}
		} // end of get-set for stackStyle

		int _ItemCount = 1;
		public virtual int ItemCount
		{
			get{  return _ItemCount;}
			set{ _ItemCount = value;}
		} // end of get-set for ItemCount




		int _InsetCount = 1;
		public virtual int InsetCount
		{
			get{  return _InsetCount;}
			set{ _InsetCount = value;}
		} // end of get-set for InsetCount

		int _InterSeriesSpacing = 0;
		public virtual int InterSeriesSpacing
		{
			get{  return _InterSeriesSpacing;}
			set{ _InterSeriesSpacing = value;}
		} // end of get-set for InterSeriesSpacing


		int _InterBarSpacing = 0;
		public virtual int InterBarSpacing
		{
			get{  return _InterBarSpacing;}
			set{ _InterBarSpacing = value;}
		} // end of get-set for InterBarSpacing

		double _dataMin = 0.0D;
		public virtual double dataMin
		{
			get{  return _dataMin;}
			set{ _dataMin = value;}
		} // end of get-set for dataMin


		double _dataMax = 0.0D;
		public virtual double dataMax
		{
			get{  return _dataMax;}
			set{ _dataMax = value;}
		} // end of get-set for dataMax

		float _spanStart1 = 0.0F;
		public virtual float spanStart1
		{
			get{  return _spanStart1;}
			set{ _spanStart1 = value;}
		} // end of get-set for spanStart1

		float _spanEnd1 = 0.0F;
		public virtual float spanEnd1
		{
			get{  return _spanEnd1;}
			set{ _spanEnd1 = value;}
		} // end of get-set for spanEnd1



		LabelStyle _MajorLabelStyle = LabelStyle.DataValue;
		public virtual LabelStyle MajorLabelStyle
		{
			get{ return _MajorLabelStyle;}
			set{ _MajorLabelStyle = value;}
		}// end of get-set for MajorLabelStyle



		LabelStyle _labelStyle = LabelStyle.DataValue;
		public virtual LabelStyle labelStyle
		{
			get{ return _labelStyle;}
			set{ _labelStyle = value;}
		}// end of get-set for labelStyle

        string _labelFormat = "";
        /// <summary>
        /// Gets or sets label format for the axis
        /// </summary>
        public string labelFormat
        {
            get { return _labelFormat; }
            set { _labelFormat = value; }
        }
		

		object [] _strLabels = null;
		public virtual object [] strLabels
		{
			get{ return _strLabels;}
			set{ _strLabels = value;}
		} // end of get-set for strLabels


		LineStyle _lineStyle = LineStyle.Solid;
		public virtual LineStyle lineStyle
		{
			get{  return _lineStyle;}
			set{ _lineStyle = value;}
		} // end of get-set for lineStyle

		int _lineThickness = 3;
		public virtual int lineThickness
		{
			get{  return _lineThickness;}
			set{ _lineThickness = value;}
		} // end of get-set for lineThickness

		Color _lineColor = Color.Black;
		public virtual Color lineColor
		{
			get{  return _lineColor;}
			set{ _lineColor = value;}
		} // end of get-set for lineColor

		object[] _labelArray = null;
		public virtual object[] labelArray
		{
			get{  return _labelArray;}
			set{ _labelArray = value;}
		} // end of get-set for labelArray



		LabelStyle _seriesLabelStyle = LabelStyle.None;
		public virtual LabelStyle seriesLabelStyle
		{
			get{ return _seriesLabelStyle;}
			set{ _seriesLabelStyle = value;}
		}// end of get-set for seriesLabelStyle



		string _itemLabelFormat = @"#.00";
		public virtual string itemLabelFormat
		{
			get{ return _itemLabelFormat;}
			set{ _itemLabelFormat = value;}
		}// end of get-set for itemLabelFormat


		string _seriesLabelFormat;
		public virtual string seriesLabelFormat
		{
			get{ return _seriesLabelFormat;}
			set{ _seriesLabelFormat = value;}
		}// end of get-set for seriesLabelFormat

		int _inter_series_spacing = 0;
		public virtual int inter_series_spacing
		{
			get{  return _inter_series_spacing;}
			set{ _inter_series_spacing = value;}
		} // end of get-set for inter_series_spacing

		int _interItemSpacing = 0;
		public virtual int interItemSpacing
		{
			get{  return _interItemSpacing;}
			set{ _interItemSpacing = value;}
		} // end of get-set for interItemSpacing


		int _drawingStyle = 0;
		public virtual int drawingStyle
		{
			get{  return _drawingStyle;}
			set{ _drawingStyle = value;}
		} // end of get-set for drawingStyle

		LineStyle _majorGridLineStyle = LineStyle.Solid;
		public virtual LineStyle majorGridLineStyle
		{
			get{  return _majorGridLineStyle;}
			set{ _majorGridLineStyle = value;}
		} // end of get-set for majorGridLineStyle


		LineStyle _minorGridLineStyle	= LineStyle.Solid;
		public LineStyle minorGridLineStyle 
		{
			get 
			{
				return _minorGridLineStyle;
			}
			set 
			{
				_minorGridLineStyle = value;
			}
		}

		Color _majorGridLineColor = Color.Gray;
		public virtual Color majorGridLineColor
		{
			get{  return _majorGridLineColor;}
			set{ _majorGridLineColor = value;}
		} // end of get-set for majorGridLineColor

		Color _minorGridLineColor = Color.Gray;
		public virtual Color minorGridLineColor
		{
			get{  return _minorGridLineColor;}
			set{ _minorGridLineColor = value;}
		} // end of get-set for minorGridLineColor


		int _majorGridLineThickness = 1;
		public virtual int majorGridLineThickness
		{
			get{  return _majorGridLineThickness;}
			set{ _majorGridLineThickness = value;}
		} // end of get-set for majorGridLineThickness

		int _minorGridLineThickness = 1;
		public virtual int minorGridLineThickness
		{
			get{  return _minorGridLineThickness;}
			set{ _minorGridLineThickness = value;}
		} // end of get-set for minorGridLineThickness

		double _tickPercentage = 0.1D;
		public virtual double tickPercentage
		{
			get{  return _tickPercentage;}
			set{ _tickPercentage = value;}
		} // end of get-set for tickPercentage

		double _tickInterval = 0;
		public virtual double tickInterval
		{
			get{  return _tickInterval;}
			set{ _tickInterval = value;}
		} // end of get-set for tickInterval


		System.DateTime _startDate = System.DateTime.Now;
		public virtual System.DateTime  startDate
		{
			get{  return _startDate;}
			set{ _startDate = value;}
		} // end of get-set for startDate

		System.DateTime _endDate = System.DateTime.Now;
		public virtual System.DateTime endDate
		{
			get{  return _endDate;}
			set{ _endDate = value;}
		} // end of get-set for endDate

		System.TimeSpan _DateInterval = System.TimeSpan.Zero;
		public virtual System.TimeSpan DateInterval
		{
			get{  return _DateInterval;}
			set{ _DateInterval = value;}
		} // end of get-set for DateInterval


		/// <summary>
		/// Negative by default, which a caller can test to tell that no skip count was set.
		/// </summary>
		int _DateSkipN = -1;
		public virtual int DateSkipN
		{
			get{  return _DateSkipN;}
			set{ _DateSkipN = value;}
		} // end of get-set for DateSkipN

		int _DateDataColumn = 0;
		public virtual int DateDataColumn
		{
			get{  return _DateDataColumn;}
			set{ _DateDataColumn = value;}
		} // end of get-set for DateDataColumn



		AxisNumber _axisNumber;
		protected virtual AxisNumber axisNumber
		{
			get{ return _axisNumber;}
			set{ _axisNumber = value;}
		}// end of get-set for axisNumber


		/// <summary>
		/// The pixel location of the starting point of an axis line
		/// </summary>
		int _span_1 = 0;

		/// <summary>
		/// The pixel location of the starting point of an axis line
		/// </summary>
		public virtual int span_1
		{
			get{  return _span_1;}
			set{ _span_1 = value;}
		} // end of get-set for span_1

		/// <summary>
		/// The pixel location of the ending point of an axis line
		/// </summary>
		int _span_2 = 0;
		/// <summary>
		/// The pixel location of the ending point of an axis line
		/// </summary>
		public virtual int span_2
		{
			get{  return _span_2;}
			set{ _span_2 = value;}
		} // end of get-set for span_2


		/// <summary>
		/// The pixel span of an axis line
		/// </summary>
		int _axisSpan = 0;
		/// <summary>
		/// The pixel span of an axis line
		/// </summary>
		public virtual int axisSpan
		{
			get{  return _axisSpan;}
			set{ _axisSpan = value;}
		} // end of get-set for axisSpan


		Point _axisLineStart;
		public virtual Point axisLineStart
		{
			get{ return _axisLineStart;}
			set{ _axisLineStart = value;}
		}// end of get-set for axisLineStart


		Point _axisLineEnd;
		public Point axisLineEnd
		{
			get{ return _axisLineEnd;}
			set{ _axisLineEnd = value;}
		}// end of get-set for axisLineEnd



		/// <summary>
		/// These tick widths are static, so setting one changes it for every axis in the process.
		/// </summary>
		static int _majorTickWidth = 5;
		public static int majorTickWidth
		{
			get{ return _majorTickWidth;}
			set{ _majorTickWidth = value;}
		}// end of get-set for majorTickWidth

		

		static int _minorTickWidth = 2;
		public static int minorTickWidth
		{
			get{ return _minorTickWidth;}
			set{ _minorTickWidth = value;}
		}// end of get-set for minorTickWidth


		int _widthOrHeight = 0;
		/// <summary>
		/// This is the amount of width or height this axis is occupying on the screen
		/// </summary>
		protected virtual int widthOrHeight
		{
			get{ return _widthOrHeight;}
			set{ _widthOrHeight = value;}
		}// end of get-set for widthOrHeight

		/// <summary>
		/// This is the getter for the above property
		/// </summary>
		/// <returns></returns>
		public int GetExtent()
		{
			AxisAppearance aa = (AxisAppearance)GetAppearance();
			// With no appearance, the last value stored by SetExtent or
			// RetrieveAppearanceProperties is returned.
			if( aa != null )
				widthOrHeight = aa.Extent;
			
			return widthOrHeight;
		}	

		/// <summary>
		/// This is the setter for the above property
		/// </summary>
		/// <returns></returns>
		public void SetExtent( int worh)
		{
			widthOrHeight = worh;
		}	

		/// <summary>
		/// Reads the axis settings from the axis appearance of the chart
		/// </summary>
		protected virtual void RetrieveAppearanceProperties()
		{
			AxisAppearance aa = (AxisAppearance)GetAppearance();
			if ( aa != null )
			{
				// The extent is copied from the appearance every time, so a value given earlier by
				// SetExtent is replaced whenever an appearance exists.
				widthOrHeight								= aa.Extent;

				if ( aa.Visible )
					addStyle( (int)DrawingStyleFlags.SHOW_AXIS );				
				else
					removeStyle( (int)DrawingStyleFlags.SHOW_AXIS );				

				//	AXIS
				lineThickness								= aa.LineThickness;
				lineColor									= aa.LineColor;
				// These assignments change a member of the returned style object, which reaches
				// the stored style only if LineStyle is a reference type; the same holds for the
				// grid line and label styles below.
				lineStyle.EndStyle							= aa.LineEndCapStyle;
				lineStyle.DrawStyle							= aa.LineDrawStyle;


				//	Major Grid Lines
                setStyle((int)DrawingStyleFlags.SHOW_MAJOR_GRIDLINES, aa.MajorGridLines.Visible);
				// The grid line colour takes its alpha from AlphaLevel and its red, green and blue
				// parts from Color, so the alpha in the appearance colour is replaced.
				majorGridLineColor							= Color.FromArgb( (int) aa.MajorGridLines.AlphaLevel, aa.MajorGridLines.Color );
				majorGridLineStyle.DrawStyle				= aa.MajorGridLines.DrawStyle;
				majorGridLineThickness						= aa.MajorGridLines.Thickness;

				//	Minor Grid Lines
				setStyle( (int)DrawingStyleFlags.SHOW_MINOR_GRIDLINES, aa.MinorGridLines.Visible);
				minorGridLineColor							= Color.FromArgb( (int) aa.MinorGridLines.AlphaLevel, aa.MinorGridLines.Color );
				minorGridLineStyle.DrawStyle				= aa.MinorGridLines.DrawStyle;
				minorGridLineThickness						= aa.MinorGridLines.Thickness;

				//	Axis Labels
				labelStyle.Font								= aa.Labels.Font;
				labelStyle.FontColor						= aa.Labels.FontColor;
				itemLabelFormat								= aa.Labels.ItemFormatString;
				seriesLabelFormat							= aa.Labels.SeriesLabels.FormatString;
				seriesLabelStyle.Font						= aa.Labels.Font;
				seriesLabelStyle.FontColor					= aa.Labels.FontColor;
				// Item labels and series labels are each switched by their own Visible setting of
				// the appearance.
				setStyle( (int)DrawingStyleFlags.SHOW_ITEM_LABELS, aa.Labels.Visible);
				setStyle( (int)DrawingStyleFlags.SHOW_SERIES_LABELS, aa.Labels.SeriesLabels.Visible);

				tickInterval								= aa.TickmarkInterval;
				tickPercentage								= aa.TickmarkPercentage;

				//	Tick marks
				switch( aa.TickmarkStyle )
				{
					// Only these two tick styles change the tick flags; for any other style the
					// tick flags keep their earlier values.
					case AxisTickStyle.DataInterval:         
						addStyle( (int)DrawingStyleFlags.SHOW_DATA_INTERVAL_TICKMARKS );
						removeStyle( (int)DrawingStyleFlags.SHOW_PERCENTAGE_TICKMARKS );
						removeStyle( (int)DrawingStyleFlags.SHOW_SPAN_TICKMARKS );
						break;

					case AxisTickStyle.Percentage:
						addStyle( (int)DrawingStyleFlags.SHOW_PERCENTAGE_TICKMARKS );
						removeStyle( (int)DrawingStyleFlags.SHOW_DATA_INTERVAL_TICKMARKS );
						removeStyle( (int)DrawingStyleFlags.SHOW_SPAN_TICKMARKS );
						break;
				}

				//	Axis Range
				if ( aa.RangeType == Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom )
				{
					// Only the Custom range type is copied from the appearance, so RangeType keeps
					// its earlier value when the appearance says otherwise.
					this.mRangeType		= Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
					this.mRangeMax		= aa.RangeMax;
					this.mRangeMin		= aa.RangeMin;
					// The unboxing cast needs the appearance range values to be boxed doubles; any
					// other boxed type or null throws here.
					this.dataMax		= (double)mRangeMax;
					this.dataMin		= (double)mRangeMin;
				}
				else
				{
					// In the automatic case the window bounds are recomputed first, so that
					// dataMin and dataMax are read from corrected values; both casts again need
					// boxed doubles.
					this.CorrectWindowMinMax();
					this.dataMax = (double)this.WindowMaximum;
					this.dataMin = (double)this.WindowMinimum;
					
				}

				//	Numeric Axis Type
				if(aa.NumericAxisType == NumericAxisType.Logarithmic)
				{
					// LogBase is changed only for a logarithmic axis, so a linear axis keeps its
					// previous base, which is e by default.
					LogBase									= aa.LogBase;
				}
				RulerType = aa.NumericAxisType;

				// A copy of the appearance label style is stored, so later edits to the axis style
				// do not change the appearance.
				MajorLabelStyle                         	= aa.Labels.LabelStyle.Clone();
			}
		}

		/// <summary>
		/// Adds a drawing style
		/// </summary>
		/// <param name="st"></param>
		public void addStyle(int st)
		{
			// Style flags are bits of drawingStyle; adding one keeps every other flag as it is.
			drawingStyle |= st;
		}

		/// <summary>
		/// Removes a drawing style
		/// </summary>
		/// <param name="st"></param>
		public void removeStyle(int st)
		{
			// Removing a flag clears only its bits and keeps every other flag.
			drawingStyle &= ~st;
		}

		/// <summary>
		/// This sets a particular style
		/// </summary>
		/// <param name="st"></param>
		public void setStyle(int st)
		{
			// Unlike the two-argument overload, this replaces the whole flag set, so every other
			// flag is cleared.
			drawingStyle = st;
		}

		public void setStyle(int st, bool set)
		{
			if(set)
				addStyle(st);
			else
				removeStyle(st);
		}

		/// <summary>
		/// Sets the array of labels to show
		/// </summary>
		/// <param name="list"></param>
		public void setLabels(string [] list)
		{
			// The array is stored by reference, so later changes to the caller's array show up in
			// the labels.
			this.labelArray = list;
		}

		/// <summary>
		/// This is the getter for the above property
		/// </summary>
		/// <returns></returns>
		public object [] getLabels()
		{
			return this.labelArray;
		}


		/// <summary>
		/// This is a static array used for quick lookups when querying the chart component for
		/// it's particular axis
        /// </summary>
        private static ChartAppearanceTypes[] mapping = new ChartAppearanceTypes[] {										       
															ChartAppearanceTypes.AxisX,
															ChartAppearanceTypes.AxisY,
															ChartAppearanceTypes.AxisZ,
															ChartAppearanceTypes.AxisX2,
															ChartAppearanceTypes.AxisY2,
															ChartAppearanceTypes.AxisZ2
														  };

        /// <summary>
		/// This is an override of the base class getter for the appearances. The child classs know which appearance to
		/// ask the chart component for, and also cast this appearance appropriately, which is an AxisAppearance
		/// in this case
		/// </summary>
		/// <returns></returns>
		public override ChartAppearance GetAppearance() 
		{
			// The cast assumes AxisNumber values run from zero in the same order as the mapping
			// table (X, Y, Z, X2, Y2, Z2); a value outside 0 to 5 throws IndexOutOfRangeException
			// here.
			int number = (int)axisNumber;
			return component.GetChartAppearance( mapping[ number ] );
		}

		#endregion
	}
}
