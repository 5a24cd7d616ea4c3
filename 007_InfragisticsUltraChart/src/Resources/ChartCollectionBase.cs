/*
 * Provides the base for chart collections, keeping items in an ArrayList and exposing them through
 * IList, ICollection and ICloneable. The protected add, insert, set and remove helpers, RemoveAt
 * and Clear call UpdateAll(false, true) after changing the list. Adding also gives the
 * collection's component to items that have none. Clone builds an instance of the runtime type by
 * reflection and refills it with clones of the items.
 */
using System;
using System.Collections;
using System.Reflection;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources
{
	public abstract class ChartCollectionBase : ChartAppearance, IChartCollection, System.Collections.IList, System.ICloneable
	{
		protected ChartCollectionBase(IChartComponent chartComponent)
			: base(chartComponent)
		{
		}

		#region IList Auxilliary members

		public int IndexOf(object obj)
		{
			return this.List.IndexOf(obj);
		}

		protected void Remove(object obj)
		{
			this.List.Remove(obj);
			this.UpdateAll(false, true);
		}

		/// <summary>
		/// An item that implements IProvideChartComponent and has no component receives this
		/// collection's component; an item that already has one keeps it. The returned index comes
		/// from ArrayList.Add.
		/// </summary>
		protected virtual int AddItem(object obj)
		{
			if (obj is IProvideChartComponent && null == ((IProvideChartComponent)obj).ChartComponent)
			{
				((IProvideChartComponent)obj).ChartComponent = this.component;
			}
			int n = this.List.Add(obj);
			this.UpdateAll(false, true);
			return n;
		}

		protected virtual void AddItems(object[] objs)
		{
			foreach (object obj in objs)
			{
				this.AddItem(obj);
			}
		}
		#endregion // IList Auxilliary members

		#region ICloneable Implementation

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Clone requires the runtime type to have a public constructor taking IChartComponent;
		/// without one it returns null. Items that are not ICloneable are left out, so the clone
		/// can have fewer items. Because each clone is added through AddItem, UpdateAll runs once
		/// per copied item.
		/// </summary>
		public virtual ChartCollectionBase Clone()
		{
			Type type = this.GetType();

			ConstructorInfo constructorInfo = type.GetConstructor( new Type[] { typeof(IChartComponent)} );

			if ( null != constructorInfo )
			{
				ChartCollectionBase clone = constructorInfo.Invoke( new object[] { this.component } ) as ChartCollectionBase;

				if ( null != clone )
				{
					for ( int i = 0; i < this.Count; i++ )
					{
						ICloneable item = this.GetItem(i) as ICloneable;

						if ( null != item )
							clone.AddItem( item.Clone() );
					}

					return clone;
				}
			}

			return null;
		}

		#endregion // ICloneable Members

		/// <summary>
		/// Every member of this class reads and writes through this property, so a subclass that
		/// overrides it changes the storage for all of them.
		/// </summary>
		protected virtual ArrayList List
		{
			get
			{
				return this._List;
			}
		}

		/// <summary>
		/// Unlike AddItem, this overwrites the component on every item that provides one, including
		/// items that already had a component.
		/// </summary>
		public override void SetComponent(IChartComponent chartComponent)
		{
			base.SetComponent(chartComponent);

			foreach (object obj in this)
			{
				IProvideChartComponent provideComponent = obj as IProvideChartComponent;
				if (null != provideComponent)
				{
					provideComponent.ChartComponent = chartComponent;
				}
			}
		}

		#region ICollection Members

		#region Public Members

		public virtual int Count
		{
			get
			{
				return this.List.Count;
			}
		}

		public virtual void CopyTo(System.Array array, int index)
		{
			this.List.CopyTo(array, index);
		}

		#endregion

		#region Explicit Implementation

		bool System.Collections.ICollection.IsSynchronized
		{
			get
			{
				return this.List.IsSynchronized;
			}
		}

		object System.Collections.ICollection.SyncRoot
		{
			get
			{
				return this.List.SyncRoot;
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.List.GetEnumerator();
		}

		#endregion // Explicit Implementation

		#endregion

		#region IList Members

		#region Public Members

		public virtual void Clear()
		{
			this.List.Clear();
			this.UpdateAll(false, true);
		}

		/// <summary>
		/// This typed overload and the explicit IList.Contains both use ArrayList.Contains, so
		/// matching is by Equals.
		/// </summary>
		public bool Contains(ChartLayerAppearance layer)
		{
			return this.List.Contains(layer);
		}

		#endregion // Public Members
		
		#region Explicit Implementation

		int System.Collections.IList.Add(object item)
		{
			return this.AddItem(item);
		}

		/// <summary>
		/// Items of any type are looked up in the underlying list.
		/// </summary>
		bool System.Collections.IList.Contains(object item)
		{
			return this.List.Contains(item);
		}

		int System.Collections.IList.IndexOf(object item)
		{
			return this.IndexOf(item);
		}

		object System.Collections.IList.this[int index]
		{
			get
			{
				return this.List[index];
			}
			set
			{
				// Unlike SetItem, this setter writes straight to the list without calling
				// UpdateAll.
				this.List[index] = value;
			}
		}

		bool System.Collections.IList.IsFixedSize
		{
			get
			{
				return this.List.IsFixedSize;
			}
		}

		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				return this.List.IsReadOnly;
			}
		}

		void System.Collections.IList.Insert(int index, object value)
		{
			this.Insert(index, value);
		}

		/// <summary>
		/// Removing an object that is not in the list leaves the list unchanged, but UpdateAll
		/// still runs.
		/// </summary>
		void System.Collections.IList.Remove(object item)
		{
			this.Remove(item);
		}
		#endregion // Explicit Implementation
		#endregion

		#region IChartCollection Members

		public void RemoveAt(int index)
		{
			this.List.RemoveAt(index);
			this.UpdateAll(false, true);
		}

		protected virtual void Insert(int index, object obj)
		{
			this.List.Insert(index, obj);
			this.UpdateAll(false, true);
		}

		protected virtual object GetItem(int index)
		{
			return this.List[index];
		}

		protected virtual void SetItem(int index, object obj)
		{
			this.List[index] = obj;
			this.UpdateAll(false, true);
		}

		#endregion //  IChartCollection Members

		/// <summary>
		/// ArrayList.ToArray(Type) throws InvalidCastException if any item cannot be stored in an
		/// array of the given type.
		/// </summary>
		public virtual object ToArray(Type type)
		{
			return this.List.ToArray(type);
		}

		#region Member Varaibles

		private ArrayList _List = new ArrayList();

		#endregion
	}
}
