/*
 * Stores XYDataPoint items with a typed indexer, Add through the inherited AddPoint, a Clone that
 * copies each point and OnAddNew for default points.
 */
using System;


using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	public class XYDataPointCollection : DataPointCollection
	{
		#region Ctor
		public XYDataPointCollection() :this(null)
		{}
		public XYDataPointCollection(IChartComponent component) : base(component)
		{}

		#endregion

		#region Public Index
		/// <summary>
		/// Get or Set a item at the given index.
		/// </summary>
		public XYDataPoint this[int index]
		{
			// The as cast yields null rather than throwing when the stored item is not an
			// XYDataPoint.
			get{return List[index] as XYDataPoint;}
			set{List[index]=value;}
		}
		#endregion

		#region AddPoint
		public int Add(XYDataPoint point)
		{
			return AddPoint(point);
		}
		#endregion

		#region Clone
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

		public new XYDataPointCollection Clone()
		{
			XYDataPointCollection re = new XYDataPointCollection();
			// The copy is built with the parameterless constructor, which passes null as the chart
			// component.
			for(int i=0;i<Count;i++)
			{
				re.Add(this[i].Clone());
			}
			return re;
		}

        protected override object OnAddNew()
        {
            // Appends a point at X 0, Y 0 with an empty label and returns it.
            return this[this.Add(new XYDataPoint())];
        }
		#endregion

	}
}
