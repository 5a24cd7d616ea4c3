/*
 * Stores NumericTimeDataPoint items, each pairing a time with a number. It provides a typed
 * indexer, Add through AddPoint, a Clone that copies every point and OnAddNew for default points.
 */
using System;


using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core;
using  Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	public class NumericTimeDataPointCollection : DataPointCollection
	{
		#region Ctor
        public NumericTimeDataPointCollection() : this(null)
        {}
        public NumericTimeDataPointCollection(IChartComponent chartComponent) : base(chartComponent)
        {}
		#endregion

		#region Public Index
        /// <summary>
        /// Get or Set the data point at given index.
        /// </summary>
        public NumericTimeDataPoint this[int index]
        {
            get{return List[index] as NumericTimeDataPoint;}
            set{List[index]=value;}
        }
		#endregion

		#region AddPoint
		public int Add(NumericTimeDataPoint point)
		{
			return AddPoint(point);
		}
		#endregion

		#region Clone
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

		public new NumericTimeDataPointCollection Clone()
		{
			NumericTimeDataPointCollection re = new NumericTimeDataPointCollection();
			for(int i = 0;i<Count;i++)
			{
				// NumericTimeDataPoint.Clone copies the time, number, label, flags and a cloned
				// PE, so the points in the two collections are separate objects.
				re.Add(this[i].Clone());
			}
			return re;
		}

        protected override object OnAddNew()
        {
            // Appends a point stamped with DateTime.Now and value 0, then returns it through the
            // index Add reports.
            return this[this.Add(new NumericTimeDataPoint())];
        }
		#endregion
	}
}
