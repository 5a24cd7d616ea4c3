/*
 * Keeps an ordered list of GanttTimeEntry items for a chart and exposes typed add, insert, lookup
 * and copy helpers over the inherited List. Of the methods here, only the Add overloads call
 * OnListChanged. Clone and OnAddNew both go through Add, so they raise the ItemAdded notification
 * as well.
 */
using System;


using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources.Appearance;


using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.UltraChart.Data
{
	[Editor("Infragistics.UltraChart.Resources.Editor.GanttTimeEntryCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
		typeof(UITypeEditor))]
	public class GanttTimeEntryCollection : DataPointCollection
	{
		public  virtual void Insert(int index, GanttTimeEntry timeEntry)
		{
			List.Insert(index,timeEntry);
		}

		public virtual bool Contains(GanttTimeEntry timeEntry)
		{
			return List.Contains(timeEntry);
		}

		public virtual void CopyTo(GanttTimeEntry[] timeEntries, int index)
		{
			base.CopyTo(timeEntries,index);
		}

		#region Ctor
		public GanttTimeEntryCollection() : this (null)
		{}

		public GanttTimeEntryCollection(IChartComponent chartComponent) : base(chartComponent)
		{}
		#endregion
	
		#region Public Methods
		/// <summary>
		/// Creates and adds a new GanttTimeEntry entry to the GanttTimeEntryCollection and returns the index.
		/// </summary>
		public int Add(DateTime startTime, DateTime endTime)
		{
			// Wraps the times in a new entry with ID and LinkToID set to -1, an empty owner and 0
			// percent, then passes it to the other Add.
			return Add(new GanttTimeEntry(startTime,endTime));
		}

        /// <summary>
        /// Adds a time entry to this collection.
        /// </summary>
		public int Add(GanttTimeEntry timeEntry)
		{
			// The index from List.Add is reported to OnListChanged and then returned, so callers
			// can read the new entry with the indexer.
			int re = List.Add(timeEntry);
			this.OnListChanged(ListChangedType.ItemAdded, re);

			return re;
		}
		#endregion

		#region Public Indexer
		public GanttTimeEntry this[int index]
		{
			// The as cast yields null rather than throwing when the stored item is not a
			// GanttTimeEntry.
			get{return List[index] as GanttTimeEntry;}
			set{List[index]=value;}
		}
		#endregion

		#region Clone
        protected override DataPointCollection OnClone()
        {
            return this.Clone();
        }

        public new GanttTimeEntryCollection Clone()
		{
			// Built with the parameterless constructor, which passes null as the chart component;
			// because each entry is cloned, editing the copy leaves the original entries
			// unchanged.
			GanttTimeEntryCollection re = new GanttTimeEntryCollection();
			for(int i=0;i<Count;i++)
			{
				re.Add(this[i].Clone());
			}
			return re;
		}

        protected override object OnAddNew()
        {
            // Adds an entry that starts and ends now, then returns it by reading back the index
            // that Add reports.
            return this[this.Add(DateTime.Now, DateTime.Now)];
        }
		#endregion
	}
}
