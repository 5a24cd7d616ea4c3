/*
 * Holds one point with X and Y coordinates, plus the label and empty flag kept by DataPointBase.
 * The default constructor places it at 0, 0, and Clone copies the coordinates, flags, label and a
 * cloned PE.
 */
using System.ComponentModel;
using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class XYDataPoint : DataPointBase
	{
		#region ClonePoint
        /// <summary>
        /// Forwards base-typed cloning to the typed Clone below.
        /// </summary>
        protected override DataPointBase OnClone()
        {
            return this.Clone();
        }

		public XYDataPoint Clone()
		{
			XYDataPoint re = new XYDataPoint();
			re.DataBound = this.DataBound;
			re.ValueX = this.ValueX;
			re.ValueY = this.ValueY;
			re.Empty = this.Empty;
			re.Label = this.Label;
			re.PE = this.PE.Clone();
			return re;
		}
		#endregion

		#region Ctor
		public XYDataPoint() : this(0,0,"",false)
		{}
		
		public XYDataPoint(double valueX, double valueY, string label, bool empty)
			: base(label, empty)
		{
			this.ValueX = valueX;
			this.ValueY = valueY;
		}
		#endregion
		#region Private Members
		private double _ValueX = 0;
		private double _ValueY = 0;
		#endregion
		#region Public Properties
		/// <summary>
		/// DefaultValue 0 agrees with the field initializer and with the default constructor.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20053_57")]
		public double ValueX
		{
			get{return _ValueX;}
			set{
				_ValueX=value;
			}
		}

		
		[LocalizedDescription("SR_20053_58")]
		[DefaultValue(0d)]
		public double ValueY
		{
			get{return _ValueY;}
			set{_ValueY=value;}
		}
		#endregion

	}
}
