/*
 * Holds a single numeric value with a label and an empty flag. Clone makes a separate copy, and
 * Match compares two points by their content.
 */
using System.ComponentModel;
using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class NumericDataPoint : DataPointBase
	{
		#region ClonePoint
        protected override DataPointBase OnClone()
        {
            return this.Clone();
        }

		public NumericDataPoint Clone()
		{
			NumericDataPoint re = new NumericDataPoint();
			re.DataBound = this.DataBound;
			re.Value = this.Value;
			re.Empty = this.Empty;
			re.Label = this.Label;
			re.PE = this.PE.Clone();
			return re;
		}

		public virtual bool Match(NumericDataPoint pointB)
		{
			// Compares content: equal Empty flags, equal labels, PE.Match returning true and
			// exactly equal values. A null pointB throws, and a NaN Value never matches, because
			// NaN is unequal to itself.
			return this.Empty==pointB.Empty &&
				this.Label==pointB.Label &&
				this.PE.Match(pointB.PE) &&
				this.Value==pointB.Value;
		}
		#endregion

		#region Ctor
		/// <summary>
		/// Defaults to 0, an empty label and Empty false.
		/// </summary>
		public NumericDataPoint() : this(0,"",false)
		{}

		public NumericDataPoint(double val, string label, bool empty)
			: base(label, empty)
		{
			this.Value = val;
		}
		
		#endregion
		#region Private Members
		private double _Value = 0;
		#endregion
		#region Public Properties
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20053_54")]
		public double Value
		{
			get{return _Value;}
			set
			{
				_Value=value;
				
			}
		}
		#endregion

	}
}
