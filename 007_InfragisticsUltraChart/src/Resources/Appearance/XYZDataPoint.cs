/*
 * Holds one point with X, Y and Z coordinates, plus the label and empty flag kept by
 * DataPointBase. The default constructor places it at the origin. Clone copies the coordinates,
 * the DataBound and Empty flags, the label and a cloned PE.
 */
using System.ComponentModel;
using Infragistics.UltraChart.Core;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class XYZDataPoint : DataPointBase
	{
		#region ClonePoint
        protected override DataPointBase OnClone()
        {
            return this.Clone();
        }

		/// <summary>
		/// Copies into a point made by the default constructor, so each value set here replaces a 0
		/// default.
		/// </summary>
		public XYZDataPoint Clone()
		{
			XYZDataPoint re = new XYZDataPoint();
			re.DataBound = this.DataBound;
			re.ValueX = this.ValueX;
			re.ValueY = this.ValueY;
			re.ValueZ = this.ValueZ;
			re.Empty = this.Empty;
			re.Label = this.Label;
			re.PE = this.PE.Clone();
			return re;
		}
		#endregion

		#region Ctor
		public XYZDataPoint() : this(0,0,0,"",false)
		{}
		
		public XYZDataPoint(double valueX, double valueY, double valueZ, string label, bool empty)
			: base(label, empty)
		{
			this.ValueX = valueX;
			this.ValueY = valueY;
			this.ValueZ = valueZ;
		}
		#endregion
		#region Private Members
		private double _ValueX = 0;
		private double _ValueY = 0;
		private double _ValueZ = 0;
		#endregion
		#region Public Properties
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20053_57")]
		public double ValueX
		{
			get{return _ValueX;}
			set{
				_ValueX=value;
			}
		}
		
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20053_58")]
		public double ValueY
		{
			get{return _ValueY;}
			set{_ValueY=value;}
		}
		
		/// <summary>
		/// DefaultValue 0 matches the initializer and the default constructor, so a point built
		/// with defaults keeps this value at its default.
		/// </summary>
		[DefaultValue(0d)]
		[LocalizedDescription("SR_20053_59")]
		public double ValueZ
		{
			get{return _ValueZ;}
			set{_ValueZ=value;}
		}
		#endregion

	}
}
