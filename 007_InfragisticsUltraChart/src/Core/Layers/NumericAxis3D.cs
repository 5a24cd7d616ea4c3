namespace Infragistics.UltraChart.Core.Layers
{
	#region Using Directives

	using System;
	using System.Drawing.Drawing2D;

	using Infragistics.UltraChart.Resources;
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Shared.Events;
	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Data.Series;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core.Util;

	#endregion

	/// <summary>
	/// Summary description for NumericAxis3D.
	/// </summary>
	public class NumericAxis3D : Axis3D
	{
		#region Private Data
		double				m_WindowInterval;
		double				m_WindowMinimum;
		double				m_WindowMaximum;
		private LinearAxisType					axisType;
		#endregion

		#region Axis Properties
		/// <summary>
		/// Data Minimum
		/// </summary>
		public override object Minimum
		{
			get
			{
				return this.dataMin;
			}
			set
			{
				// Parses through the value's string form, so any object whose ToString yields a
				// number is accepted; anything else throws a FormatException. The window is then
				// rebuilt from the current scroll and scale.
				this.dataMin = double.Parse(value.ToString());
				CorrectWindowMinMax();
			}
		}


		/// <summary>
		/// Data Maximum
		/// </summary>
		public override object Maximum
		{
			get
			{
				return this.dataMax;
			}
			set
			{
				this.dataMax = double.Parse(value.ToString());
				CorrectWindowMinMax();
			}
		}


		/// <summary>
		/// Window Minimum
		/// </summary>
		public override object WindowMinimum
		{
			get
			{
				return this.m_WindowMinimum;
			}
			set
			{
				// Changing a window edge directly recomputes scroll and scale so that later
				// changes to the data range keep this window position.
				this.m_WindowMinimum = double.Parse(value.ToString());
				CorrectScrollScale();
			}
		}


		/// <summary>
		/// Window Maximum
		/// </summary>
		public override object WindowMaximum
		{
			get
			{
				return this.m_WindowMaximum;
			}
			set
			{
				this.m_WindowMaximum = double.Parse(value.ToString());
				CorrectScrollScale();
			}
		}


		/// <summary>
		/// Interval
		/// </summary>
		public override object WindowInterval
		{
			get
			{
				return this.m_WindowInterval;
			}
			set
			{
				this.m_WindowInterval = double.Parse(value.ToString());
				// The interval is capped at the window width, so one interval never spans more
				// than the visible range.
				if (m_WindowInterval > (double)WindowRange) m_WindowInterval = (double)WindowRange;
			}
		}


		/// <summary>
		/// Window Range
		/// </summary>
		public override object WindowRange
		{
			get
			{
				return this.m_WindowMaximum - this.m_WindowMinimum;
			}
		}


		/// <summary>
		/// Total Range
		/// </summary>
		public override object TotalRange
		{
			get
			{
				return this.dataMax - this.dataMin;
			}
		}
		
		/// <summary>
		/// Specifies the WindowInterval as a percentage of
		/// the Window Range
		/// </summary>
		public override double IntervalPercentageWindow
		{
			get
			{
				// Example: an interval of 5 in a window of 0..50 gives 10 percent. A zero-width
				// window divides by zero.
				return this.m_WindowInterval * 100.0 / (double)WindowRange;
			}
			set
			{
				this.m_WindowInterval = value * (double)WindowRange / 100.0;
			}
		}
		
		/// <summary>
		/// Specifies the WindowInterval as a percentage of
		/// the Total Range
		/// </summary>
		public override double IntervalPercentageTotal
		{
			get
			{
				return this.m_WindowInterval * 100.0 / (double)TotalRange;
			}
			set
			{
				this.m_WindowInterval = value * (double)TotalRange / 100.0;
			}
		}
		#endregion

		#region Utility Methods
		
		/// <summary>
		/// Sets the window interval so that the window is divided in intervals
		/// </summary>
		/// <param name="n">Number of divisions</param>
		public override void IntervalCountWindow(int n)
		{
			// Example: a window of 0..100 with n = 4 gives an interval of 25. When n is zero the
			// result is infinity, not an exception.
			m_WindowInterval = (double)WindowRange / (double)n;
		}

		/// <summary>
		/// Sets the window interval so that the total range is divided in intervals
		/// </summary>
		/// <param name="n">Number of divisions</param>
		public override void IntervalCountTotal(int n)
		{
			m_WindowInterval = (double)TotalRange / (double)n;
		}
		
		/// <summary>
		/// Sets the window interval to fit a number of items in a window of given width
		/// </summary>
		/// <param name="totalWidth">Window width</param>
		/// <param name="itemWidth">Item width</param>
		public override void IntervalFit(double totalWidth, double itemWidth)
		{
			// This goes through the WindowInterval setter, so the result is capped at the window
			// range.
			WindowInterval = (double)TotalRange * itemWidth / totalWidth;
		}
		
		/// <summary>
		/// Recalculates the scroll and scale values after the window min and max
		/// values are changed directly by the user (not through a call to its
		/// accessors)  
		/// </summary>
		private void CorrectScrollScale()
		{
			// Scale is the fraction of the data range that is visible, and scroll is the window
			// start as a fraction of the room left to scroll. Example: data 0..100 and window
			// 20..70 give a scale of 0.5 and a scroll of 20/50 = 0.4. When the window covers all
			// the data, 1-scale is zero and scroll is 0.
			m_Scale = (double)WindowRange/(double)TotalRange;
			m_Scroll = (m_Scale == 1) ? 0 : (m_WindowMinimum - dataMin)/((1-m_Scale)*(double)TotalRange);
		}
		
		/// <summary>
		/// Recalculates the window min and max from the scroll and scale bar values
		/// </summary>
		protected override void CorrectWindowMinMax()
		{
			// This is the inverse of CorrectScrollScale. With data 0..100, a scroll of 0.4 and a
			// scale of 0.5, the window is 20..70.
			m_WindowMinimum = dataMin + (m_Scroll*(1-m_Scale)*(double)TotalRange);
			m_WindowMaximum = m_WindowMinimum + (m_Scale*(double)TotalRange);
		}

		#endregion

		#region Mapping Functions
		/// <summary>
		/// Maps a value from the axis domain to the drawing space
		/// </summary>
		/// <param name="d_i">Value in the domain</param>
		/// <returns>Mapped value in the drawing space</returns>
		public override double Map(object d_i)
		{
			double d_input = double.Parse(d_i.ToString());

			// This initial value is always overwritten by one of the two branches below.
			double d_mapped = m_WindowMinimum;

			if (this.RulerType == NumericAxisType.Logarithmic)
			{
				d_mapped =   logmap(d_input) ;

			}
			else
			{
				d_mapped = linear(d_input);
			}

			return d_mapped;
		}
		private double linear(double d_i)
		{
			// Example: a window of 0..50 mapped onto 100..300 sends 25 to 200.
			return MapMinimum + (MapRange) * (d_i - m_WindowMinimum) / (double)WindowRange;
		}
		private double logmap(double d_i)
		{// map logarithmic value first
			// The sign is dropped before taking the logarithm, and an input of zero is given
			// exponent 1 because the log of zero is undefined.
			double  Ex  = (d_i == 0) ? 1 : Math.Log(Math.Abs(d_i), this.LogBase) ;
				return MapMinimum + MapRange * ((Ex - Exponent_min)/Exponent_Range) ;
		}
		/// <summary>
		/// Maps a value from the drawing space to the axis domain
		/// </summary>
		/// <param name="d_i">Value in the drawing space</param>
		/// <returns>Mapped value within the domain</returns>
		public override object MapInverse(double d_i)
		{
			object o_mapped;
			if (this.RulerType == NumericAxisType.Logarithmic)
			{
				o_mapped = logmapInverse(d_i);
			}
			else
			{
				o_mapped = linearInverse(d_i);
			}
			return o_mapped;
		}
		/// <summary>
		/// This is the algebraic inverse of linear, so linearInverse(linear(x)) returns x for the
		/// same window and map range.
		/// </summary>
		private double linearInverse(double m_i)
		{
			return m_WindowMinimum + (m_i - MapMinimum) * (double)WindowRange / (double)MapRange;
		}
		private double logmapInverse(double d_i)
		{// map logarithmic value first
			double  Ex  = Exponent_min + Exponent_Range * ((d_i - MapMinimum) / (double)MapRange) ;
			return Math.Pow(this.LogBase, Ex) ;

		}
		/// <summary>
		/// User this to determine if a value in the domain is inside the signaling window
		/// </summary>
		/// <param name="d_i">Input value to test</param>
		/// <returns>True if the input is within the window</returns>
		public override bool ItemVisible(object d_i)
		{
			double d_input = double.Parse(d_i.ToString());
			// Both window edges count as visible.
			return (d_input >= m_WindowMinimum && d_input <= m_WindowMaximum);
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="component">Chart component</param>
		/// <param name="core">Chart core</param>
		/// <param name="axisNumber">Axis number</param>
		public  NumericAxis3D(IChartComponent component, ChartCore core, AxisNumber axisNumber) : base(component, core, axisNumber)
		{
			this.axisType = LinearAxisType.NumericData;
			if (axisNumber == AxisNumber.X_Axis)
			{
				this.labelStyle = DefaultConstants.D_AxisXLabelStyle;
			}
			else 
			{
				this.labelStyle = DefaultConstants.D_AxisYLabelStyle;
			}
			// axisType was set to NumericData just above, so the data-value format branch is
			// always the one taken here.
			if ((this.axisType == LinearAxisType.ItemRowLabeling) || 
				(this.axisType == LinearAxisType.ItemColumnLabeling))
			{
				this.itemLabelFormat = "<ITEM_LABEL>";
			}
			else
			{
				this.itemLabelFormat = "<DATA_VALUE:00.##>";
			}
		}
		#endregion
	}
}
