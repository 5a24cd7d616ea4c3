namespace Infragistics.UltraChart.Resources.Appearance 
	{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Collections;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Web.UI;

	using Infragistics.UltraChart.Data;
	using Infragistics.UltraChart.Data.Series;

	/// <summary>
	/// Specifies the data appearance of data model in UltraChart.
	/// </summary>
	public partial class DataAppearance : ChartAppearance
        {
        
		EmptyAppearance		_emptyStyle;
		private object						dataSource					= null;
		private DataTable					dataTable					= null;
		public	ArrayList					excludedColumns				= new ArrayList();
		public	string						relationName				= null;
		private bool						useRowLabelsColumn			= false;
		private int							rowLabelsColumn				= -1;
		private bool						swapRowsAndColumns			= false;
		private string[]					rowLabels					= null;
		private string[]					columnLabels				= null;

		private DataColumnChangeEventHandler columnChangeEvent;
		private DataRowChangeEventHandler rowChangeEvent;

		/// <summary>
		/// True for calculating zero line.
		/// </summary>
		private bool zeroAlign = false;

		/// <summary>
		/// The specified data member is the string to identify the specified DataColumn table in the DataSet.
		/// </summary>
		private string dataMember = string.Empty;

		/// <summary>
		/// True if using min and max data values.
		/// </summary>
		private bool useMinMax = false;

		/// <summary>
		/// Specified data will be limited in the range that boundary values are this minimum value and the maximum values.
		/// If the UseMinMax is false, this property is ignored.
		/// </summary>
		private double minValue = double.MinValue;

		/// <summary>
		/// Specified data will be limited in the range that boundary values are this maximum value and the minimum values.
		/// If the UseMinMax is false, this property is ignored.
		/// </summary>
		private double maxValue = double.MaxValue;

		/// <summary>
		/// True if data is bound by the LA code.
		/// </summary>
		private bool dataBindCalled = false;

		/// <summary>
		/// The binding manager of the data source in the binding context of the chart control.
		/// </summary>
		private BindingManagerBase bindingManager = null;

		/// <summary>
		/// This allows user to set custom data shown for UltraChart when the data from databinding is empty.
		/// </summary>
		[LocalizedDescription("SR_1080")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(  DesignerSerializationVisibility.Content )]
		public EmptyAppearance EmptyStyle
			{
			get { return _emptyStyle; }
			}

		/// <summary/>
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEmptyStyle( )
			{
			return this.EmptyStyle.ShouldSerialize();
			}

		/// <summary/>
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEmptyStyle( ) 
			{
			this.EmptyStyle.Reset();
			}


		
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public DataAppearance( ) : this( null )
			{
			}

		#endregion Constructors

		#region IChartComponent Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="component">Chart component of this data appearance.</param>
		public DataAppearance( IChartComponent component ) : base( component )  
			{
			_emptyStyle = new EmptyAppearance( component );
			columnChangeEvent = new DataColumnChangeEventHandler(OnDataTableColumnChanged);
			rowChangeEvent = new DataRowChangeEventHandler(OnDataTableRowChanged);
			}

		#endregion IChartComponent Constructors

		#region Methods

		/// <summary>
		/// Returns true if data is bound by the LA code.
		/// </summary>
		/// <returns></returns>
		[Browsable( false )]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool GetDataBindCalled( )
			{
			return dataBindCalled;
			}

		/// <summary>
		/// Set the data bind flag when the data is bound by the LA code.
		/// </summary>
		/// <param name="flag"></param>
		[Browsable(false)]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void SetDataBindCalled(bool flag) 
			{
			dataBindCalled = flag;
			}

		#endregion Methods

		#region DataSource Property

		/// <summary>
		/// Specifies the source of the data for the series in charts.
		/// </summary>
		[LocalizedCategory("SR_32")]
        [LocalizedDescription("SR_71")]
		[NotifyParentProperty(true)]
		[Bindable(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public object DataSource
            {
			get
				{
                return this.dataSource;
				}
			set
				{
                // Assigning an equal source does nothing, which skips a rebind and a redraw.
                // Assigning null when the source is already null still runs the full path.
                if (this.dataSource != null && this.dataSource.Equals(value)) return;

				// Removes the previous data source.
				if ( this.dataSource != null && this.dataSource is IComponent )
					((IComponent)this.dataSource).Disposed -= new System.EventHandler(this.DataSource_Disposed);

				// The Disposed handler was unhooked from the old source above, so a disposed old
				// source no longer clears this one.
				this.dataSource = value;

				// Does ownership management if the new data source implements IComponent interface.
				if ( this.dataSource is IComponent )
					((IComponent)this.dataSource).Disposed += new System.EventHandler(this.DataSource_Disposed);

				// Clearing the source also clears the flag that says the data was bound manually.
				if ( value == null )
					SetDataBindCalled( false );

				// Binding comes before the redraw request, so the redraw reads through the new
				// binding manager.
				AutoBind();
                SetDirty( true );
                UpdateAll(false, true);
				}
            }

		#endregion DataSource Property

		/// <summary/>
		/// <exclude/>
		protected bool ShouldSerializeDataSource( )
			{
            return false;
			}

		/// <summary/>
		/// <exclude/>
		public void ResetDataSource( ) 
			{
            this.DataSource = null;
			}
        
        public CurrencyManager cm;

        private void AutoBind() 
            {
            // Binding managers are only hooked for a Windows Forms UserControl at run time. In
            // design mode, or on any other component, nothing is hooked here.
            if ( !(this.component is System.Windows.Forms.UserControl) )
                return;

            if (this.component.IsDesignMode())
                return;

            // ListChanged is unhooked from the previous manager's list before a new manager is
            // chosen, so handlers do not pile up across rebinds.
            cm = this.bindingManager as CurrencyManager;
            if(cm != null)
                {
                cm.CurrentChanged -= new EventHandler(CurrentChanged);
                cm.ItemChanged -= new ItemChangedEventHandler(ItemChanged);
                cm.PositionChanged -= new EventHandler(PositionChanged);
                }
            if(cm != null && cm.List is IBindingList)
                {
                IBindingList bl = cm.List as IBindingList;
                if(bl != null)
                    bl.ListChanged -= new ListChangedEventHandler(BindingListChanged);
                }

            System.Windows.Forms.UserControl control = (System.Windows.Forms.UserControl)this.component;
            // A DataSet needs DataMember to pick its list from the binding context, while a
            // DataTable is looked up on its own. Any other source leaves no binding manager.
            if(this.DataSource != null && this.DataSource is DataSet && control.BindingContext != null)
                bindingManager = control.BindingContext[this.DataSource, this.DataMember];
            else if(this.DataSource != null && this.DataSource is DataTable && control.BindingContext != null)
                bindingManager = control.BindingContext[this.DataSource];
            else
                bindingManager = null;

            cm = this.bindingManager as CurrencyManager;
            if(cm != null && cm.List is IBindingList)
                {
                IBindingList bl = cm.List as IBindingList;
                if(bl != null)
                    bl.ListChanged += new ListChangedEventHandler(BindingListChanged);
                }

            if(cm != null)
                {
                cm.CurrentChanged += new EventHandler(CurrentChanged);
                cm.ItemChanged += new ItemChangedEventHandler(ItemChanged);
                cm.PositionChanged += new EventHandler(PositionChanged);
                }
            else if(this.DataSource != null && this.DataSource.GetType().Name.IndexOf("UltraDataSource") >= 0) 
                {
                // UltraDataSource doesn't currently implement IBindingList, so we have
                // to use reflection to get the "Rows" property which returns a UltraDataRowCollection,
                // and that implements IBindingList, so we hookup to that.
                PropertyInfo pi = this.DataSource.GetType().GetProperty("Rows");
                // The handler is attached to the value of the Rows property through reflection,
                // because the source type is only known by name here.
                EventInfo ei = pi.PropertyType.GetEvent("ListChanged");
                ei.AddEventHandler(
                    pi.GetValue(this.DataSource, null), 
                    new ListChangedEventHandler(BindingListChanged));
                }
            else if(this.DataSource is IListSource) 
                {
                // This is the fallback for list sources that have no currency manager. Only the
                // ListChanged event is watched.
                IBindingList bl = ((IListSource)this.DataSource).GetList()as IBindingList;
                if(bl != null)
                    bl.ListChanged += new ListChangedEventHandler(BindingListChanged);
                }

            // Each series rebinds to the new source. Entries that are not SeriesBase are skipped.
            if(this.component!=null && this.component.Series != null)
                {
                for(int i = 0; i< this.component.Series.Count; i++)
                    {
                    SeriesBase series = this.component.Series[i] as SeriesBase;
                    if(series!= null)
                        series.DataBind();
                    }
                }
            }

        /// <summary>
        /// Every change notification marks the data dirty and calls UpdateAll with true as the
        /// first argument. The property setters below pass false there.
        /// </summary>
        private void CurrentChanged(object sender, EventArgs e) 
            {
            this.SetDirty( true );
            this.UpdateAll( true, true );
            }

        private void PositionChanged(object sender, EventArgs e) 
            {
            this.SetDirty( true );
            this.UpdateAll( true, true );
            }

        private void ItemChanged(object sender, ItemChangedEventArgs e) 
            { 
            this.SetDirty( true );
            this.UpdateAll( true, true );
            }

        private void BindingListChanged(object sender, ListChangedEventArgs e) 
            {
            this.SetDirty( true );
            this.UpdateAll( true, true );
            }

        private void DataSource_Disposed(object sender, EventArgs e) 
            {
            // The member is cleared before the source. Both setters run AutoBind, so the binding
            // ends up with no table and no source.
            this.DataMember = null;
            this.DataSource = null;
			this.SetDataBindCalled( false );
            }

		/// <summary>
		/// Specifies whether to use the column of row labels and the column should be included.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_72")]
        [LocalizedCategory("SR_32")]
		[DefaultValue(false)]
        public bool UseRowLabelsColumn
            {
			get
				{
                return this.useRowLabelsColumn;
				}
			set
				{
                this.useRowLabelsColumn = value;
				this.SetDirty( true );
				this.UpdateAll( false, true );
				}
            }

		/// <summary/>
		/// <exclude/>
		public void ResetUseRowLabelsColumn( ) 
			{
			this.UseRowLabelsColumn = false;
			}
		/// <summary>
		/// Specified the column to be used as the row labels column.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_73")]
        [LocalizedCategory("SR_32")]
		[DefaultValue(-1)]
		public int RowLabelsColumn
			{
			get
				{
				return this.rowLabelsColumn;
				}
			set
				{
				this.rowLabelsColumn = value;
				this.SetDirty( true );
				this.UpdateAll( false, true );
				}
			}

		/// <summary/>
		/// <exclude/>
		protected bool ShouldSerializeRowLabelsColumn( )
			{
			// A value of -1 means no row-labels column. Only other values are serialized.
			return (this.RowLabelsColumn != -1);
			}

		/// <summary/>
		/// <exclude/>
		public void ResetRowLabelsColumn( ) 
			{
			this.RowLabelsColumn = -1;
			}

		/// <summary>
		/// Specifies the maximum value for boundary.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_214")]
        [LocalizedCategory("SR_32")]
		[DefaultValue(double.MaxValue)]
		public double MaxValue
			{
			get
				{
				return this.maxValue;
				}
			set
				{
				this.maxValue = value;
				this.SetDirty( true );
				this.UpdateAll( true, true );
				}
			}

		/// <summary/>
		/// <exclude/>
		protected bool ShouldSerializeMaxValue( )
			{
			return (this.maxValue != double.MaxValue);
			}

		/// <summary/>
		/// <exclude/>
		public void ResetMaxValue( ) 
			{
			// This writes the field directly, so resetting neither marks the data dirty nor
			// redraws, unlike the setter.
			this.maxValue = double.MaxValue;
			}

		/// <summary>
		/// Specifies the minimum value for boundary.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_215")]
        [LocalizedCategory("SR_32")]
		[DefaultValue(double.MinValue)]
		public double MinValue
			{
			get
				{
				return this.minValue;
				}
			set
				{
				this.minValue = value;
				this.SetDirty( true );
				this.UpdateAll( true, true );
				}
			}

		/// <summary/>
		/// <exclude/>
		protected bool ShouldSerializeMinValue( )
			{
			return (this.minValue != double.MinValue);
			}

		/// <summary/>
		/// <exclude/>
		public void ResetMinValue( ) 
			{
			// Like ResetMaxValue, this skips the dirty flag and the redraw.
			this.minValue = double.MinValue;
			}

		/// <summary>
		/// Specifies whether to use the MinValue and MaxValue properties.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_216")]
        [LocalizedCategory("SR_32")]
		[DefaultValue(false)]
		public bool UseMinMax
			{
			get
				{
				return this.useMinMax;
				}
			set
				{
				this.useMinMax = value;
                this.SetDirty( true );
                this.UpdateAll( true, true );
				}
			}

		/// <summary/>
		/// <exclude/>
		public void ResetUseMinMax( ) 
			{
			this.UseMinMax = false;
			}


		/// <summary>
		/// Sets the labels of dataModel row.
		/// If use column as row labels, this parameter should be null;
		/// </summary>
		/// <param name="labelStrings">Row labels.</param>
		public void SetRowLabels(string[] labelStrings) 
			{
			this.rowLabels = labelStrings;
			this.SetDirty( true );
			this.UpdateAll( false, true );
			}

		/// <summary>
		/// Gets the labels of dataModel row.
		/// </summary>
		/// <returns></returns>
		public string[] GetRowLabels() 
			{
			return this.rowLabels;
			}

		/// <summary>
		/// Sets labels of dataModel column.
		/// </summary>
		/// <param name="labelStrings">Column labels.</param>
		public void SetColumnLabels(string[] labelStrings) 
			{
			this.columnLabels = labelStrings;
			this.SetDirty( true );
			this.UpdateAll( false, true );
			}

		/// <summary>
		/// Gets the labels of dataModel column.
		/// </summary>
		/// <returns></returns>
		public string[] GetColumnLabels() 
			{
			return this.columnLabels;
			}

		/// <summary>
		/// Sets whether to use the DataColumn from DataTable.
		/// </summary>
		/// <param name="dataColumn">The DataColumn from DataTable.</param>
		/// <param name="include">Sets ture for including the column, otherwise false.</param>
		public void IncludeColumn( DataColumn dataColumn, bool include ) 
			{
			if ( dataColumn == null )
				return;

			if ( !include )
				{
				// Excluding a column fills the table cache from DataSource if it is empty.
				// Including a column searches only the table that is already cached.
				if ( this.dataTable == null )
					this.dataTable = GetTable( this.DataSource );
				if ( this.dataTable == null )
					return;
				for ( int i=0; i < this.dataTable.Columns.Count; i++ )
					if ( this.dataTable.Columns[i] == dataColumn ) 
						{
						// The object overload converts to a column index, so exclusion is always
						// stored by position, not by column.
						IncludeColumn( i, false );
						return;
						}
				return;
				}

			if ( this.dataTable == null )
				return;
			bool find = false;
			int p = 0;
			for ( ; p < this.dataTable.Columns.Count; p++ ) 
				if ( this.dataTable.Columns[p] == dataColumn )
					{
					find = true;
					break;
					}
			if ( find )
				IncludeColumn( p, include );
			}

		/// <summary>
		/// Sets whether to use the DataColumn from DataTable.
		/// </summary>
		/// <param name="dataColumnName">The DataColumn from DataTable.</param>
		/// <param name="include">Sets ture for including the column, otherwise false.</param>
		public void IncludeColumn( string dataColumnName, bool include ) 
			{
			if ( dataColumnName == null )
				return;

			if ( !include ) 
				{
				if ( this.dataTable == null )
					this.dataTable = GetTable( this.DataSource );
				if ( this.dataTable == null )
					return;
				for ( int i=0; i < this.dataTable.Columns.Count; i++ )
					if ( this.dataTable.Columns[i].ColumnName.Equals( dataColumnName ) )
						{
						IncludeColumn( i, false );
						return;
						}
				return;
				}

			if ( this.dataTable == null )
				return;
			bool find = false;
			int p = 0;
			for ( ; p < this.dataTable.Columns.Count; p++ ) 
				if ( this.dataTable.Columns[p].ColumnName.Equals( dataColumnName ) )
					{
					find = true;
					break;
					}
			if ( find )
				IncludeColumn( p, include );			
			}

		/// <summary>
		/// Sets whether to use the DataColumn from DataTable.
		/// </summary>
		/// <param name="columnNum">The column number.</param>
		/// <param name="include">Sets ture for including the column, otherwise false.</param>
		public void IncludeColumn( int columnNum, bool include ) 
			{
			// Excluding adds the index even if it is already there, and including removes one
			// copy. For example, excluding 2 twice and then including it once leaves 2 excluded.
			if ( !include ) 
				this.excludedColumns.Add( columnNum );
			else 
				{
				if ( this.excludedColumns.Contains( columnNum ) )
					this.excludedColumns.Remove( columnNum );
				}
			this.SetDirty( true );
			this.UpdateAll( false, true );
			}

		/// <summary>
		/// Returns whether the DataColumn in DataTable to be used or not.
		/// </summary>
		/// <param name="columnNum">The column number.</param>
		/// <returns></returns>
		public bool IsColumnExcluded( int columnNum ) 
			{
			return this.excludedColumns.Contains( columnNum );
			}

		/// <summary>
		/// Resets the data filter to all DataColumn from table will be used for data source.
		/// </summary>
		public void ResetDataFilter() 
			{
			this.swapRowsAndColumns = false;
			// Resets labels and exclusions, but keeps the source, the member and the min/max
			// settings.
			this.excludedColumns.Clear();
			this.rowLabels = null;
			this.columnLabels = null;
			this.SetDirty( true );
			this.UpdateAll( true, true );
			}

		/// <summary>
		/// Specifies whether to swap rows and columns of source.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_74")]
        [LocalizedCategory("SR_32")]
		[DefaultValue(false)]
		public bool SwapRowsAndColumns
			{
			get
				{
				return this.swapRowsAndColumns;
				}
			set
				{
				this.swapRowsAndColumns = value;
				this.SetDirty( true );
				this.UpdateAll( false, true );
				}
			}

		/// <summary/>
		/// <exclude/>
		public void ResetSwapRowsAndColumns( ) 
			{
			this.SwapRowsAndColumns = false;
			}

		/// <summary>
		/// Specifies whether to calculate the zero line or not.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_75")]
        [LocalizedCategory("SR_32")]
		[DefaultValue(false)]
		public bool ZeroAligned
			{
			get
				{
				return this.zeroAlign;
				}
			set
				{			
				this.zeroAlign = value;
				this.SetDirty( true );
				this.UpdateAll( false, true );
				}
			}

		/// <summary/>
		/// <exclude/>
		public void ResetZeroAligned( )
			{
			this.ZeroAligned = false;
			}

		/// <summary>
		/// Reset to demo data when something wrong. especially for user mode.
		/// </summary>
		public void ResetDemoData() 
			{
			this.component.ResetDemoData();
			this.SetDirty( true );
			this.UpdateAll( false, true );
			}

		/// <summary>
		/// If has data source, DateBinding manually.
		/// </summary>
		public void DataBind() 
			{
			if ( component != null )
				component.DataBindMe = true;
			this.SetDirty( true );
			this.UpdateAll( false, true );
			// The flag is set after the update request, so the flag stays true once this call
			// returns.
			SetDataBindCalled( true );
			}

		/// <summary>
		/// Gets the DataTable from the binding object.
		/// </summary>
		/// <param name="obj">The binding object.</param>
		/// <returns></returns>
		private DataTable GetTable( object obj ) 
			{
			// A DataSet gives the table named by DataMember, or else its first table. A DataView
			// gives its underlying table. Any other object gives null.
			DataTable table = null;
			if ( obj is DataTable ) 
				table = (DataTable)obj;
			else if ( obj is DataView ) 
				table = ((DataView)obj).Table;
			else if ( obj is DataSet ) 
				{
				DataSet set = (DataSet)obj;
				if ( set.Tables[ this.DataMember ] != null )
					table = set.Tables[ this.DataMember ];
				else if ( set.Tables.Count > 0 && set.Tables[0] != null )
					table = set.Tables[0];
				}			
			return table;
			}

		/// <summary>
		/// Initializes the Appearance of UltraChart from source object.
		/// </summary>
		/// <param name="data">The IChartData for the data source.</param>
		public void InitializeAppearance( IChartData data ) 
			{
			if ( data == null )
				return;

			// Label settings are passed on only when a label column is chosen. With -1, the data's
			// own defaults stay in place.
			if ( this.rowLabelsColumn != -1 ) 
				{
				data.SetUseRowLabels( this.useRowLabelsColumn );
				data.SetRowLabelsColumn( this.rowLabelsColumn );
				}

			if ( !( data is IChartDataFilter ) )
				return;

			IChartDataFilter dataFilter = (IChartDataFilter)data;
			int i;
			// Only exclusions are pushed, so the filter is expected to start with every column
			// included.
			for ( i=0; i < this.excludedColumns.Count; i++ )
				dataFilter.IncludeColumn( (int)this.excludedColumns[i], false);

			if ( data is ChartDataFilter ) 
				{
				ChartDataFilter filter = (ChartDataFilter)data;
				// Null label arrays leave the filter's labels unchanged.
				if ( this.rowLabels != null )
					filter.SetRowLabels( this.rowLabels );
				if ( this.columnLabels != null )
					filter.SetColumnLabels( this.columnLabels );
				}
			DataTable table = GetTable( this.DataSource );
			// Table events move from the old table to the new one only when the table changes. If
			// the table is the same, its single subscription is left as it is.
			if (this.dataTable != null)
			{
				if (!(this.dataTable.Equals(table)))
				{
					this.dataTable.ColumnChanged -= this.columnChangeEvent;
					this.dataTable.RowChanged -= this.rowChangeEvent;
					if ( table != null ) 
					{
						table.ColumnChanged += this.columnChangeEvent;
						table.RowChanged += this.rowChangeEvent;
					}
				}
			}
			else if ( table != null ) 
			{
				table.ColumnChanged += this.columnChangeEvent;
				table.RowChanged += this.rowChangeEvent;
			}
			// Cached so the IncludeColumn lookups and RemoveTableEventHandlers act on the table
			// that currently has the handlers.
			this.dataTable = table;
			}

		internal void RemoveTableEventHandlers()
			{
			if (this.dataTable != null)
				{
				this.dataTable.ColumnChanged -= this.columnChangeEvent;
				this.dataTable.RowChanged -= this.rowChangeEvent;
				}
			}

		/// <summary>
		/// Any cell or row change in the bound table triggers a full DataBind and redraw.
		/// </summary>
		private void OnDataTableColumnChanged(object sender, DataColumnChangeEventArgs args)
			{
			DataBind();
			}

		private void OnDataTableRowChanged(object sender, DataRowChangeEventArgs args)
			{
			DataBind();
			}

		/// <summary/>
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize( ) 
			{
			// ShouldSerializeDataSource always returns false, so the source itself never decides
			// this result.
			return this.ShouldSerializeDataSource( ) || 
				this.ShouldSerializeRowLabelsColumn( ) ||
				this.ShouldSerializeSwapRowsAndColumns( ) ||
				this.ShouldSerializeUseRowLabelsColumn( ) ||
				this.ShouldSerializeZeroAligned( ) ||
				this.ShouldSerializeMinValue() ||
				this.ShouldSerializeMaxValue() ||
				this.ShouldSerializeUseMinMax() ||
				this.ShouldSerializeDataMember() ||
				this.ShouldSerializeEmptyStyle( );
			}

		/// <summary/>
		/// <exclude/>
		public override string ToString() 
			{
			if ( this.dataSource != null )
				return dataSource.ToString();
			// With no source, this shows a localized resource string.
			return SR.GetString( "SR_18" );
			}

		/// <summary>
		/// The specified data member is the string to identify the specified DataColumn table in the DataSet.
		/// </summary>
		[NotifyParentProperty(true)]
        [LocalizedDescription("SR_76")]
        [LocalizedCategory("SR_32")]
		[DefaultValue("")]
		[Bindable(true)]
		public string DataMember
			{
			get
				{
				return this.dataMember;
				}
			set
				{
				// A null value clears the manual-bind flag and empties both the member and the
				// relation name.
				if ( value == null )
					SetDataBindCalled( false );
				if ( value != null ) 
					{
					// Only the first two dot-separated parts are used. For example, "Orders.Rel"
					// gives member "Orders" and relation "Rel", and "A.B.C" ignores "C". A value
					// with no second part leaves the relation name as it was.
					Array dataValue = value.Split('.');
					this.dataMember = dataValue.GetValue(0).ToString();
					if ( dataValue.Length > 1 && dataValue.GetValue(1) != null && 
						 (string)dataValue.GetValue(1) != null && 
						 (string)dataValue.GetValue(1) != string.Empty && 
						 (string)dataValue.GetValue(1) != "" ) 
						{
						this.relationName = dataValue.GetValue(1).ToString();
						}
					}
				else 
					this.dataMember = this.relationName = string.Empty;
				this.SetDirty( true );
				// AutoBind runs after the member changes, because a DataSet's binding manager is
				// looked up by this member.
				AutoBind();
				this.UpdateAll(false, true);
				}
			}

		/// <summary/>
		/// <exclude/>
		protected bool ShouldSerializeDataMember( ) 
			{
			// Only a non-empty member is serialized. A setter given null stores an empty string,
			// so a null member is not serialized.
			return this.dataMember != string.Empty;
			}

		/// <summary/>
		/// <exclude/>
		public void ResetDataMember() 
			{
			this.DataMember = string.Empty;
			}
		}
	}
