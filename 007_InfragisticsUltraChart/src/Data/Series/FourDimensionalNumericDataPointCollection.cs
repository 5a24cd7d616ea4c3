/*
 * Stores FourDimensionalNumericDataPoint items, each holding W, X, Y and Z values. It provides
 * typed indexing, Add through AddPoint, a cloning copy and OnAddNew for default points.
 */
using System;


using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	public class FourDimensionalNumericDataPointCollection : DataPointCollection
	{
		#region Ctor
		public FourDimensionalNumericDataPointCollection() : this(null)
		{}

		public FourDimensionalNumericDataPointCollection(IChartComponent component) : base(component)
		{}
		#endregion

		#region Public Index
		/// <summary>
		/// Get or Set a item in the collection at given index.
		/// </summary>
		public FourDimensionalNumericDataPoint this[int index]
		{
			// The as cast yields null when the item at that index has another type, instead of
			// throwing.
			get{return List[index] as FourDimensionalNumericDataPoint;}
			set{List[index]=value;}
		}
		#endregion

		#region AddPoint
		public int Add(FourDimensionalNumericDataPoint point)
		{
			return AddPoint(point);
		}
		#endregion

		#region Clone
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

		public new FourDimensionalNumericDataPointCollection Clone()
		{
			FourDimensionalNumericDataPointCollection re = new FourDimensionalNumericDataPointCollection();
			for(int i=0;i<Count;i++)
			{
				// Each point is cloned through its ICloneable interface and cast back with as,
				// which yields null if the clone is of another type.
				re.Add(((ICloneable)this[i]).Clone() as FourDimensionalNumericDataPoint);
			}
			return re;
		}

        protected override object OnAddNew()
        {
            // Adds a point with all four values 0, an empty label and Empty false, and returns it.
            return this[this.Add(new FourDimensionalNumericDataPoint())];
        }
		#endregion

	}
}
