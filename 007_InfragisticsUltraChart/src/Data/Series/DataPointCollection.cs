using System;
using System.Collections;
using System.ComponentModel;

using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// A collection of <see cref="IDataPoint"/> objects containing application data.
	/// </summary>
	[Editor("Infragistics.UltraChart.Resources.Editor.DataPointCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	public abstract class DataPointCollection : ChartAppearance, IChartCollection, ICloneable, IProvideDataPoints, IBindingList
	{
		protected abstract DataPointCollection OnClone();
		protected abstract object OnAddNew();

		/// <summary>
		/// Determines whether the collection contains the specified object.
		/// </summary>
		public virtual bool Contains(object obj)
		{
			return this.List.Contains(obj);
		}

		private ArrayList _List = new ArrayList();

		/// <summary>
		/// Base for chart point collections that raise IBindingList ListChanged events and refresh
		/// the chart after each add, remove or clear.
		/// </summary>
		protected DataPointCollection(IChartComponent chartComponent) : base(chartComponent)
		{
		}

		object ICloneable.Clone()
		{
			return this.OnClone();
		}

		#region Remove 

		/// <summary>
		/// Removes a single item from the collection.
		/// </summary>
		/// <param name="point">A reference to the object to remove from the collection.</param>
		public void Remove(IDataPoint point)
		{
			// The index is taken before removal, because it can no longer be found once the point
			// has left the list.
			int index = this.IndexOf(point);
			// If the point is absent, IndexOf has already returned -1 and the event still fires
			// with -1.
			this.List.Remove(point);
			this.OnListChanged(System.ComponentModel.ListChangedType.ItemDeleted, index);
			this.UpdateAll(false, true);
		}

		#endregion //Remove

		#region Index

		/// <summary>
		/// Gets an item from the collection.
		/// </summary>
		IDataPoint IProvideDataPoints.this[int index]
		{
			get
			{
				return this.List[index] as IDataPoint;
			}
			set
			{
				this.List[index] = value;
			}
		}

		/// <summary>
		/// returns the index of the speficied <see cref="IDataPoint"/> if it is in the collection,  -1 other wise
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		public int IndexOf(IDataPoint point)
		{
			return this.List.IndexOf(point);
		}
		#endregion //Index

		#region Add
		
		/// <summary>
		/// Adds the specified point to the internal collection.
		/// </summary>
		/// <param name="point">The point to add.</param>
		protected virtual int AddPoint(IDataPoint point)
		{
			// Added points are adopted by this collection's chart component, so a point copied
			// from another chart follows this one.
			int index = this.List.Add(point);
		
			if (point is DataPointBase)
				((DataPointBase)point).ChartComponent = this.ChartComponent;

			this.OnListChanged(System.ComponentModel.ListChangedType.ItemAdded, index);
			// The ItemAdded event fires before the chart refresh, so listeners see the list
			// already updated.
			this.UpdateAll(false,true);

			return index;
		}

		internal int AddPointInternal(IDataPoint point)
		{
			return this.AddPoint(point);
		}

		#endregion //Add

		#region OnListChanged
		protected virtual void OnListChanged(ListChangedType listChangedType, int newIndex)
		{
			if (null != this._ListChanged)
				this._ListChanged(this, new ListChangedEventArgs(listChangedType, newIndex));
		}

		protected virtual void OnListChanged(ListChangedType listChangedType, int newIndex, int oldIndex)
		{
			if (null != this._ListChanged)
				this._ListChanged(this, new ListChangedEventArgs(listChangedType, newIndex, oldIndex));
		}
		#endregion //OnListChanged

		#region List
		protected ArrayList List
		{
			get
			{
				return this._List;
			}
			set
			{
				this._List = value;
			}
		}
		#endregion //List

		#region CopyTo
		/// <summary>
		/// Copies the contents of the collection to the specified array starting at the given
		/// index.
		/// </summary>
		/// <param name="array">the destination</param>
		/// <param name="index">the index at which copying begins</param>
		public void CopyTo(Array array, int index)
		{
			this.List.CopyTo(array, index);
		}
		#endregion //CopyTo

		#region Count
		/// <summary>
		/// Gets the total number of items in the collection.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int Count
		{
			get
			{
				return this.List.Count;
			}
		}
		#endregion //Count

		#region IsSynchronized
		bool ICollection.IsSynchronized
		{
			get
			{
				return this.List.IsSynchronized;
			}
		}
		#endregion //IsSynchronized

		#region SyncRoot
		object ICollection.SyncRoot
		{
			get
			{
				return this.List.SyncRoot;
			}
		}
		#endregion //SyncRoot

		#region GetEnumerator
		/// <summary>
		/// Initializes an enumerator object that can iterate all the items in the collection.
		/// </summary>
		/// <returns>An enumerator object.</returns>
		public IEnumerator GetEnumerator()
		{
			return this.List.GetEnumerator();
		}
		#endregion //GetEnumerator


		#region IList.Add
		int IList.Add(object obj)
		{
			// A non-IDataPoint argument becomes null through the as cast and is still added as a
			// null entry.
			return this.AddPoint(obj as IDataPoint);
		}
		#endregion //IList.Add

		#region Clear
		/// <summary>
		/// Removes all elements from the collection.
		/// </summary>
		public virtual void Clear()
		{
			this.List.Clear();
			// Reset carries no meaningful index, so 0 is passed by convention.
			this.OnListChanged(ListChangedType.Reset, 0);
			this.UpdateAll(false, true);
		}
		#endregion //Clear

		#region IList.Insert
		void IList.Insert(int index, object obj)
		{
			// Unlike AddPoint, this inserts with no ListChanged event, no chart refresh and no
			// component assignment.
			this.List.Insert(index,obj);
		}
		#endregion //IList.Insert

		#region IList.IndexOf
		int IList.IndexOf(object obj)
		{
			return this.IndexOf(obj as IDataPoint);
		}
		#endregion //IList.IndexOf

		#region IsFixedSize
		bool IList.IsFixedSize
		{
			get
			{
				return this.List.IsFixedSize;
			}
		}
		#endregion //IsFixedSize

		#region IsReadOnly
		bool IList.IsReadOnly
		{
			get
			{
				return this.List.IsReadOnly;
			}
		}
		#endregion //IsReadOnly

		#region IList.Contains
		bool IList.Contains(object obj)
		{
			return this.List.Contains(obj);
		}
		#endregion //IList.Contains

		#region IList.Remove
		void IList.Remove(object obj)
		{
			this.Remove(obj as IDataPoint);
		}
		#endregion //IList.Remove

		#region RemoveAt
		/// <summary>
		/// Removes an item from the collection.
		/// </summary>
		/// <param name="index">The 0 based index of the item to remove.</param>
		public void RemoveAt(int index)
		{
			// Remove already refreshes the chart, so this second refresh repeats that work.
			this.Remove(this.List[index] as IDataPoint);
			this.UpdateAll(false,true);
		}
		#endregion //RemoveAt

		#region IList.this
		object IList.this[int index]
		{
			get
			{
				return this.List[index];
			}
			set
			{
				// Setting by index replaces the entry without raising ListChanged or refreshing
				// the chart.
				this.List[index] = value;
			}
		}
		#endregion //IList.this

		#region IBindingList Interface Implementations

		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Creates the new entry through the concrete collection, which builds and adds it.
		/// </summary>
		object IBindingList.AddNew()
		{
			return this.OnAddNew();
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new System.NotSupportedException();
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new System.NotSupportedException();
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			throw new System.NotSupportedException();
		}

		void IBindingList.RemoveSort()
		{
			throw new System.NotSupportedException();
		}

		event ListChangedEventHandler IBindingList.ListChanged
		{
			add
			{
				this._ListChanged += value;
			}
			remove
			{
				this._ListChanged -= value;
			}
		}

		bool IBindingList.AllowEdit
		{
			get
			{
				return true;
			}
		}

		bool IBindingList.AllowNew
		{
			get
			{
				return true;
			}
		}

		bool IBindingList.AllowRemove
		{
			get
			{
				return true;
			}
		}

		bool IBindingList.IsSorted
		{
			get
			{
				return false;
			}
		}

		ListSortDirection IBindingList.SortDirection
		{
			get
			{
				throw new System.NotSupportedException();
			}
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get
			{
				throw new System.NotSupportedException();
			}
		}

		bool IBindingList.SupportsChangeNotification
		{
			get
			{
				return true;
			}
		}

		bool IBindingList.SupportsSearching
		{
			get
			{
				return false;
			}
		}

		bool IBindingList.SupportsSorting
		{
			get
			{
				return false;
			}
		}

		private ListChangedEventHandler _ListChanged;

		#endregion //IBindingList Interface Implementations


	}

}
