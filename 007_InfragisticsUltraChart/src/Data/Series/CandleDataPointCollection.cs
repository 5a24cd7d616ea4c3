/*
 * Stores CandleDataPoint items for a candle series. It provides a typed indexer and Add, a Clone
 * that copies each point, and OnAddNew for appending a default point.
 */
using System;


using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core;
using  Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	public class CandleDataPointCollection : DataPointCollection
	{
		#region Ctor
        public CandleDataPointCollection() : this(null)
        {}
        public CandleDataPointCollection(IChartComponent chartComponent) : base(chartComponent)
        {}
	    #endregion

		#region Public Index
        /// <summary>
        /// Get or Set data point at given index.
        /// </summary>
        public CandleDataPoint this[int index]
        {
            get{return List[index] as CandleDataPoint;}
            set{List[index]=value;}
        }
		#endregion

		#region AddPoint
		public int Add(CandleDataPoint point)
		{
			// Goes through the inherited AddPoint and returns the index it reports.
			return AddPoint(point);
		}
		#endregion

		#region Clone
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

		public new CandleDataPointCollection Clone()
		{
			// Each point is copied with CandleDataPoint.Clone, which also clones its PE; the new
			// collection is given no chart component.
			CandleDataPointCollection re = new CandleDataPointCollection();
			for(int i = 0;i<Count;i++)
			{
				re.Add(this[i].Clone());
			}
			return re;
		}

        protected override object OnAddNew()
        {
            // Appends a point dated now with zero prices and volume, then returns it through its
            // index.
            return this[this.Add(new CandleDataPoint())];
        }
		#endregion
	}
}
