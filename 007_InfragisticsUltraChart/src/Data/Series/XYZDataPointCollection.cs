/*
 * Stores XYZDataPoint items with a typed indexer, Add through the inherited AddPoint, a cloning
 * copy and OnAddNew, in the same way as the other point collections.
 */
using System;


using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	public class XYZDataPointCollection : DataPointCollection
	{
		#region Ctor
		public XYZDataPointCollection() : this(null)
		{}

		public XYZDataPointCollection(IChartComponent component) : base(component)
		{ }
		#endregion

		#region Public Index
		/// <summary>
		/// Get or Set a item in the collection at given index.
		/// </summary>
		public XYZDataPoint this[int index]
		{
			get{return List[index] as XYZDataPoint;}
			set{List[index]=value;}
		}
		#endregion

		#region Add Points

		public int Add(XYZDataPoint point)
		{
			return AddPoint(point);
		}
		#endregion

		#region Clone
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

		public new XYZDataPointCollection Clone()
		{
			XYZDataPointCollection re = new XYZDataPointCollection();
			for(int i=0;i<Count;i++)
			{
				// Cloned through ICloneable and cast back with as, which yields null if the clone
				// is of another type; the new collection is given no chart component.
				re.Add(((ICloneable)this[i]).Clone() as XYZDataPoint);
			}
			return re;
		}

        protected override object OnAddNew()
        {
            // Appends a point at 0, 0, 0 and returns it through the index Add reports.
            return this[this.Add(new XYZDataPoint())];
        }
		#endregion
	}
}
