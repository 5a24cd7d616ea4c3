#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The ChartAreaCollection Class contains all of the
	///  ChartAreas that are to be drawn by the chart.
	/// </summary>
	[Editor("Infragistics.UltraChart.Resources.Editor.ChartAreaCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
	public class ChartAreaCollection : ChartAppearance, IChartCollection, IProvideChartComponent, IList, ICollection, IEnumerable, ICloneable
	{
		#region Data

		// the list of ChartAreas contained by this object
		private ArrayList _List = new ArrayList();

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
		#endregion //Data

		#region CTor

		/// <summary>
		/// Constructor for internal use
		/// </summary>		
		public ChartAreaCollection() : this(null)
		{}

		/// <summary>
		/// Constructor for internal use
		/// </summary>
		public ChartAreaCollection(IChartComponent chartComponent)
		{
			// Setting ChartComponent goes through SetComponent, which stores the component for
			// this collection.
			this.ChartComponent = chartComponent;
		}
		#endregion CTor

		#region Indexer

		/// <summary>
		/// Gets or sets the ChartArea at the specified index.
		/// </summary>
		/// <param name="index">The index of the ChartArea.</param>
		/// <returns></returns>
		public ChartArea this[int index]
		{
			get
			{
				// The as-cast returns null for an entry that is not a ChartArea instead of
				// throwing.
				return this.List[ index ] as ChartArea;
			}
			set
			{
				// Setting by index skips the component assignment and key generation that Add
				// performs.
				this.List[ index ] = value;

				UpdateAll( false, true );
			}
		}
		#endregion //Indexer

		#region Accessors

		/// <summary>
		/// Returns the chartArea with the specified key.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public ChartArea FromKey( string key )
		{
			foreach ( ChartArea a in this ) 
			{
				// Keys are compared with ==, so matching is ordinal and case-sensitive; the first
				// match in list order is returned.
				if ( a.Key == key )
					return a;
			}

			return null;		
		}
		#endregion //Accessors

		#region Methods

		#region Add

		/// <summary>
		/// Adds a new item to the collection.
		/// </summary>	
		public int Add( ChartArea area )
		{
			// An area that already has a component keeps it, even if it differs from this
			// collection's.
			if (area.component == null)
				area.SetComponent( this.component );

			if ( area.Key == null || area.Key.Length == 0 )
			{
				// Generation starts from Count + 1 and steps up until a key is free; with two
				// areas holding keys "area3" and "x", it tries "area3" and then assigns "area4".
				int index = this.Count;
				string key;

				do
				{
					index++;
					key = "area" + index.ToString();
				}
				while ( null != this.FromKey( key ) );

				area.Key = key;
			}

			int i = this.List.Add( area );
			this.UpdateAll(false, true);
			return i;
		}
		#endregion //Add

		#region Clone

		/// <summary>
		///  Clones a ChartareaCollection and returns the newly-
		///  created array.
		/// </summary>
		/// <returns>A copy of the current instance.</returns>
		public ChartAreaCollection Clone()
		{
			ChartAreaCollection cAC = new ChartAreaCollection();
			
			// Each area is cloned and passed through Add, and since ChartArea.Clone does not copy
			// Key, every clone gets a new generated key.
			for (int iCounter = 0; iCounter < this.Count; iCounter++)
				cAC.Add(this[iCounter].Clone());

			return cAC;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion //Clone

		#region CopyTo

		/// <summary>
		/// Copies the entire collection to a compatible one-dimensional 
		/// <see cref="Array"/>, starting at the specified index of the 
		/// target array.
		/// </summary>		
		public void CopyTo( Array array, int index )
		{
			this.List.CopyTo( array, index );
		}
		#endregion //CopyTo

		#region Count

		/// <summary>
		/// Gets the number of elements contained in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				return this.List.Count;
			}
		}
		#endregion //Count

		#region CountIsSynchronized

		bool ICollection.IsSynchronized
		{
			get
			{
				return this.List.IsSynchronized;
			}
		}
		#endregion //CountIsSynchronized

		#region CountSyncRoot

		object ICollection.SyncRoot
		{
			get { return this.List.SyncRoot; }
		}
		#endregion //CountSyncRoot

		#region GetEnumerator

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.List.GetEnumerator();
		}
		#endregion //GetEnumerator

		#region IList

		#region Add(object)

		int IList.Add( object item )
		{
			// A non-ChartArea item becomes null here, and Add then throws when it reads
			// area.component.
			return this.Add( item as ChartArea );
		}
		#endregion //Add(object)

		#region Clear

		/// <summary>
		/// Clears all ChartArea objects from the collection.
		/// </summary>
		public void Clear()
		{
			this.List.Clear();

			UpdateAll( false, true );
		}
		#endregion //Clear

		#region Contains

		/// <summary>
		/// Determines whether the specified object is contained in the collection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool Contains( object item )
		{
			return this.List.Contains( item );
		}
		#endregion Contains

		#region IndexOf

		/// <summary>
		/// Returns the index of the specified object.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int IndexOf( object item )
		{
			return this.List.IndexOf( item );
		}
		#endregion //IndexOf

		#region Insert( int, ChartArea )

		/// <summary>
		/// Inserts a new value into the collection.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="area"></param>
		public void Insert( int index, ChartArea area )
		{
			// Unlike Add, Insert assigns no component and generates no key.
			this.List.Insert( index, area );

			UpdateAll( false, true );
		}
		#endregion //Insert ( int, ChartArea )

		#region Insert( int, object )

		void IList.Insert( int index, object value )
		{
			this.Insert( index, value as ChartArea );
		}
		#endregion //Insert( int, object )

		#region IsReadOnly

		/// <summary>
		/// Returns false;
		/// </summary>
		bool IList.IsReadOnly 
		{ 
			get
			{
				return this.List.IsReadOnly;
			}
		}
		#endregion //IsReadOnly

		#region Remove

		/// <summary>
		/// Removes the specified object from the collection.
		/// </summary>
		/// <param name="item"></param>
		public void Remove( object item )
		{
			this.List.Remove( item );

			UpdateAll( false, true );
		}
		#endregion //Remove

		#region RemoveAt

		/// <summary>
		/// Removes the object residing at the specified index from the collection.
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt( int index )
		{
			this.List.RemoveAt( index );

			UpdateAll( false, true );
		}
		#endregion //RemoveAt

		#region IndexOfGetSet

		object System.Collections.IList.this[ int index ]
		{
			get
			{
				return this.List[ index ];
			}
			set
			{
				this[ index ] = value as ChartArea;
			}
		}
		#endregion //IndexOfGetSet

		#region IsFixedSize

		bool IList.IsFixedSize 
		{ 
			get
			{
				return this.List.IsFixedSize;
			}
		}
		#endregion //IsFixedSize

		#endregion //IList

		#endregion //Methods
	}
}
