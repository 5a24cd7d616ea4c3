/*
 * Models one named row of a Gantt chart as a data point whose Times collection holds its time
 * entries. The key set at construction identifies it within GanttItemCollection, and Clone
 * produces a copy with every entry cloned.
 */
using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data
{
	public class GanttItem : Infragistics.UltraChart.Resources.Appearance.DataPointBase 
	{
		/// <summary>
		/// Leaves Key null, which lets GanttItemCollection.Add generate one.
		/// </summary>
		public GanttItem() : this(null)
		{
		}

		protected override Infragistics.UltraChart.Resources.Appearance.DataPointBase OnClone()
		{
			return this.Clone();
		}


		/// <summary>
		/// Copies Key and Empty and clones each time entry, so edits to the copy's Times never
		/// reach this item.
		/// </summary>
		public GanttItem Clone()
		{
			GanttItem item = new GanttItem(this.Key);
			item.Empty = this.Empty;
			
			for(int i = 0;i < this.Times.Count;i ++)
			{
				item.Times.Add(this.Times[i].Clone());
			}

			return item;
		}

		/// <summary>
		/// Created along with the item, so Times is never null.
		/// </summary>
		GanttTimeEntryCollection _times = new GanttTimeEntryCollection();
		
		public GanttItem(string key) : base(key,false)
		{
			this.Key = key;
		}

		#region Times
		/// <summary>
		/// Gets a collection of <see cref="GanttTimeEntry"/>
		/// </summary>
        [LocalizedDescription("SR_20053_37")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GanttTimeEntryCollection Times
		{
			get
			{
				return this._times;
			}
		}
		#endregion //Times

		#region Key
		///<summary>
		/// The Key of this <see cref="GanttItem"/>.  Provides access by key to <see cref="GanttItemCollection"/>
		///</summary>
		///<seealso cref="GanttItemCollection">GanttItemCollection</seealso>
        [LocalizedDescription("SR_20053_38")]
        public string Key
		{
			get 
			{
				return this._key; 
			}
			set 
			{
				_key = value;
			}
		}

		private string _key;
		#endregion //Key

	}
}
