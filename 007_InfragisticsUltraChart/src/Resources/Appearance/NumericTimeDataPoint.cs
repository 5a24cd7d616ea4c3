/*
 * Pairs a time with a number as one data point, alongside the label and empty flag kept by
 * DataPointBase. The default constructor stamps the current time with value 0. Clone copies both
 * values, the flags, the label and a cloned PE.
 */
using System;

using System.ComponentModel;
using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class NumericTimeDataPoint : DataPointBase
	{
		#region ClonePoint
        protected override DataPointBase OnClone()
        {
            return this.Clone();
        }

		/// <summary>
		/// The copy gets its own object from PE.Clone; every other member copied here is a value
		/// type or a string.
		/// </summary>
		public NumericTimeDataPoint Clone()
		{
			NumericTimeDataPoint re = new NumericTimeDataPoint();
			re.DataBound = this.DataBound;
			re.Empty = this.Empty;
			re.Label = this.Label;
			re.NumericValue = this.NumericValue;
			re.PE = this.PE.Clone();
			re.TimeValue = this.TimeValue;
			return re;
		}

		#endregion

		#region Ctor
		public NumericTimeDataPoint() : this(DateTime.Now,0,"",false)
		{}
		
		public NumericTimeDataPoint(DateTime timeValue, double numericValue, string label, bool empty) 
			: base(label,empty)
		{
			this.TimeValue=timeValue;
			this.NumericValue = numericValue;
		}
		#endregion
		#region Private Members
		private DateTime _TimeValue;
		private double _NumericValue = 0;
		#endregion
		#region Public Properties

		[LocalizedDescription("SR_20053_55")]
		public DateTime TimeValue
		{
			get{return _TimeValue;}
			set{_TimeValue=value;}
		}

		
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20053_56")]
		public double NumericValue
		{
			get{return _NumericValue;}
			set{_NumericValue=value;}
		}
		#endregion

	}
}
