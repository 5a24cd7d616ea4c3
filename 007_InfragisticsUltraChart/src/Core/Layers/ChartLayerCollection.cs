/*
 * Keeps an ordered list of chart layer appearances that all share the collection's chart
 * component, and gives each added layer a unique key when it has none. Add, Insert, Remove,
 * RemoveAt, Clear and the typed indexer call UpdateAll(false, true) after they change the list.
 * GetDataMaximum and GetDataMinimum walk every layer's series, swapped when the layer asks, to
 * find numeric axis extremes. Stacked chart types are measured by their stacked totals rather than
 * by single values, and any data type other than Numeric yields null.
 */
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using System;
using System.Collections;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Core.Layers
{
	public class ChartLayerCollection : 
		ChartAppearance,
		IChartCollection,
		IProvideChartComponent,
		System.Collections.IList,
		System.ICloneable
	{
		/// <summary>
		/// Backing store in insertion order, also reachable and replaceable through the protected
		/// List property.
		/// </summary>
		private ArrayList	_List = new ArrayList();	

		public ChartLayerCollection() : this(null) { }

		public ChartLayerCollection(IChartComponent chartComponent) : base( chartComponent )
		{
		}

		/// <summary>
		/// Pushes the new component down to every layer that is already held, so the layers and the
		/// collection stay on the same component.
		/// </summary>
		public override void SetComponent(IChartComponent chartComponent)
		{
			base.SetComponent(chartComponent);

			foreach (ChartLayerAppearance layer in this)
			{
				layer.SetComponent(chartComponent);
			}
		}

		/// <summary>
		/// The as cast makes the getter return null for an element that is not a
		/// ChartLayerAppearance.
		/// </summary>
		public ChartLayerAppearance this[int index] 
		{
			get { return List[index] as ChartLayerAppearance; }
			set
			{ 
				List[index] = value;

				UpdateAll(false, true);
			}
		}

		public int Add(ChartLayerAppearance layer)
		{
			// Only a layer with no component adopts this collection's component; a layer that
			// already has one keeps it.
			if (layer.component == null)
			{
				layer.SetComponent(component);
			}
			if (layer.Key == null || layer.Key.Length == 0)
			{
				// Candidate keys start at Count + 1 and step up until FromKey finds no match. For
				// example, with two layers keyed chartLayer1 and chartLayer3, Count is 2,
				// chartLayer3 is taken, so chartLayer4 is assigned.
				int key = Count;
				string Id;
				do
				{
					key++;
					Id = "chartLayer" + key.ToString(); 
				} while (FromKey(Id) != null);
				layer.Key = Id;
			}

			int ret = List.Add(layer);

			UpdateAll(false, true);

			return ret;
		}

		/// <summary>
		/// Linear scan using ordinal string equality; returns the first match, or null when no
		/// layer has the key.
		/// </summary>
		public ChartLayerAppearance FromKey(string key)
		{
			foreach (ChartLayerAppearance l in this)
			{
				if (l.Key == key)
					return l;
			}
			return null;
		}

		/// <summary>
		/// The copy is built with no chart component, and each layer clone goes through Add, so the
		/// key and component handling there applies to it.
		/// </summary>
		public ChartLayerCollection Clone()
		{
			ChartLayerCollection c = new ChartLayerCollection();

			for (int i = 0; i < Count; i++)
			{
				c.Add(this[i].Clone());
			}

			return c;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#region ICollection Members
		public void CopyTo(Array array, int index)
		{
			List.CopyTo(array, index);
		}

		public int Count
		{
			get { return List.Count; }
		}

		bool ICollection.IsSynchronized
		{
			get { return List.IsSynchronized; }
		}

		object ICollection.SyncRoot
		{
			get { return List.SyncRoot; }
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return List.GetEnumerator();
		}

		protected System.Collections.ArrayList	List
		{
			get { return _List; }
			set { _List = value; }
		}
		#endregion

		#region IList Members

		
		/// <summary>
		/// An item that is not a layer reaches the typed Add as null through the as cast.
		/// </summary>
		int System.Collections.IList.Add(object item)
		{
			return Add(item as ChartLayerAppearance);
		}

		public void Clear()
		{
			List.Clear();

			UpdateAll(false, true);
		}

		public bool Contains( ChartLayerAppearance layer ) 
		{
			return List.Contains(layer);
		}

		bool System.Collections.IList.Contains( object item ) 
		{
			return Contains(item as ChartLayerAppearance);
		}

		public int IndexOf(ChartLayerAppearance layer)
		{
			return List.IndexOf(layer);
		}

		int System.Collections.IList.IndexOf(object item)
		{
			return IndexOf(item as ChartLayerAppearance);
		}

		public void Insert(int index, ChartLayerAppearance layer)
		{
			List.Insert(index, layer);

			UpdateAll(false, true);
		}

		void System.Collections.IList.Insert(int index, object value)
		{
			Insert(index, value as ChartLayerAppearance);
		}

		public void Remove(ChartLayerAppearance layer)
		{
			List.Remove(layer);

			UpdateAll(false, true);
		}

		void System.Collections.IList.Remove (object item)
		{
			Remove(item as ChartLayerAppearance);
		}

		public void RemoveAt(int index)
		{
			List.RemoveAt(index);

			UpdateAll(false, true);
		}

		/// <summary>
		/// Reads and writes the raw list directly: no type cast, and no UpdateAll call on set.
		/// </summary>
		object System.Collections.IList.this[int index] 
		{
			get
			{
				return List[index];
			}	
			set
			{
				List[index] = value;
			}			
		}

		bool System.Collections.IList.IsFixedSize 
		{
			get { return List.IsFixedSize; }
		}

		bool System.Collections.IList.IsReadOnly
		{
			get { return List.IsReadOnly; }
		}

		#endregion

		/// <summary>
		/// ArrayList.ToArray(Type) throws InvalidCastException if any element is not a
		/// ChartLayerAppearance.
		/// </summary>
		public ChartLayerAppearance[] ToArray()
		{
			return (ChartLayerAppearance[])List.ToArray(typeof(ChartLayerAppearance));
		}

		/// <summary>
		/// Appends straight to the list, so the key assignment, component attachment and UpdateAll
		/// that Add performs do not happen here.
		/// </summary>
		public void AddRange(ChartLayerAppearance[] layers)
		{
			List.AddRange(layers);
		}

		/// <summary>
		/// Starts at Double.MinValue, so a collection with no layers, or with no usable values,
		/// returns Double.MinValue.
		/// </summary>
		internal object GetDataMaximum(AxisDataType dataType)
		{
			switch (dataType)
			{
				case AxisDataType.Numeric:
					double dMax = Double.MinValue;
					foreach ( ChartLayerAppearance layer in this )
					{
						Infragistics.UltraChart.Data.Series.SeriesCollection series = null;
						// Measuring the swapped series gives extremes for the rows and columns in
						// the orientation the layer uses.
						if (layer.SwapRowsAndColumns)
							series = Infragistics.UltraChart.Data.Series.SeriesSwap.Swap( layer.Series );
						else
							series = layer.Series;

						if (Array.IndexOf(StackedChartTypesByPoint, layer.ChartType) != -1)
						{
							// sums[y] totals point y across all series, and the list grows when a
							// series is longer. For example, series [1,2] and [3,4] give sums
							// [4,6], so the maximum is 6.
							System.Collections.ArrayList sums = new System.Collections.ArrayList();
							for (int x = 0; x < series.Count; x++)
							{
								if (series[x] is NumericSeries)
								{
									NumericSeries ns = (NumericSeries)series[ x ];
									for (int y = 0; y < ns.Points.Count; y++)
									{
										if (sums.Count == y)
										{
											sums.Add(0d);
										}
										sums[y] = (double)sums[ y ] + ns.Points[ y ].Value;
									}
								}
								else if (series[x] is NumericTimeSeries)
								{
									NumericTimeSeries ns = (NumericTimeSeries)series[ x ];
									for (int y = 0; y < ns.Points.Count; y++)
									{
										if (sums.Count == y)
										{
											sums.Add(0d);
										}
										sums[y] = (double)sums[ y ] + ns.Points[ y ].NumericValue;
									}
								}
							}
							foreach(double d in sums)
							{
								dMax = Math.Max(dMax, d);
							}
						}
						else if (Array.IndexOf(StackedChartTypesBySeries, layer.ChartType) != -1)
						{
							for (int x = 0; x < series.Count; x++)
							{
								// Each series contributes the total of its positive values. For
								// example, [5,-2,3] gives 8. A series that is not a NumericSeries
								// contributes 0, which still takes part in the maximum.
								double s = 0;
								ISeries a = series[ x ];
								if (a is NumericSeries)
								{
									NumericSeries ns = a as NumericSeries;
									foreach (NumericDataPoint d in ns.Points)
									{
										if (d.Value > 0)
											s += d.Value;
									}
								}
								dMax = Math.Max(dMax, s);
							}
						}
						else
						{
							// Other chart types defer to the series collection, and only a double
							// result is taken.
							object o = series.GetDataMaximum(AxisDataType.Numeric);
							if (o is double)
								dMax = Math.Max(dMax, (double)o);
						}
					}

					return dMax;
			}
			return null;
		}

		/// <summary>
		/// Mirrors GetDataMaximum, starting from Double.MaxValue and keeping the smallest value
		/// instead.
		/// </summary>
		internal object GetDataMinimum(AxisDataType dataType)
		{
			switch (dataType)
			{
				case AxisDataType.Numeric:
					double lMin = Double.MaxValue;
					foreach ( ChartLayerAppearance layer in this )
					{
						Infragistics.UltraChart.Data.Series.SeriesCollection series = null;
						if (layer.SwapRowsAndColumns)
							series = Infragistics.UltraChart.Data.Series.SeriesSwap.Swap( layer.Series );
						else
							series = layer.Series;

						if (Array.IndexOf(StackedChartTypesByPoint, layer.ChartType) != -1)
						{
							// Point totals are built as in GetDataMaximum. For example, [1,-5] and
							// [2,1] give sums [3,-4], so the minimum is -4.
							System.Collections.ArrayList sums = new System.Collections.ArrayList();
							for (int x = 0; x < series.Count; x++)
							{
								if (series[x] is NumericSeries)
								{
									NumericSeries ns = (NumericSeries)series[ x ];
									for (int y = 0; y < ns.Points.Count; y++)
									{
										if (sums.Count == y)
										{
											sums.Add(0d);
										}
										sums[y] = (double)sums[ y ] + ns.Points[ y ].Value;
									}
								}
								else if (series[x] is NumericTimeSeries)
								{
									NumericTimeSeries ns = (NumericTimeSeries)series[ x ];
									for (int y = 0; y < ns.Points.Count; y++)
									{
										if (sums.Count == y)
										{
											sums.Add(0d);
										}
										sums[y] = (double)sums[ y ] + ns.Points[ y ].NumericValue;
									}
								}
							}
							foreach(double d in sums)
							{
								lMin = Math.Min(lMin, d);
							}
						}
						else if (Array.IndexOf(StackedChartTypesBySeries, layer.ChartType) != -1)
						{
							for (int x = 0; x < series.Count; x++)
							{
								// Only negative values are totalled per series, so a series with
								// no negatives yields 0 and pulls the minimum to at most 0.
								double s = 0;
								ISeries a = series[ x ];
								if (a is NumericSeries)
								{
									NumericSeries ns = a as NumericSeries;
									foreach (NumericDataPoint d in ns.Points)
									{
										if (d.Value < 0)
											s += d.Value;
									}
								}
								lMin = Math.Min(lMin, s);
							}
						}
						else
						{
							object o = series.GetDataMinimum(AxisDataType.Numeric);
							if (o is double)
								lMin = Math.Min(lMin, (double)o);
						}
					}

					return lMin;
			}
			return null;
		}

		/// <summary>
		/// Chart types whose values stack point by point across series; membership is tested with
		/// Array.IndexOf.
		/// </summary>
		private static readonly ChartType[] StackedChartTypesByPoint = new ChartType[]{
			Infragistics.UltraChart.Shared.Styles.ChartType.StackAreaChart,
			Infragistics.UltraChart.Shared.Styles.ChartType.StackLineChart,
			Infragistics.UltraChart.Shared.Styles.ChartType.StackSplineAreaChart,
			Infragistics.UltraChart.Shared.Styles.ChartType.StackSplineChart
			};

		/// <summary>
		/// Chart types measured by each series' own signed total: positives for the maximum and
		/// negatives for the minimum.
		/// </summary>
		private static readonly ChartType[] StackedChartTypesBySeries = new ChartType[]{
			Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DBarChart,
			Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DColumnChart,
			Infragistics.UltraChart.Shared.Styles.ChartType.StackBarChart,
			Infragistics.UltraChart.Shared.Styles.ChartType.StackColumnChart
			};
	}
}
