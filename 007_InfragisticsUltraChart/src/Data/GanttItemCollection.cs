/*
 * Keeps Gantt items in list order and lets callers reach them by integer position or by key
 * string. Additions go through Add, which generates a key for keyless items before handing them to
 * the base AddPoint. AddNew from data binding and Clone both route through Add.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Data
{
	[Editor("Infragistics.UltraChart.Resources.Editor.DataPointCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	public class GanttItemCollection : DataPointCollection
	{
		public GanttItemCollection() : this(null)
		{
		}

		public GanttItemCollection(IChartComponent chartComponent) : base(chartComponent)
		{

		}

		/// <summary>
		/// A linear scan that returns the first item whose key matches, or null. Any later item
		/// with a duplicate key can't be reached by key.
		/// </summary>
		public GanttItem FromKey(string key)
		{
			foreach(GanttItem item in this)
			{
				if (item.Key == key)
					return item;
			}
			return null;
		}

		public GanttItem this[object indexOrKey]
		{
			get
			{
				if (indexOrKey is System.Int32)
				{
					int index = (int)indexOrKey;
					return List[index] as GanttItem;
				}

				string key = indexOrKey as string;

				if (key != null)
					return this.FromKey(key);

				// Any other type, including a null indexOrKey, lands here.
				throw new System.ArgumentException("indexOrKey must be a string or an integer.");
			}
			set
			{
				if ( indexOrKey is System.Int32 )
				{ 
					int index = (int)indexOrKey;
					this.List[index] = value;
					return;
				}
					
				string key = indexOrKey as string;

				if ( key != null )
				{
					GanttItem p = this.FromKey(key);

					if (p != null)
					{
						int index = this.IndexOf(p);

						if (index >= 0 && index < this.Count)
						{
							this.List[index] = value;
							return;
						}
					}
					// Setting by key only replaces an existing item in place; an unknown key
					// throws rather than adding an item.
					throw new System.IndexOutOfRangeException("key: " + key + " not found.");
				}
					
				throw new System.ArgumentException("indexOrKey must be a string or an integer.");
			}
		}

		#region Add

		public GanttItem Add(GanttItem value)
		{
			// Tries "item" plus Count+1, then counts upward until the key is unused: with two
			// items and "item3" already taken, the key becomes "item4".
			if (value.Key == null)
			{
				int index = this.Count;
				string key;
				do
				{
					index ++;
					key = "item" + index.ToString();
				}
				while (this.FromKey(key) != null);

				value.Key = key;
			}

			// The index is boxed as an int, so the getter takes the positional branch and returns
			// the item just stored.
			return this[this.AddPoint(value)] ;
		}

		public GanttItem Add(string key)
		{
			GanttItem item = new GanttItem(key);
			return this.Add(item);
		}

		#endregion //Add

		#region Clone
		public GanttItemCollection Clone()
		{
			GanttItemCollection c = new GanttItemCollection(this.component);

			foreach(GanttItem item in this)
			{
				c.Add(item.Clone());
			}

			return c;
		}

		protected override DataPointCollection OnClone()
		{
			return this.Clone();
		}
		#endregion //Clone
	
		#region OnAddNew
		protected override object OnAddNew()
		{
			return this.Add(new GanttItem());
		}
		#endregion //OnAddNew
	}
}
