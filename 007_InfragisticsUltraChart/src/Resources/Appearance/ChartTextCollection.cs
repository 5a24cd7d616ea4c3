/*
 * Keeps an ordered list of ChartTextAppearance entries for an owning chart appearance, exposed
 * both as a typed list and as a non-generic IList for designers. Add, Insert, RemoveAt and Clear
 * go through a private UpdateAll. That method refreshes the owner held in cApp and, in design
 * mode, raises a component-change notification. The chart component is either set directly or read
 * lazily from cApp, and SetComponent pushes a new component into every entry. The explicit IList
 * members cast their arguments and turn a wrong type into an ArgumentException.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

using Infragistics.UltraChart.Shared.Styles;

#endregion


namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// A collection of ChartTextAppearance objects
    /// </summary>
    [
    Editor("Infragistics.UltraChart.Resources.Editor.ChartTextCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))
    ]
    public class ChartTextCollection : IChartCollection, IProvideChartComponent, System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable, ICloneable
    {
		/// <summary>
		/// Backing field for ChartComponent; it may stay null until ChartComponent is read while
		/// cApp is set.
		/// </summary>
		private IChartComponent _ChartComponent;

        /// <summary>
        /// Holds the entries in order; Add and Insert reject null.
        /// </summary>
        private ArrayList chartTextAppearances;

		/// <summary>
		/// Owning appearance; while it is null, list changes cause no refresh and no designer
		/// notification.
		/// </summary>
		internal ChartAppearance cApp;

        /// <summary>
        /// Creates an empty collection for the given chart component.
        /// </summary>
		public ChartTextCollection(IChartComponent chartComponent)
		{
            this.chartTextAppearances    = new ArrayList();
            this.ChartComponent = chartComponent;
		}

		public IChartComponent ChartComponent
		{
			get 
			{ 
				// Falls back to the owner's component on first read and caches it, so once a
				// non-null value is cached a later change of cApp.component is not picked up.
				if ( this._ChartComponent == null )
				{
					if ( this.cApp != null )
						this._ChartComponent = cApp.component;
				}
				return _ChartComponent; 
			}
		    set 
			{
				this._ChartComponent = value; 
			}

		}

		public virtual void SetComponent( IChartComponent chartComponent )
		{
			this.ChartComponent = chartComponent;

			// Re-points every existing entry as well, so entries added earlier do not keep the
			// previous component.
			foreach ( ChartTextAppearance cta in this )
			{
				cta.SetComponent( chartComponent );
			}
		}


		#region ICloneable Members
        /// <summary>
        /// Creates a copy of this collection and of every item in it.
        /// </summary>
		public ChartTextCollection Clone()
		{
            // The internal constructor leaves cApp unset until the next lines copy it, after which
            // each Add below calls cApp.UpdateAll, once per cloned entry.
            ChartTextCollection aCTA = new ChartTextCollection();
			aCTA.ChartComponent = this.ChartComponent;
			aCTA.cApp = cApp;

			foreach ( ChartTextAppearance ae in this )
			{
				// Each entry is copied with ChartTextAppearance.Clone, so changing a row or color
				// on the clone's entries leaves this collection's entries unchanged.
				aCTA.Add( ae.Clone() );
			}	

			// Return the clone.
			return aCTA;
		}	
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

        /// <summary>
        /// Leaves both ChartComponent and cApp null, so UpdateAll does nothing until cApp is
        /// assigned.
        /// </summary>
        internal ChartTextCollection()
        {
            this.chartTextAppearances = new ArrayList();
        }

        internal ChartTextCollection(ChartAppearance displayedChartAppearance)
        {
            this.chartTextAppearances = new ArrayList();
            this.cApp = displayedChartAppearance;
            // Reads displayedChartAppearance.component immediately, so the argument must not be
            // null.
            this.ChartComponent = this.cApp.component;
        }

        
        public ChartTextAppearance this[ int index ]
        {
            get
            {
                // Uses an as cast, so an element that is not a ChartTextAppearance comes back as
                // null instead of throwing; an index out of range throws from ArrayList.
                return this.chartTextAppearances[ index ] as ChartTextAppearance;
            }
        }

        /// <summary>
        /// Determines if the user passed in a null object.  Common for Insert and Add to need to validate.
        /// </summary>
        private bool isNullArgumentGiven( ChartTextAppearance item )
        {
            // Throws for null and otherwise returns false; callers ignore the result and use the
            // method only as a guard.
            if ( item == null )
                throw new System.ArgumentNullException("item", SR.GetString("SR_209"));


            return false;
        }

    //Start IList Interface 
        object IList.this[ int index ]
        {
            get
            {
                return this.chartTextAppearances[ index ];
            }
            set
            {
                // A wrong type throws InvalidCastException here without being wrapped, and a null
                // value passes the cast. The refresh calls cApp.UpdateAll directly, so unlike Add
                // no designer change notification is raised.
                this.chartTextAppearances[ index ] = (ChartTextAppearance)value;
                if ( this.cApp != null )
                    this.cApp.UpdateAll( true, true );
            }
        }


        public int Add( ChartTextAppearance item )
        {        
            this.isNullArgumentGiven( item );

			// An entry without a component takes the owner's component, and an entry that already
			// has one keeps it.
			if ( item.component == null && this.cApp != null )
				item.component = this.cApp.component;

            this.chartTextAppearances.Add( item );


			this.UpdateAll( true, true );

			// Returns the new count, which is one more than the index of the added entry, so
			// adding to an empty list returns 1.
			return this.chartTextAppearances.Count;
        }

        public void Clear()
        {
            this.chartTextAppearances.Clear();

			this.UpdateAll( true, true );
        }

        public bool Contains(ChartTextAppearance item)
        {
            if ( item == null )
                return false;

            return this.chartTextAppearances.Contains( item );
        }
       
        public int IndexOf( ChartTextAppearance item )
        {
            if ( item == null )
                return -1;

            return this.chartTextAppearances.IndexOf( item );
        }

        public void Insert( int index, ChartTextAppearance item )
        {
            this.isNullArgumentGiven( item );

            // Index 0 is always accepted, even on an empty list, but any other index must be below
            // Count. With 3 entries, 0 to 2 are accepted and 3 is rejected, so Insert cannot
            // append to a non-empty list.
            if ( index < 0 || ( index != 0 && index >= this.chartTextAppearances.Count ) )
                throw new IndexOutOfRangeException(String.Format(SR.GetString("SR_210"),0,chartTextAppearances.Count));

            // Like Add and RemoveAt, Insert calls UpdateAll, so the chart and designer
            // are notified here.
            this.chartTextAppearances.Insert( index, item );

			this.UpdateAll( true, true );
        }

        public void RemoveAt( int index )
        {
            // Valid indices are 0 to Count - 1, and the exception message is formatted with 0 and
            // Count.
            if ( index < 0 || index >= this.chartTextAppearances.Count )
                throw new IndexOutOfRangeException(String.Format(SR.GetString("SR_210"),0,chartTextAppearances.Count));

            this.chartTextAppearances.RemoveAt( index );

			this.UpdateAll( true, true );
        }

        public void Remove( ChartTextAppearance item )
        {
            this.isNullArgumentGiven( item );

            int index = this.IndexOf( item );

            //Check to see if the item is in the collection; if it is not then we will continue.
            if ( index >= 0 )
                this.RemoveAt( index );
        }

		/// <summary>
		/// Returns an enumerator over the ChartTextAppearance objects of the collection.
		/// </summary>
        public IEnumerator GetEnumerator()
		{
            // Enumerates the underlying ArrayList directly, so entries come back in list order.
            return this.chartTextAppearances.GetEnumerator();
		}

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Count
        {
            get
            {
                return this.chartTextAppearances.Count;
            }
        }

        public void CopyTo(Array array, int index)
        {
            this.chartTextAppearances.CopyTo( array, index );
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SyncRoot
        {
            get
            {
                // Returns the collection itself as the lock object; IsSynchronized is false, so
                // callers that need thread safety must lock on it themselves.
                return this;
            }
        }
    //End IList Interface 

		#region IList explicit members
        bool IList.IsFixedSize
        {
            get
            {
                return false;
            }
        }

        bool IList.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        int IList.Add( object item )
        {
            int rc = 0;

            try
            {
                // A null item passes the cast and reaches Add, which throws ArgumentNullException;
                // only a wrong type becomes the ArgumentException below.
                rc = Add( (ChartTextAppearance)item );
            }
            catch ( System.InvalidCastException )
            {
                throw new System.ArgumentException( string.Format( SR.GetString("SR_211"), "ChartTextAppearance", item.GetType().Name ), "item" );
            }

            return rc;
        }

        void IList.Clear()
        {
            this.Clear();
        }

        bool IList.Contains( object item )
        {
            try
            {
                // The as cast turns a wrong type into null, and Contains returns false for null.
                return Contains( item as ChartTextAppearance );
            }
            catch ( System.InvalidCastException ) { return false;   }
			catch ( System.NullReferenceException ) { return false; }
        }

        int IList.IndexOf( object item )
        {
            try
            {
                // A null item passes the cast, and IndexOf then returns -1.
                return IndexOf( (ChartTextAppearance)item );
            }
            catch ( System.InvalidCastException )
            {
                throw new System.ArgumentException( string.Format( SR.GetString("SR_211"), "ChartTextAppearance", item.GetType().Name ), "item" );
            }
    	}

        void IList.Insert( int index, object item )
        {
            try
            {
                this.Insert( index, (ChartTextAppearance)item );
            }
			catch ( System.InvalidCastException )
            {
                throw new System.ArgumentException( string.Format( SR.GetString("SR_211"), "ChartTextAppearance", item.GetType().Name ), "item" );
            }
        }

        void IList.Remove( object item )
        {
            try
            {
                this.Remove( (ChartTextAppearance)item );
            }
            catch ( System.InvalidCastException )
            {
                throw new System.ArgumentException( string.Format( SR.GetString("SR_211"), "ChartTextAppearance", item.GetType().Name ), "item" );
            }
        }

        void IList.RemoveAt( int index )
        {
            RemoveAt( index );
        }
		#endregion

		/// <summary>
		/// Refreshes the owner and, only at design time, tells the designer's
		/// IComponentChangeService that the component changed, so the designer treats the component
		/// as modified.
		/// </summary>
		private void UpdateAll( bool resize, bool invalidate )
		{
			if ( this.cApp == null )
				return;

			this.cApp.UpdateAll( resize, invalidate );

			if ( this.cApp.component != null && this.cApp.component.Site != null && this.cApp.component.Site.DesignMode == true )
			{
				IComponentChangeService changes = ( ( IServiceProvider ) this.cApp.component.Site ).GetService( typeof( IComponentChangeService ) ) as IComponentChangeService;

				if ( changes != null )
				{
					PropertyDescriptorCollection props = TypeDescriptor.GetProperties( this.cApp.component );

					if ( props != null )
					{
						// Reports the change against the first property of the component whose
						// type is a ChartTypeAppearance, with null as the old value and cApp as
						// the new one. The loop stops after that first match.
						foreach ( PropertyDescriptor prop in props )
						{
							if ( typeof( ChartTypeAppearance ).IsAssignableFrom( prop.PropertyType ) )
							{
								changes.OnComponentChanged( this.cApp.component, prop, null, this.cApp );

								break;
							}
						}
					}
				}
			}
		}
	}
}
