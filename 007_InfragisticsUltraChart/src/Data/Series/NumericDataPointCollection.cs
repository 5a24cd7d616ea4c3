/*
 * Holds NumericDataPoint items and adds array helpers, in-place sorting by Value and reversal on
 * top of the typed indexer, Add and Clone. Sort hands the inner ValueComparer to the inherited
 * List, so any change to how points are ordered goes through that comparer.
 */
using System;


using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core;
using  Infragistics.UltraChart.Resources.Appearance;

using System.Collections;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Collection used to contain <see cref="NumericDataPoint"/>
	/// </summary>
	public class NumericDataPointCollection : DataPointCollection
	{
		public virtual NumericDataPoint[] ToArray()
		{
			// The array is sized from Count before CopyTo fills it; checked makes an out-of-range
			// conversion throw instead of wrapping.
			NumericDataPoint[] re=new NumericDataPoint[checked((int)Count)];
			CopyTo(re,0);

			return re;
		}
		public virtual void AddRange(NumericDataPoint[] points)
		{
			// Points are added one at a time, in array order, through Add; a null array throws as
			// soon as the loop starts.
			foreach(NumericDataPoint point in points)
			{
				Add(point);
			}
		}

		public virtual bool Contains(NumericDataPoint point)
		{
			return List.Contains(point);
		}
	

		#region IComparer 

		internal class ValueComparer : IComparer 
		{
			/// <summary>
			/// Orders points by Value: comparing 3.5 with 2 gives a difference of 1.5, so it
			/// returns 1. The same reference, two nulls, a single null or a NaN difference all give
			/// 0.
			/// </summary>
			int IComparer.Compare (object a, object b) 
			{
				NumericDataPoint p1=a as NumericDataPoint;
				NumericDataPoint p2=b as NumericDataPoint;

				if(p1==p2)
					return 0;

				if(p1!=null && p2!=null)
				{
					double delta = p1.Value - p2.Value;

					if(delta<0)
						return -1;
					
					if(delta>0)
						return 1;
                    else
                        return 0;
				}else
					return 0;

			
			}
			
		}
		#endregion 
		#region Ctor
        public NumericDataPointCollection() : this(null)
        {}
        public NumericDataPointCollection(IChartComponent chartComponent) : base(chartComponent)
        {}
		#endregion

		#region Public Index
        /// <summary>
        /// Get or Set the data point at given index.
        /// </summary>
        public NumericDataPoint this[int index]
        {
            get{return List[index] as NumericDataPoint;}
            set{List[index]=value;}
        }
		#endregion

		#region AddPoint
		public int Add(NumericDataPoint point)
		{
			return AddPoint(point);
		}
		#endregion

		#region Clone
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

		public new NumericDataPointCollection Clone()
		{
			NumericDataPointCollection re = new NumericDataPointCollection();
			for(int i = 0;i<Count;i++)
			{
				re.Add(this[i].Clone());
			}
			return re;
		}

        protected override object OnAddNew()
        {
            return this[this.Add(new NumericDataPoint())];
        }
		#endregion

		#region Public Methods
		public virtual void Sort()
		{
			// Sorts the points in place in ascending order of Value, using ValueComparer.
			List.Sort(new ValueComparer());
		}

		public virtual void Reverse()
		{
			List.Reverse();
		}
		#endregion
	}
}
