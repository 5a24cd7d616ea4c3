/*
 * Holds a data point with four numeric values, W, X, Y and Z, plus the label and empty flag passed
 * to DataPointBase. The default constructor chains to the full one with every value at 0. Clone
 * copies each value, the DataBound flag and a cloned PE onto a new point.
 */
using System.ComponentModel;
using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class FourDimensionalNumericDataPoint : DataPointBase
	{
		#region ClonePoint
        /// <summary>
        /// Forwards base-typed cloning to the typed Clone, so the copy keeps all four values.
        /// </summary>
        protected override DataPointBase OnClone()
        {
            return this.Clone();
        }

		public FourDimensionalNumericDataPoint Clone()
		{
			FourDimensionalNumericDataPoint re = new FourDimensionalNumericDataPoint();
			re.DataBound = this.DataBound;
			re.ValueW = this.ValueW;
			re.ValueX = this.ValueX;
			re.ValueY = this.ValueY;
			re.ValueZ = this.ValueZ;
			re.Empty = this.Empty;
			re.Label = this.Label;
			// The copy gets its own object from PE.Clone rather than the same PE reference.
			re.PE = this.PE.Clone();
			return re;
		}
		#endregion

		#region Ctor
		public FourDimensionalNumericDataPoint() : this(0,0,0,0,"",false)
		{}
		
		public FourDimensionalNumericDataPoint(double valueW, double valueX, double valueY, double valueZ, string label, bool empty)
			: base(label, empty)
		{
			this.ValueW = valueW;
			this.ValueX = valueX;
			this.ValueY = valueY;
			this.ValueZ = valueZ;
		}
		#endregion
		#region Private Members
		private double _ValueW = 0;
		private double _ValueX = 0;
		private double _ValueY = 0;
		private double _ValueZ = 0;
		#endregion
		#region Public Properties
		/// <summary>
		/// DefaultValue 0 matches the field initializer and the constructor default, so designers
		/// treat 0 as the value that does not need saving.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20062_22")]
		public double ValueW
		{
			get{return _ValueW;}
			set{
				_ValueW=value;
			}
		}

		[LocalizedDescription("SR_20053_57")]
		[DefaultValue(0d)]
		public double ValueX
		{
			get{return _ValueX;}
			set{_ValueX=value;}
		}
	
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20053_58")]
		public double ValueY
		{
			get{return _ValueY;}
			set{_ValueY=value;}
		}

		[LocalizedDescription("SR_20053_59")]
		[DefaultValue(0d)]
		public double ValueZ
		{
			get{return _ValueZ;}
			set{_ValueZ=value;}
		}
		#endregion

	}
}
