using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A collection of <see cref="GanttSeries"/> objects, accessible by key or by the order in which they were added.
	/// </summary>
	public class GanttSeriesCollection : DictionaryBase, IProvideGroupedLabels
	{
		/// <summary>
		/// Keeps keys in insertion order so integer indexing follows the order of Add, which the
		/// dictionary alone does not preserve.
		/// </summary>
		private StringCollection OrderedKeys
		{
			get
			{
				return this._orderedKeys;
			}
			
		}


		public GanttSeries this[string key]
		{
			get
			{
				return this.Dictionary[key] as GanttSeries;
			}
			set
			{
				// Setting by string records a new key in OrderedKeys so it can be reached by index.
				bool isNewKey = !this.Dictionary.Contains(key);
				this.Dictionary[key] = value;
				if (isNewKey)
					this.OrderedKeys.Add(key);
			}
		}

		public GanttSeries this[int index]
		{
			get
			{
				return this.Dictionary[this.OrderedKeys[index]] as GanttSeries;
			}
			set
			{
				this.Dictionary[this.OrderedKeys[index]] = value;
			}
		}


		public GanttSeries Add(GanttSeries value)
		{
			// A duplicate key is recorded in the order list before Dictionary.Add throws, which
			// leaves a stale extra key.
			this.OrderedKeys.Add(value.Key);
			this.Dictionary.Add(value.Key, value);
			return this[value.Key];
		}

		public GanttSeries Add(string key)
		{
			GanttSeries series = new GanttSeries(key);
			return this.Add(series);
		}

		protected override void OnClearComplete()
		{
			this.OrderedKeys.Clear();
		}

		protected override void OnRemoveComplete(object key, object value)
		{
			this.OrderedKeys.Remove(key as string);
		}


		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new IEnumerator GetEnumerator()
		{
			// Enumerates dictionary values, whose order is not guaranteed to match OrderedKeys.
			return this.Dictionary.Values.GetEnumerator();
		}


		#region Grouped Label Implementation

		int IProvideGroupedLabels.GetItemCountSeries(int seriesIndex)
		{
			return (this[seriesIndex].Items.Count);
		}

		string IProvideGroupedLabels.GetItemLabel(int seriesIndex, int itemIndex)
		{
			return this[seriesIndex].Items[itemIndex].Key;
		}

		string IProvideGroupedLabels.GetSeriesLabel(int seriesIndex)
		{
			return this[seriesIndex].Key;
		}

		/// <summary>
		/// Returns the total number of time bars for all series in this collection
		/// </summary>
		public int ItemCountTotal
		{
			get
			{
				int count = 0;
				foreach (GanttSeries series in this)
				{
					count += series.Items.Count;
				}
				return count;
			}
		}

		/// <summary>
		/// Returns whether or not any of the items have any time entries to them
		/// </summary>
		public bool HasTimeEntries
		{
			get
			{
				foreach (GanttSeries series in this)
				{
					foreach(GanttItem itm in series.Items)
					{
						if (itm.Times.Count > 0)
							return true;
					}
				}
				return false;
			}
		}

		int IProvideGroupedLabels.SeriesCountTotal
		{
			get
			{
				return this.Count;
			}
		}

		/// <summary>
		/// Returns the latest Date Time found amoung all sereis/items/times.
		/// </summary>
		public DateTime MaxDateTime
		{
			get
			{
				// With no time entries this returns DateTime.MinValue; callers can check
				// HasTimeEntries first.
				DateTime maxDateTime = DateTime.MinValue;
				foreach (GanttSeries series in this)
					foreach (GanttItem item in series.Items)
						foreach (GanttTimeEntry time in item.Times)
						{
							if (time.Start.CompareTo(maxDateTime) >= 0)
								maxDateTime = time.Start;

							if (time.End.CompareTo(maxDateTime) >= 0)
								maxDateTime = time.End;
						}

				return maxDateTime;
			}
		}

		/// <summary>
		/// Returns the earliest Date Time found amoung all sereis/items/times.
		/// </summary>
		public DateTime MinDateTime
		{
			get
			{
				// With no time entries this returns DateTime.MaxValue, so Min is then greater than
				// Max.
				DateTime minDateTime = DateTime.MaxValue;
				foreach (GanttSeries series in this)
					foreach (GanttItem item in series.Items)
						foreach (GanttTimeEntry time in item.Times)
						{
							if (time.End.CompareTo(minDateTime) <= 0)
								minDateTime = time.End;

							if (time.Start.CompareTo(minDateTime) <= 0)
								minDateTime = time.Start;
						}

				return minDateTime;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GetItemLabel(int index)
		{
			// Flat index across all series in order; with series of 2 and 3 items, index 3 is the
			// second item of the second series. Out of range returns "".
			int count = 0;
			for (int i = 0; i < this.Count; i++)
			{
				for(int j = 0; j < this[i].Items.Count; j ++)
				{
					if (count == index)
						return this[i].Items[j].Key;

					count ++;

				}
			}
			return "";
		}
		#endregion //Grouped Label Implementation


		#region Private 
		private StringCollection _orderedKeys = new StringCollection();
		#endregion //Private 
    

	}

}
