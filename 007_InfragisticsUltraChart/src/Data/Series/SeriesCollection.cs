#region Using directives

using System;
using System.Collections;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

#endregion

namespace Infragistics.UltraChart.Data.Series
{
    /// <summary>
    /// A collection of series, each containing a collection of data points.
    /// </summary>
    public class SeriesCollection : ChartAppearance, IChartCollection, IProvideChartComponent, IList, ICollection, IEnumerable, ICloneable, IChartData, IProvideGroupedLabels
    {


        /// <summary>
        /// Remove the data view event handlers.
        /// </summary>
        internal void RemoveDataViewEventHandlers()
        {
            // Only series deriving from SeriesBase hold list-changed handlers; other ISeries
            // implementations are skipped without error.
            foreach (ISeries s in this)
            {
                SeriesBase serBase = s as SeriesBase;
                if (serBase != null)
                {
                    serBase.ClearListChangedEventHandlers();
                }
            }
        }

        /// <summary>
        /// Create a new SeriesCollection.
        /// </summary>
        public SeriesCollection()
            : this(null)
        {
        }

        /// <summary>
        /// Backing store for every IList and ICollection member below; it holds ISeries objects,
        /// but the explicit IList members can place other objects here too.
        /// </summary>
        private System.Collections.ArrayList _List = new System.Collections.ArrayList();

        /// <summary>
        /// Create a new SeriesCollection with the specified chart component.
        /// </summary>
        /// <param name="chartComponent">The chart component that will handle notification when this object is modified.</param>
        public SeriesCollection(IChartComponent chartComponent)
            : base(chartComponent)
        {
        }

        /// <summary>
        /// Make a copy of this SeriesCollection.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Make a copy of this SeriesCollection.
        /// </summary>
        public new SeriesCollection Clone()
        {
            SeriesCollection clone = new SeriesCollection();
            // Updates stay off while series are added, so copying does not notify the component
            // once per series; the flag is cleared again before returning.
            clone.SetNoUpdate( true );

            // The copy shares the same chart component, so each cloned series added below with no
            // component of its own gets this one in Add.
            clone.component = component;

            // Each series is cloned, not shared, so later edits to the copy's series never reach
            // this collection's series.
            for ( int i = 0; i < Count; i++ )
                clone.Add( this[i].Clone() as ISeries );

            clone.SetNoUpdate( false );

            return clone;
        }

        /// <summary>
        /// Get a readable description of this object that shows how many items are in the collection.
        /// </summary>
        public override string ToString()
        {
            return "{Count = " + Count.ToString() + "}";
        }

        /// <summary>
        /// Set the chart component that will handle notification when this object is modified.
        /// </summary>
        /// <param name="component">The chart component that will handle notification when this object is modified.</param>
        /// <remarks>
        /// Some types of objects inside a chart will need to notify the owning component 
        /// when they are modified so that the chart can redraw, etc.</p>
        /// <p>Setting the chart component will cause the currently set chart component 
        /// to be replaced with this new one.</p>
        /// <p>This method is 'overloaded' in some objects to perform the recursion
        /// required to cause the entire hierarchy of objects to have a reference to the 
        /// owning chart component.</p>
        /// </remarks>
        public override void SetComponent(IChartComponent component)
        {
            base.SetComponent(component);

            // Pushes the new component down to every SeriesBase so the whole hierarchy notifies
            // the same owner; other ISeries types keep their own component.
            foreach (ISeries series in this)
                if (series is SeriesBase)
                    ((SeriesBase)series).ChartComponent = component;
        }

        #region Public properties

        /// <summary>
        /// Add a new series.
        /// </summary>
        /// <param name="series">The series to add.</param>
        /// <returns>The index of the added item.</returns>
        public int Add(ISeries series)
        {
            if (series == null)
                throw new ArgumentNullException("series");

            // A direct cast, not "as": a series that does not implement IProvideChartComponent
            // throws InvalidCastException here, so the null test only guards against a cast that
            // returned null.
            IProvideChartComponent icc = (IProvideChartComponent)series;
            // An existing component on the series is kept; only an unset one is filled from this
            // collection.
            if (icc != null && icc.ChartComponent == null)
                icc.ChartComponent = component;

            // A null or empty key is replaced by "series" plus a counter that starts one past
            // Count and climbs until no existing series uses it. With three series keyed
            // "series4", "a" and "b", it tries "series4", finds it taken, and uses "series5".
            if ( series.Key == null || series.Key.Length == 0 )
            {
                int counter = Count;
                string generatedKey;
                do
                {
                    counter++;
                    generatedKey = "series" + counter.ToString();
                }
                while ( ( this.FromKey( generatedKey ) != null ) );

                series.Key = generatedKey;
            }

            // The key is fixed before the series goes into the list, so the series never appears
            // in the collection without a key.
            int retVal = this.List.Add( series );
            // Add, Remove and RemoveAt notify the chart; Clear, Insert and the indexer setters
            // change the list without calling UpdateAll.
            this.UpdateAll( false, true );

            return retVal;
        }

        /// <summary>
        /// Add an array of series to this collection.
        /// </summary>
        /// <param name="items">Items to add.</param>
        public void AddRange( ISeries[] items )
        {
            // Each item goes through Add, so every item gets its key check and null test, and the
            // chart is notified once per item; a null item throws partway through and leaves the
            // earlier items added.
            for ( int i = 0; i < items.Length; i++ )
                Add( items[i] );
        }

        /// <summary>
        /// Return the collection as an array of ISeries.
        /// </summary>
        /// <returns></returns>
        public ISeries[] ToArray()
        {
            // Throws InvalidCastException if the explicit IList members have placed a non-ISeries
            // object in the list.
            return ( ISeries[] ) List.ToArray( typeof( ISeries ) );
        }

        /// <summary>
        /// Find the index of the specified object.
        /// </summary>
        /// <param name="obj">The object to find.</param>
        /// <returns>The index of the object if it was found, otherwise -1.</returns>
        public int IndexOf( object obj )
        {
            return List.IndexOf( obj );
        }

        /// <summary>
        /// Get a series at the specified index. Setting will replace the element at the specified index.
        /// </summary>
        public ISeries this[int index]
        {
            get
            {
                // An index past the end returns null instead of throwing; a negative index still
                // reaches ArrayList and throws.
                if ( Count > index )
                    return List[index] as ISeries;
                else
                    return null;
            }

            // The setter bypasses the key, component and update handling done by Add.
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Find a series based on the key value.
        /// </summary>
        /// <param name="key">Series' Key value.</param>
        /// <returns>The series from the specified key.</returns>
        public ISeries FromKey( string key )
        {
            // Keys are compared with ordinal string equality, so matching is case-sensitive. When
            // keys repeat, the first match in list order wins.
            foreach ( ISeries series in this )
                if ( series.Key == key )
                    return series;


            return null;
        }

        /// <summary>
        /// Databind series.
        /// </summary>
        public void DataBind()
        {
            for ( int i = 0; i < Count; i++ )
            {
                // Only SeriesBase instances are data bound; other series are left as they are.
                SeriesBase seriesBase = this[i] as SeriesBase;
                if ( seriesBase != null )
                    seriesBase.DataBind();
            }
        }

        #endregion // Public Properties

        #region Base Class Overrides

        #region ArrayList

        /// <summary>
        /// The internal list for maintaining the collection.
        /// </summary>
        protected ArrayList List
        {
            get
            {
                return _List;
            }
            set
            {
                _List = value;
            }
        }

        /// <summary>
        /// Copy the list to an array.
        /// </summary>
        /// <param name="array">The array to copy the list to.</param>
        /// <param name="index">The destination index.</param>
        public void CopyTo( Array array, int index )
        {
            this.List.CopyTo( array, index );
        }

        /// <summary>
        /// The number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return this.List.Count;
            }
        }

        /// <summary>
        /// Whether the base list is synchronized.
        /// </summary>
        bool ICollection.IsSynchronized
        {
            get
            {
                return this.List.IsSynchronized;
            }
        }

        /// <summary>
        /// Gets the synchronization root of the list. See SyncRoot for more info.
        /// </summary>
        object ICollection.SyncRoot
        {
            get
            {
                return this.List.SyncRoot;
            }
        }

        /// <summary>
        /// Get an enumerator for the list to iterate over it.
        /// </summary>
        /// <returns>An enumerator for iteration.</returns>
        public IEnumerator GetEnumerator()
        {
            return this.List.GetEnumerator();
        }

        /// <summary>
        /// Add an object to the list. Must be castable to ISeries.
        /// </summary>
        /// <param name="obj">Object to add.</param>
        /// <returns>Index of the added object.</returns>
        int IList.Add( object obj )
        {
            // A non-ISeries object turns into null through "as", so Add throws
            // ArgumentNullException for it.
            return this.Add( obj as ISeries );
        }

        /// <summary>
        /// Clear the list.
        /// </summary>
        public void Clear()
        {
            // Does not call UpdateAll, so the chart is not told the list was emptied.
            this.List.Clear();
        }

        /// <summary>
        /// Insert an object at the specified index. Must be castable to ISeries.
        /// </summary>
        /// <param name="index">The specified index.</param>
        /// <param name="obj">The object to add.</param>
        void IList.Insert( int index, object obj )
        {
            // Inserts the raw object with no type check, key generation or update, unlike Add.
            this.List.Insert( index, obj );
        }

        /// <summary>
        /// Returns whether the list is fixed size.
        /// </summary>
        bool IList.IsFixedSize
        {
            get
            {
                return this.List.IsFixedSize;
            }
        }

        /// <summary>
        /// Returns whether the list is read only.
        /// </summary>
        bool IList.IsReadOnly
        {
            get
            {
                return this.List.IsReadOnly;
            }
        }

        /// <summary>
        /// Whether this object is contained in the list.
        /// </summary>
        /// <param name="obj">Object to compare for containment.</param>
        /// <returns>A boolean value indicating whether the object is contained inside the list.</returns>
        public bool Contains( object obj )
        {
            return this.List.Contains( obj );
        }

        /// <summary>
        /// Removes the specified object.
        /// </summary>
        /// <param name="obj">The object to remove.</param>
        public void Remove( object obj )
        {
            this.List.Remove( obj );
            UpdateAll( false, true );
        }

        /// <summary>
        /// Removes the object at the specified index.
        /// </summary>
        /// <param name="index">The specified index.</param>
        public void RemoveAt( int index )
        {
            this.List.RemoveAt( index );
            UpdateAll( false, true );
        }

        /// <summary>
        /// Returns the object at the specified index.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                return this.List[index];
            }

            set
            {
                // Stores any object without the ISeries check done by the typed indexer.
                this.List[index] = value;
            }
        }

        #endregion // ArrayList

        #region IChartData

        int IChartData.GetRowCount()
        {
            return Count;
        }

        /// <summary>
        /// The column count is the shortest series' point count, so every row has a point at each
        /// column below it. Series with 5, 3 and 4 points give 3.
        /// </summary>
        int IChartData.GetColumnCount()
        {
            if ( this.Count == 0 )
                return 0;

            int result = this[0].GetPoints().Count;
            for ( int i = 1; i < this.Count; i++ )
                result = Math.Min( result, this[i].GetPoints().Count );
            return result;
        }

        double IChartData.GetDataMax()
        {
            return ( double ) GetDataMaximum( AxisDataType.Numeric );
        }

        double IChartData.GetDataMin()
        {
            return ( double ) GetDataMinimum( AxisDataType.Numeric );
        }

        double IChartData.GetValue( int row, int column )
        {
            // Only NumericDataPoint and NumericTimeDataPoint give a value; any other point type
            // reads as 0. Row and column are not range-checked here.
            IDataPoint point = this[row].GetPoints()[column];
            if ( point is NumericDataPoint )
                return ( ( NumericDataPoint ) point ).Value;
            if ( point is NumericTimeDataPoint )
                return ( ( NumericTimeDataPoint ) point ).NumericValue;
            else
                return 0;
        }

        string IChartData.GetStringValue( int row, int column )
        {
            // Out-of-range rows and columns return null rather than throwing, unlike GetValue.
            if ( this.Count > row )
            {
                IProvideDataPoints list = this[row].GetPoints();
                if ( list != null && list.Count > column )
                    return this[row].GetPoints()[column].Label;
            }
            return null;
        }

        object IChartData.GetObjectValue( int row, int column )
        {
            if ( this.Count > row )
            {
                IProvideDataPoints list = this[row].GetPoints();
                if ( list != null && list.Count > column )
                    return this[row].GetPoints()[column];
            }
            return null;
        }

        object IChartData.GetRowLabel( int row )
        {
            if ( this.Count > row )
                return this[row].Label;
            else
                return "";
        }

        /// <summary>
        /// Column labels are taken from the first series only.
        /// </summary>
        object IChartData.GetColumnLabel( int column )
        {
            if ( this.Count > 0 )
            {
                IProvideDataPoints list = this[0].GetPoints();
                if ( list != null && list.Count > column )
                    return this[0].GetPoints()[column].Label;
            }
            return "";
        }

        void IChartData.SetRowLabelsColumn( int column )
        {
            throw new NotSupportedException( "Attempted to SetRowLabelsColumn on a SeriesCollection." );
        }

        int IChartData.GetRowLabelsColumn()
        {
            throw new NotSupportedException( "Attempted to GetRowLabelsColumn on a SeriesCollection." );
        }

        void IChartData.SetUseRowLabels( bool use )
        {
            throw new NotSupportedException( "Attempted to SetUseRowLabels on a SeriesCollection." );
        }

        bool IChartData.GetUseRowLabels()
        {
            throw new NotSupportedException( "Attempted to GetUseRowLabels on a SeriesCollection." );
        }

        double IChartData.GetDataMaxColumn( int column )
        {
            // If no point at this column is numeric or XYZ, the result stays double.MinValue;
            // unlike GetDataMaximum, it is not turned into 0. Every series must have a point at
            // this column, or the index throws.
            double retVal = double.MinValue;
            for ( int i = 0; i < Count; i++ )
            {
                IProvideDataPoints points = this[i].GetPoints();
                if ( points[column] is NumericDataPoint )
                    retVal = Math.Max( retVal, ( ( NumericDataPoint ) points[column] ).Value );
                else if ( points[column] is XYZDataPoint )
                {
                    XYZDataPoint xyz = ( XYZDataPoint ) points[column];
                    // An XYZ point adds its largest coordinate of X, Y and Z.
                    retVal = Math.Max( Math.Max( Math.Max( xyz.ValueX, xyz.ValueY ), xyz.ValueZ ), retVal );
                }
            }
            return retVal;
        }

        double IChartData.GetDataMinColumn( int column )
        {
            // Stays double.MaxValue when no point at the column qualifies.
            double retVal = double.MaxValue;
            for ( int i = 0; i < Count; i++ )
            {
                IProvideDataPoints points = this[i].GetPoints();
                if ( points[column] is NumericDataPoint )
                    retVal = Math.Min( retVal, ( ( NumericDataPoint ) points[column] ).Value );
                else if ( points[column] is XYZDataPoint )
                {
                    XYZDataPoint xyz = ( XYZDataPoint ) points[column];
                    retVal = Math.Min( Math.Min( Math.Min( xyz.ValueX, xyz.ValueY ), xyz.ValueZ ), retVal );
                }
            }
            return retVal;
        }

        double IChartData.GetDataMaxRow( int row )
        {
            // Only NumericDataPoint counts here; a row with none returns double.MinValue.
            double retVal = double.MinValue;
            IProvideDataPoints points = this[row].GetPoints();
            for ( int i = 0; i < points.Count; i++ )
            {
                if ( points[i] is NumericDataPoint )
                    retVal = Math.Max( retVal, ( ( NumericDataPoint ) points[i] ).Value );
            }
            return retVal;
        }

        double IChartData.GetDataMinRow( int row )
        {
            // A row with no NumericDataPoint returns double.MaxValue.
            double retVal = double.MaxValue;
            IProvideDataPoints points = this[row].GetPoints();
            for ( int i = 0; i < points.Count; i++ )
            {
                if ( points[i] is NumericDataPoint )
                    retVal = Math.Min( retVal, ( ( NumericDataPoint ) points[i] ).Value );
            }
            return retVal;
        }

        /// <summary>
        /// These answers are fixed at true whatever the column holds.
        /// </summary>
        bool IChartData.IsColumnNumeric( int column )
        {
            return true;
        }

        bool IChartData.IsColumnDateTime( int column )
        {
            return true;
        }

        bool IChartData.IsColumnString( int column )
        {
            return true;
        }

        bool IChartData.IsColumnNumeric( int row, int column )
        {
            return true;
        }

        #endregion // IChartData

        #region ChartAppearance

        /// <summary>
        /// Set whether to update the chart or not.
        /// </summary>
        /// <param name="noUpdate">Whether to update the chart or not.</param>
        /// <remarks>
        /// Setting this to true will turn off updates.  When you are finished using the object,
        /// you must set this back to false in order to update the chart.
        /// </remarks>

        public override void SetNoUpdate( bool noUpdate )
        {
            // The flag is passed to each SeriesBase, so updates pause and resume together across
            // the collection.
            base.SetNoUpdate( noUpdate );

            for ( int i = 0; i < Count; i++ )
            {
                SeriesBase sb = this[i] as SeriesBase;
                if ( sb != null )
                    sb.SetNoUpdate( noUpdate );
            }
        }

        #endregion //ChartAppearance

        #region IProvideGroupedLabels

        int IProvideGroupedLabels.ItemCountTotal
        {
            get
            {
                // Total points over all series; series of unequal length are counted in full.
                int retVal = 0;
                foreach ( ISeries series in this )
                    retVal += series.GetPoints().Count;

                return retVal;
            }
        }

        int IProvideGroupedLabels.SeriesCountTotal
        {
            get
            {
                return Count;
            }
        }

        int IProvideGroupedLabels.GetItemCountSeries( int index )
        {
            return this[index].GetPoints().Count;
        }

        string IProvideGroupedLabels.GetItemLabel( int series, int item )
        {
            return this[series].GetPoints()[item].Label;
        }

        string IProvideGroupedLabels.GetSeriesLabel( int index )
        {
            return this[index].Label;
        }

        #endregion // IProvideGroupedLabels 
        #region Public

        /// <summary>
        /// Gets the maximum value of all values in the collection for the specified axis data type.
        /// </summary>
        /// <param name="dataType">The axis data type</param>
        /// <returns>This method returns one of the following types:
        /// <ul>
        /// <li><b>Time</b> - <see cref="System.DateTime"/></li>
        /// <li><b>Numeric</b> - <see cref="System.Double"/></li>
        /// </ul>
        /// </returns>
        public object GetDataMaximum( AxisDataType dataType )
        {
            switch ( dataType )
            {
                case AxisDataType.Time:
                    // The search starts at DateTime.MinValue and uses <= so equal values still
                    // replace. When there are no Gantt or time points, DateTime.MinValue is
                    // returned.
                    System.DateTime result = DateTime.MinValue;
                    foreach ( ISeries series in this )
                    {
                        IProvideDataPoints list = series.GetPoints();
                        for ( int i = 0; i < list.Count; i++ )
                        {
                            // Gantt items add the end of each time entry; their start times are
                            // not looked at for the maximum.
                            if ( list[i] is GanttItem )
                            {
                                GanttItem item = ( GanttItem ) list[i];
                                foreach ( GanttTimeEntry time in item.Times )
                                    if ( result.CompareTo( time.End ) <= 0 )
                                        result = time.End;
                            }
                            else if ( list[i] is NumericTimeDataPoint )
                            {
                                DateTime value = ( ( NumericTimeDataPoint ) list[i] ).TimeValue;
                                if ( result.CompareTo( value ) <= 0 )
                                    result = value;
                            }
                        }
                    }

                    return result;

                default:
                    // All numeric point types feed one running maximum, so with mixed types the X
                    // values of XY points compete with plain values.
                    double retVal = double.MinValue;
                    foreach ( ISeries series in this )
                    {
                        IProvideDataPoints list = series.GetPoints();
                        for ( int i = 0; i < list.Count; i++ )
                        {
                            if ( list[i] is NumericDataPoint )
                                retVal = Math.Max( ( ( NumericDataPoint ) list[i] ).Value, retVal );
                            else if ( list[i] is XYDataPoint )
                            {
                                XYDataPoint xy = ( XYDataPoint ) list[i];
                                retVal = Math.Max( Math.Max( xy.ValueX, xy.ValueY ), retVal );
                            }
                            else if ( list[i] is XYZDataPoint )
                            {
                                XYZDataPoint xyz = ( XYZDataPoint ) list[i];
                                retVal = Math.Max( Math.Max( Math.Max( xyz.ValueX, xyz.ValueY ), xyz.ValueZ ), retVal );
                            }
                            else if ( list[i] is NumericTimeDataPoint )
                            {
                                NumericTimeDataPoint ntd = ( NumericTimeDataPoint ) list[i];
                                retVal = Math.Max( ntd.NumericValue, retVal );
                            }
                            else if ( list[i] is BoxSet )
                            {
                                BoxSet box = ( BoxSet ) list[i];
                                // All five box values are compared, so a Q value above Max still
                                // raises the result.
                                retVal = Math.Max( retVal, Math.Max( box.Max, Math.Max( box.Min, Math.Max( box.Q1, Math.Max( box.Q2, box.Q3 ) ) ) ) );
                            }
                        }
                    }

                    // An empty collection, or one with no numeric points, reports 0 instead of the
                    // sentinel.
                    if ( retVal == double.MinValue )
                        return 0d;

                    return retVal;
            }
        }

        /// <summary>
        /// Gets the minimum value of all values in the collection for the specified axis data type.
        /// </summary>
        /// <param name="dataType">The axis data type</param>
        /// <returns>This method returns one of the following types:
        /// <ul>
        /// <li><b>Time</b> - <see cref="System.DateTime"/></li>
        /// <li><b>Numeric</b> - <see cref="System.Double"/></li>
        /// </ul>
        /// </returns>
        public object GetDataMinimum( AxisDataType dataType )
        {
            switch ( dataType )
            {
                case AxisDataType.Time:
                    // When there are no Gantt or time points, DateTime.MaxValue is returned.
                    System.DateTime result = DateTime.MaxValue;
                    foreach ( ISeries series in this )
                    {
                        IProvideDataPoints list = series.GetPoints();
                        for ( int i = 0; i < list.Count; i++ )
                        {
                            if ( list[i] is GanttItem )
                            {
                                GanttItem item = ( GanttItem ) list[i];
                                foreach ( GanttTimeEntry time in item.Times )
                                    if ( result.CompareTo( time.Start ) >= 0 )
                                        result = time.Start;
                            }
                            else if ( list[i] is NumericTimeDataPoint )
                            {
                                DateTime value = ( ( NumericTimeDataPoint ) list[i] ).TimeValue;
                                // Time points equal to DateTime.MinValue are skipped as unset
                                // values, but Gantt start times are not filtered the same way.
                                if ( result.CompareTo( value ) > 0 && value.CompareTo( DateTime.MinValue ) > 0 )
                                    result = value;
                            }
                        }
                    }

                    return result;

                default:
                    double retVal = double.MaxValue;
                    foreach ( ISeries series in this )
                    {
                        IProvideDataPoints list = series.GetPoints();
                        for ( int i = 0; i < list.Count; i++ )
                        {
                            if ( list[i] is NumericDataPoint )
                                retVal = Math.Min( ( ( NumericDataPoint ) list[i] ).Value, retVal );
                            else if ( list[i] is XYDataPoint )
                            {
                                XYDataPoint xy = ( XYDataPoint ) list[i];
                                retVal = Math.Min( Math.Min( xy.ValueX, xy.ValueY ), retVal );
                            }
                            else if ( list[i] is XYZDataPoint )
                            {
                                XYZDataPoint xyz = ( XYZDataPoint ) list[i];
                                retVal = Math.Min( Math.Min( Math.Min( xyz.ValueX, xyz.ValueY ), xyz.ValueZ ), retVal );
                            }
                            else if ( list[i] is NumericTimeDataPoint )
                            {
                                NumericTimeDataPoint ntd = ( NumericTimeDataPoint ) list[i];
                                retVal = Math.Min( ntd.NumericValue, retVal );
                            }
                            else if ( list[i] is BoxSet )
                            {
                                BoxSet box = ( BoxSet ) list[i];
                                retVal = Math.Min( retVal, Math.Min( box.Max, Math.Min( box.Min, Math.Min( box.Q1, Math.Min( box.Q2, box.Q3 ) ) ) ) );
                            }
                        }
                    }

                    // An empty collection, or one with no numeric points, reports 0 instead of the
                    // sentinel.
                    if ( retVal == double.MaxValue )
                        return 0d;

                    return retVal;
            }
        }

        /// <summary>
        /// Gets the minimum value of all values in the collection for the specified data dimension.
        /// </summary>
        /// <param name="dimension">The axis data type</param>
        /// <returns>This method returns one of the following types:
        /// <ul>
        /// <li><b>XValues</b> - <see cref="System.Double"/></li>
        /// <li><b>YValues</b> - <see cref="System.Double"/></li>
        /// <li><b>ZValues</b> - <see cref="System.Double"/></li>
        /// </ul>
        /// </returns>
        public object GetMinimum( DataDimension dimension )
        {
            switch ( dimension )
            {
                case DataDimension.XValues:
                    // Unlike GetDataMinimum, these dimension methods return the raw sentinel,
                    // double.MaxValue, when no XY or XYZ points exist.
                    double minX = double.MaxValue;

                    foreach ( ISeries series in this )
                    {
                        // XYSeries is tested before XYZSeries here, but GetMaximum tests them the
                        // other way round; the order decides the branch only if a series type
                        // matches both.
                        if ( series is XYSeries )
                        {
                            XYDataPointCollection points = ( ( XYSeries ) series ).Points;
                            foreach ( XYDataPoint point in points )
                                minX = Math.Min( minX, point.ValueX );
                        }
                        else if ( series is XYZSeries )
                        {
                            XYZDataPointCollection points = ( ( XYZSeries ) series ).Points;
                            foreach ( XYZDataPoint point in points )
                                minX = Math.Min( minX, point.ValueX );
                        }
                    }

                    return minX;

                case DataDimension.YValues:
                    double minY = double.MaxValue;

                    foreach ( ISeries series in this )
                    {
                        if ( series is XYSeries )
                        {
                            XYDataPointCollection points = ( ( XYSeries ) series ).Points;
                            foreach ( XYDataPoint point in points )
                                minY = Math.Min( minY, point.ValueY );
                        }
                        else if ( series is XYZSeries )
                        {
                            XYZDataPointCollection points = ( ( XYZSeries ) series ).Points;
                            foreach ( XYZDataPoint point in points )
                                minY = Math.Min( minY, point.ValueY );
                        }
                    }

                    return minY;

                case DataDimension.ZValues:
                    double minZ = double.MaxValue;

                    foreach ( ISeries series in this )
                    {
                        if ( series is XYZSeries )
                        {
                            XYZDataPointCollection points = ( ( XYZSeries ) series ).Points;
                            foreach ( XYZDataPoint point in points )
                                minZ = Math.Min( minZ, point.ValueZ );
                        }
                    }

                    return minZ;
            }
            // A dimension with no case returns null, so callers that cast the result must handle
            // that.
            return null;
        }

        /// <summary>
        ///  Gets the maximum value of all values in the collection for the specified data dimension.
        /// </summary>
        /// <param name="dimension">The axis data type</param>
        /// <returns>This method returns one of the following types:
        /// <ul>
        /// <li><b>XValues</b> - <see cref="System.Double"/></li>
        /// <li><b>YValues</b> - <see cref="System.Double"/></li>
        /// <li><b>ZValues</b> - <see cref="System.Double"/></li>
        /// </ul>
        /// </returns>
        public object GetMaximum( DataDimension dimension )
        {
            switch ( dimension )
            {
                case DataDimension.XValues:
                    // Returns double.MinValue when no XY or XYZ points exist.
                    double maxX = double.MinValue;

                    foreach ( ISeries series in this )
                    {
                        if ( series is XYZSeries )
                        {
                            XYZDataPointCollection points = ( ( XYZSeries ) series ).Points;
                            foreach ( XYZDataPoint point in points )
                                maxX = Math.Max( maxX, point.ValueX );
                        }
                        else if ( series is XYSeries )
                        {
                            XYDataPointCollection points = ( ( XYSeries ) series ).Points;
                            foreach ( XYDataPoint point in points )
                                maxX = Math.Max( maxX, point.ValueX );
                        }
                    }

                    return maxX;

                case DataDimension.YValues:
                    double maxY = double.MinValue;

                    foreach ( ISeries series in this )
                    {
                        if ( series is XYZSeries )
                        {
                            XYZDataPointCollection points = ( ( XYZSeries ) series ).Points;
                            foreach ( XYZDataPoint point in points )
                                maxY = Math.Max( maxY, point.ValueY );
                        }
                        else if ( series is XYSeries )
                        {
                            XYDataPointCollection points = ( ( XYSeries ) series ).Points;
                            foreach ( XYDataPoint point in points )
                                maxY = Math.Max( maxY, point.ValueY );
                        }
                    }

                    return maxY;

                case DataDimension.ZValues:
                    double maxZ = double.MinValue;

                    foreach ( ISeries series in this )
                    {
                        if ( series is XYZSeries )
                        {
                            XYZDataPointCollection points = ( ( XYZSeries ) series ).Points;
                            foreach ( XYZDataPoint point in points )
                                maxZ = Math.Max( maxZ, point.ValueZ );
                        }
                    }

                    return maxZ;
            }
            // A dimension with no case returns null.
            return null;
        }
        #endregion // Public

        /// <summary>
        /// Returns a SeriesCollection containing all of the visible Series in this collection.
        /// </summary>
        /// <returns>Returns a new SeriesCollection containing all of the series in this collection that are visible.</returns>
        public virtual SeriesCollection GetVisibleSeries()
        {
            // The result is a new collection, but its series are the same objects as in this one.
            // Add may give a series with no component this new collection's component, which is
            // null.
            SeriesCollection result = new SeriesCollection();

            foreach ( ISeries series in this )
            {
                SeriesBase seriesBase = series as SeriesBase;
                // A series that is not a SeriesBase has no Visible flag and is always counted as
                // visible.
                if ( seriesBase == null || seriesBase.Visible == true )
                    result.Add( series );
            }

            return result;
        }

        #endregion // Base Class Overrides

    }
}
