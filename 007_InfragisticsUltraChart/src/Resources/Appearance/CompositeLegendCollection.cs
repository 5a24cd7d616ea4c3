namespace Infragistics.UltraChart.Resources.Appearance {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a collection of composite legend appearance parameters.
    /// It is used to create composite legends in UltraChart.
    /// </summary>
    [Editor("Infragistics.UltraChart.Resources.Editor.CompositeLegendCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
    public class CompositeLegendCollection : ChartAppearance, IChartCollection, IProvideChartComponent, IList, ICollection, IEnumerable, ICloneable
        {
        #region Constructor

        /// <summary>
        /// Contructor.
        /// </summary>
		public CompositeLegendCollection() : this( null )
            {
            }

        #endregion Constructor

        #region Member Fields

        private ArrayList _List = new ArrayList();

        #endregion Member Fields

        #region Constructor W/IChartComponent

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="chartComponent">Chart component of this CompositeLegendCollection.</param>
        public CompositeLegendCollection( IChartComponent chartComponent ) : base(chartComponent) 
			{
            }

		IChartComponent IProvideChartComponent.ChartComponent
			{
			get { return this.component; }
			set { this.component = value; }
			}

		/// <summary>
		/// Returns the index of the specified CompositeLegend in the collection.
		/// </summary>
		/// <param name="obj">The specified composite legend to locate.</param>
		/// <returns>The index of composite legend in the collection.</returns>
		public int IndexOf(object obj) 
            {
            return this.List.IndexOf(obj);
            }

		/// <summary>
		/// Gets or sets an item at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the item to get or set.</param>
		/// <returns>The CompositeLegend at the specified index.</returns>
		public CompositeLegend this[int index] 
			{
			// Returns null, not the item, when the stored entry is not a CompositeLegend.
			get { return List[index] as CompositeLegend; }
			set { List[index] = value; }
			}

		/// <summary>
		/// Adds a CompositeLegend to the CompositeLegendCollection.
		/// </summary>
		/// <param name="legend">The CompositeLegend that is added to the collection.</param>
		/// <returns>The collection index at which the CompositeLegend was added.</returns>
		public int Add( CompositeLegend legend )
			{
			// A legend with no chart component of its own takes this collection's, so it draws on
			// the same chart. A legend that already has a component keeps it.
			if ( legend.component == null && this.component != null )
				legend.SetComponent( this.component ); 
               
			// The legend is in the list before the update runs, so the redraw includes it. The
			// returned index is its position in the list.
			int pos = List.Add(legend);
			UpdateAll( false, true );
			return pos;
			}

		object System.ICloneable.Clone()
			{
            return this.Clone();
			}

		/// <summary>
		/// Creates a deep copy of the CompositeLegendCollection.
		/// </summary>
		/// <returns>The copy of the CompositeLegendCollection.</returns>
        public CompositeLegendCollection Clone() 
			{
			// The copy shares this collection's chart component, not a clone of it. Each cloned
			// legend goes through Add, so it picks up that component and triggers one update per
			// item.
			CompositeLegendCollection collection = new CompositeLegendCollection( this.component );
			for (int i = 0; i < this.Count; i++) 
				{
                collection.Add(this[i].Clone());
				}
			return collection;
			}

		/// <summary>
		/// Creates an association between a UltraChart and the CompositeLegendCollection.
		/// </summary>
		/// <param name="component">An IChartComponent object that represents a UltraChart.</param>
        public override void SetComponent( IChartComponent component ) 
            {
            // The base class is set first. Then every legend gets the same component, so the
            // collection and its items always point at one chart.
            base.SetComponent( component );
            foreach (CompositeLegend legend in this) 
                {
				legend.SetComponent( component );
                }
            }

        #endregion Constructor W/IChartComponent

        #region IList and ICollection implementations

		/// <summary>
		/// Gets or sets the IList object.
		/// </summary>
        protected ArrayList List 
            {
            get { return this._List; }
            set { this._List = value; }
            }

		/// <summary>
		/// Gets the number of CompositeLegend in the CompositeLegendCollection.
		/// </summary>
        public int Count 
            {
            get
                {
                return List.Count;
                }
            }

		/// <summary>
		/// Unlike Add and Remove(CompositeLegend), this changes the list without calling UpdateAll.
		/// </summary>
		void IList.Insert(int index, object value) 
			{
			List.Insert(index, value);
			}

		void IList.Remove(object item) 
			{
			// Also runs without UpdateAll, unlike the public Remove.
			List.Remove(item);
			}
          
		/// <summary>
		/// Removes the CompositeLegend at the specified index from the CompositeLegendCollection.
		/// </summary>
		/// <param name="index">The zero-based index of the CompositeLegend to remove.</param>
        public void RemoveAt( int index ) 
            {
            // Removing by index does not call UpdateAll either.
            List.RemoveAt(index);
            }

		/// <summary>
		/// Removes a CompositeLegend from the CompositeLegendCollection.
		/// </summary>
		/// <param name="legend">A CompositeLegend in the collection or not.</param>
		public void Remove( CompositeLegend legend ) 
            {
            List.Remove(legend);
			UpdateAll( false, true );
			}

		object IList.this[int index] 
			{
			get	{ return List[index]; }
			set	{ List[index] = value; }
			}

		bool IList.IsFixedSize 
			{
            get { return List.IsFixedSize; }
			}

		bool IList.IsReadOnly 
			{
            get { return List.IsReadOnly; }
			}

		/// <summary>
		/// Copys the CompositeLegendCollection to a compatible one-dimensional Array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">One-dimensional Array.</param>
		/// <param name="index">The zero-based index in array at which copying begins.</param>
		public void CopyTo(Array array, int index) 
            {
            List.CopyTo(array, index);
            }

		bool ICollection.IsSynchronized 
			{
			get { return List.IsSynchronized; }
			}

		object ICollection.SyncRoot 
			{
			get	{ return List.SyncRoot; }
			}

		/// <summary>
		/// Returns the IEnumerator of the CompositeLegendCollection.
		/// </summary>
		/// <returns>The IEnumerator of the CompositeLegendCollection.</returns>
        IEnumerator IEnumerable.GetEnumerator() 
            {
            return List.GetEnumerator();
            }

		/// <summary>
		/// An item that is not a CompositeLegend reaches Add as null through the as cast.
		/// </summary>
		int IList.Add(object item) 
			{
			return Add(item as CompositeLegend);
			}

		/// <summary>
		/// Removes all CompositeLegend objects from the CompositeLegendCollection.
		/// </summary>
		public void Clear() 
			{
			// Clearing does not call UpdateAll.
			List.Clear();
			}
        
		/// <summary>
		/// Determines whether a specific object is in the collection or not.
		/// </summary>
		/// <param name="item">The specific object.</param>
		/// <returns>true if the specific object is in the collection, otherwise false.</returns>
		public bool Contains(object item) 
			{
			return List.Contains(item);
			}

		#endregion IList and ICollection implementations
		}
    }
