/*
 * Wraps a single DataRow as a GridRecord, so the record's values, edit state, deletion and ordinal
 * are all read from and written to that row. ColumnPropertyDescriptor exposes each DataColumn as a
 * bindable property, and its accessors route through GetValue and SetColumnValue. Outside debug
 * mode those two methods turn failures into DBNull.Value or ignored writes. mOrdinal caches the
 * record's position in its parent collection's DataView: -1 means unknown, and -1000 means cleared
 * by ClearDataRowViewIndex. On a virtual record, BeginEdit only sets bTransactionStarted, and the
 * row's own BeginEdit is deferred to the first write that really changes a value. IsValid is false
 * for deleted or detached rows, which CachedRecordCollection uses to discard its cache.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

/// <summary>
/// This is the base class for all records backed by a data row.
/// </summary>
public abstract class DataRowRecord : GridRecord
{
	public class ColumnPropertyDescriptor : PropertyDescriptor
	{
		public ColumnPropertyDescriptor( Type aRecordType, DataColumn aDataColumn ) : base(aDataColumn.ColumnName, null)
		{
			mType		= aRecordType;
			mColumn		= aDataColumn;
		}

		/// <summary>
		/// Equality and the hash both depend only on the column, so two descriptors built for
		/// different record types over the same column are equal.
		/// </summary>
		public override bool Equals( object aObj )
		{
			DataRowRecord.ColumnPropertyDescriptor descriptor = aObj as DataRowRecord.ColumnPropertyDescriptor;
			return descriptor != null && descriptor.mColumn.Equals( this.mColumn );
		}

		public override int GetHashCode()
		{
			return mColumn.GetHashCode();
		}

		/// <summary>
		/// True only when the current value is not DBNull; any exception while reading counts as
		/// not resettable.
		/// </summary>
		public override bool CanResetValue( object aComponent )
		{
			DataRowRecord		aRecord = aComponent as DataRowRecord;
			
			if ( aRecord != null )
			{
				try
				{
					return !(aRecord.GetValue( this.mColumn ) is System.DBNull );
				}
				catch
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public override Type ComponentType
		{
			get
			{
				return mType;
			}
		}

		/// <summary>
		/// Yields DBNull.Value for a foreign component, a record without a row, or a deleted row
		/// instead of reading it.
		/// </summary>
		public override object GetValue( Object aComponent )
		{
			DataRowRecord		aRecord = aComponent as DataRowRecord;
			
			if ( aRecord != null )
			{
				object			aValue		= DBNull.Value;
				
				DataRow			aDataRow	= aRecord.DataRow;
				
				if ( aDataRow != null && ( aDataRow.RowState != DataRowState.Deleted ) )
				{
					aValue = aRecord.GetValue( this.mColumn );
				}
				
				return aValue;
			}
			
			return DBNull.Value;
		}

		public override void SetValue( object aComponent, object aValue )
		{
			DataRowRecord		aRecord = aComponent as DataRowRecord;
			
			if ( aRecord != null )
			{
				DataRow			aDataRow	= aRecord.DataRow;
				
				if ( aDataRow != null && ( aDataRow.RowState != DataRowState.Deleted ) )
				{
					aRecord.SetColumnValue( this.mColumn, aValue );
					// ValueChanged is raised after every call that reaches SetColumnValue,
					// including one that leaves the row unchanged because the value was equal.
					OnValueChanged( aComponent, EventArgs.Empty );
				}
			}
		}

		public override bool IsReadOnly
		{
			get
			{
				return this.mColumn.ReadOnly;
			}
		}

		public override Type PropertyType
		{
			get
			{
				return this.mColumn.DataType;
			}
		}

		public override void ResetValue( object aComponent )
		{
			this.SetValue( aComponent, DBNull.Value );
		}

		public override bool ShouldSerializeValue( object aComponent )
		{
			return false;
		}

		private DataColumn mColumn;
		private Type mType							= null;
	}

	protected abstract void InitializeDatabaseTable();

	//	Constructors
	public DataRowRecord()
	{
	}
	
	/// <summary>
	/// The ordinal is taken from the view's IList.IndexOf; InitializeDatabaseTable runs last, once
	/// the row and parent collection are set.
	/// </summary>
	public DataRowRecord( DataRowView aDataRowView, DataViewRecordList aRowsCollection )
	{
		mDataRow				= null;
		mOrdinal				= -1;
		bTransactionStarted		= false;
		bValueExceptionPending	= false;
	    
		mDataRow            = aDataRowView.Row;
		this.ParentCollection = aRowsCollection;

		DataView     aView = aRowsCollection.GetDataView();
	    
		IList    		anIList	= aView as IList;
		
		if ( anIList != null )
		{
			mOrdinal 		= anIList.IndexOf( aDataRowView );
		}

	    this.InitializeDatabaseTable();
	}

	public DataRowRecord( DataRow aDataRow )
	{
		mDataRow			= aDataRow;
	    this.InitializeDatabaseTable();
	}
	
    /// <summary>
    /// Values come in the order of Table.PrimaryKey; a table without a key gives an empty array.
    /// </summary>
    public static object[] GetPrimaryKeyValues( DataRow aDataRow )
    {
        DataColumn[]    primaryKeyColumns = aDataRow.Table.PrimaryKey;
        object[]     primaryKeyValues = new object[primaryKeyColumns.Length];
        
        int         i = 0;
        foreach ( DataColumn column in primaryKeyColumns )
        {
            primaryKeyValues[i++] = aDataRow[column];
        }
        return primaryKeyValues;
    }
	
	public virtual void InitializeRowPk( DataRow aDataRow )
	{
	}
	
	public virtual void AssociateRow( DataRow aDataRow )
	{
		mDataRow			= aDataRow;
		mOrdinal			= -1;
	    this.InitializeDatabaseTable();
	}
	
	public virtual bool Validate( DataView aDataView )
	{
		DataViewRecordList		parentCollection	= this.CollectionBase;
	
		return parentCollection != null && aDataView.Equals( parentCollection.GetDataView() );
	}
	
    /// <summary>
    /// Only a virtual record can match a row view, and it must hold the same row while its parent
    /// collection uses the very DataView the row view belongs to.
    /// </summary>
    public virtual bool Matches( DataRowView aDataRowView )
    {
		if ( bVirtual && aDataRowView.Row.Equals( mDataRow ) )
		{
			DataViewRecordList     parentCollection = this.CollectionBase;
			
			return parentCollection != null && parentCollection.GetDataView() == aDataRowView.DataView;
		}
		
	    return false;
	}
	
    public virtual bool Matches( DataRow aDataRow )
    {
        return aDataRow.Equals( mDataRow );
    }
    
    /// <summary>
    /// Two distinct records whose rows are both null never match; only the same instance does.
    /// </summary>
    public override bool Matches( GridRecord aRecord )
    {
        DataRowRecord anotherRecordRow = aRecord as DataRowRecord;
        
        return ReferenceEquals( aRecord, this ) || anotherRecordRow != null && anotherRecordRow.mDataRow != null && anotherRecordRow.mDataRow.Equals( this.mDataRow );
    }
	
	/// <summary>
	/// The undo operation is built before Delete and is returned, or null when the deletion is not
	/// undoable or the record is already invalid.
	/// </summary>
	public override ExpansionBatch DeleteRecord( bool aUndeletable, bool aForce )
	{
		if ( IsValid )
		{
			DeleteOperation		undeleteRecord = null;
			
			if ( this.IsNew || this.IsEdit )
			{
				this.EndEdit( true );
			}
			
			DataRow			dataRow       = this.DataRow;

			//	Accept any changes, since we are going to delete this.
			//	Applying changes may have side-effects.
			//	We also need to prevent effects of canceling an update.
			//	A row never saved whose deletion is not undone simply goes.
			if ( dataRow != null && ( aUndeletable || dataRow.RowState != DataRowState.Added ) )
				dataRow.AcceptChanges();

			if ( aUndeletable )
			{
                undeleteRecord = new DeleteOperation( StringDecoder.DecodeString( "\u001E?6?.?" ) );
				undeleteRecord.AddRow( dataRow );
			}
			
			try
			{
			    //	Delete the row
				dataRow.Delete();
			}
			catch ( System.NullReferenceException )
			{
			    return null;
			}
			
			return undeleteRecord;
		}
		else
		{
			return null;
		}
	}
	
	/// <summary>
	/// On a virtual record the row edit is not opened here; IsEdit still reports true through
	/// bTransactionStarted.
	/// </summary>
	public override void BeginEdit()
	{
		base.BeginEdit();
		
		if ( this.bVirtual )
		{
			this.bTransactionStarted = true;
		}
		else if ( mDataRow != null )
		{
			mDataRow.BeginEdit();
		}
	}

	/// <summary>
	/// The row's edit is ended whatever aPost is; aPost only reaches the base class.
	/// </summary>
	public override void EndEdit( bool aPost )
	{
		base.EndEdit( aPost );
		
		this.bTransactionStarted = false;
	    
		if ( mDataRow != null )
		{
			mDataRow.EndEdit();
		}
	}

	public override void CancelEdit()
	{
		base.CancelEdit();
		
		this.bTransactionStarted = false;

		if ( mDataRow != null )
		{
			mDataRow.CancelEdit();
		}

        IRecordTable  databaseTable = this.DatabaseTable;
        if ( databaseTable != null )
        {
            databaseTable.EditCancelled( this );
        }
	}

    /// <summary>
    /// Copies only columns whose name and DataType both match in the other row's table; with
    /// newPrimaryKeys the RecordId is reset and key columns are skipped. Example: an int Id key, a
    /// string Name and an int Qty, imported from a row whose Qty is long, copies only Name.
    /// </summary>
    public virtual void ImportValues( DataRow aRecordToImport, bool newPrimaryKeys )
    {
		DataColumn[]	thisPrimaryKeyColumns = this.DataTable != null ? this.DataTable.PrimaryKey : null;
		
		if ( newPrimaryKeys )
		{
			this.RecordId = GridRecord.InvalidPrimaryKey;
		}
		
		DataTable   	myDataTable = this.DataTable;
		DataRow			myDataRow   = this.DataRow;
		
		if ( myDataTable != null && myDataRow != null )
		{
			// An edit that is already open (a Proposed version exists) is left open; otherwise the
			// copy runs inside its own BeginEdit/EndEdit.
			bool			mbEditing = myDataRow.HasVersion( DataRowVersion.Proposed );
			
			if ( !mbEditing )
			{
				myDataRow.BeginEdit();
			}
			
			DataTable   	importTable = aRecordToImport.Table;

            foreach ( DataColumn myCol in myDataTable.Columns )
            {
                if ( !newPrimaryKeys || ( Array.IndexOf( thisPrimaryKeyColumns, myCol ) < 0 ) )
                {
                    DataColumn importCol = importTable.Columns[myCol.ColumnName];
                    if ( ( importCol != null ) &&  importCol.DataType.Equals( myCol.DataType ) )
                    {
                        myDataRow[myCol] = aRecordToImport[importCol];
                    }
                }
            }
			
			if ( !mbEditing )
			{
				myDataRow.EndEdit();
			}
		}
	}
	
	public virtual void ImportVersionedRow( DataRow aRecordToImport, int aVersion, int aNewVersion )
	{
		
	}

	public virtual void ResetDataRowView( DataRowView aRowView )
	{
	    DataViewRecordList aCollection = this.CollectionBase;
		
	    if ( aCollection != null )
		{
			DataView     aView = aCollection.GetDataView();

		    if ( aView != null )
		    {
			    IList   aDataView = ( IList ) aView;
			    
			    mOrdinal = aDataView.IndexOf( aRowView );
		    }
		}
	}
    
	/// <summary>
	/// Returns the value stored in the ordinal column, not the cached view position held in
	/// mOrdinal.
	/// </summary>
	public override int GetOrdinal()
	{
		return this.OrdinalValue;
	}
	
	public override ExpansionBatch SetOrdinal( int aValue, bool aUndoable )
	{
		ExpansionBatch		undo = null;

		// The undo operation targets MainInstance and is created before the new value is written.
		if ( aUndoable )
		{
			GridRecord			record = this.MainInstance;
			
			if ( record != null )
			{
				undo = new OrdinalOperation( StringDecoder.DecodeString( "\t?.\u0015(>34;6" ), record );
			}
		}
		
		this.OrdinalValue = aValue;

		return undo;
	}
	
	/// <summary>
	/// Linear scan of the table's Rows. A row not found there yields Rows.Count, for example 3 in a
	/// table with three rows.
	/// </summary>
	public override int GetOrdinalIndex()
	{
		DataRow			myDataRow = mDataRow;
		
		if ( myDataRow != null )
		{
			DataTable		myDataTable = myDataRow.Table;
			DataRowCollection		myDataRows = myDataTable.Rows;
			
			int				count = myDataRows.Count;
			
			DataRow			myRow = null;
			
			for ( int i = 0 ; i < count ; i++ )
			{
				myRow = myDataRows[i];
            
				if ( myDataRow.Equals( myRow ) )
				{
					return i;
				}
			}
			
			return count;
		}
		else
		{
			return base.GetOrdinalIndex();
		}
	}

    /// <summary>
    /// Returns false without changes when the view is null, the record has no row, or the view is
    /// not the parent collection's. Otherwise it confirms the row, re-finds it, or detaches the
    /// record.
    /// </summary>
    internal bool SyncWithView( DataView aDataView )
    {
		bool			bResult = false;
	    DataViewRecordList aCollection = this.CollectionBase;
		
		if ( aDataView != null && mDataRow != null && aCollection != null && aDataView.Equals( aCollection.GetDataView() ) )
		{
			IList     aViewInfo	= aDataView;
			
			// Fast path: the cached position still holds this row. Example: after a sort moves the
			// row from 4 to 2, this fails, and the scan below sets mOrdinal to 2.
			if ( mOrdinal >= 0 && mOrdinal < aDataView.Count )
			{
				DataRowView		aRecordView = aDataView[mOrdinal];
                
				if ( this.Matches( aRecordView.Row ) )
				{
					bResult = true;
				}
			}

			if ( !bResult )
			{					
				bool			bFound = false;
				
				foreach ( DataRowView aRecordView in aDataView )
				{
					if ( mDataRow.Equals( aRecordView.Row ) )
					{
						bFound		= true;
						mOrdinal	= aViewInfo.IndexOf( aRecordView );
						bResult		= true;
					}
				}
				
				// A row no longer in the view detaches the record from its parent collection and
				// resets its ordinal to -1.
				if ( !bFound )
				{
                    this.DetachFromParent();
				}
			}
		}
		
		return bResult;
    }
    
    public virtual void ClearDataRowViewIndex()
    {
        this.mOrdinal = -1000;
	}

	/// <summary>False once ClearDataRowViewIndex marked the record and no reload from its row view followed.</summary>
	public bool StillLoaded
	{
		get { return this.mOrdinal != -1000; }
	}

	/// <summary>Checks the record's values against each other after it was added; a record type with such rules overrides it.</summary>
	public virtual void PerformConsistencyCheck()
	{
	}

	protected object GetValue( string aColumnName )
	{
		if ( mDataRow != null )
		{
			DataColumn			aCol	= mDataRow.Table.Columns[aColumnName];
			
			return GetValue( aCol );
		}
		else
		{
			return DBNull.Value;
		}
	}
	
	/// <summary>
	/// After one failed read, bValueExceptionPending routes later reads through the guarded branch.
	/// That branch checks the row, the column and the deleted state first and clears the flag on
	/// the next successful read. In debug mode the exceptions propagate.
	/// </summary>
	protected object GetValue( DataColumn aColumn )
	{
		if ( bValueExceptionPending )
		{
			if ( mDataRow != null && aColumn != null )
			{
				DataRowState		aRowState = mDataRow.RowState;
				
				if ( aRowState != DataRowState.Deleted )
				{
					try
					{
						object			aVal = mDataRow[aColumn, DataRowVersion.Default];
						
						bValueExceptionPending = false;
                
						return aVal;
					}
					catch
					{
						if ( ErrorHandler.IsDebugMode() )
						{
							throw;
						}
					}
				}
				else if ( ErrorHandler.IsDebugMode() )
				{
					// In debug mode a deleted row is read anyway, so the data row's own exception
					// propagates.
					return mDataRow[aColumn, DataRowVersion.Default];
				}
			}
			
			return DBNull.Value;
		}
		else
		{
			try
			{
				return mDataRow[aColumn, DataRowVersion.Default];
			}
			catch
			{
				bValueExceptionPending = true;
				
				if ( ErrorHandler.IsDebugMode() )
				{
					throw;
				}
			}
			
			return DBNull.Value;
		}
	}

	protected void SetColumnValue( string aColumnName, object aValue )
	{
		if ( mDataRow != null )
		{
			DataColumn			aCol = mDataRow.Table.Columns[aColumnName];
			
			this.SetColumnValue( aCol, aValue );
		}
	}
	
	/// <summary>
	/// Writes to deleted rows are skipped except in debug mode, and exceptions from the write are
	/// swallowed outside debug mode.
	/// </summary>
	protected void SetColumnValue( DataColumn aColumn, object aValue )
	{
		if ( mDataRow != null )
		{
			DataRowState		aRowState	= mDataRow.RowState;

			if ( ( aRowState != DataRowState.Deleted ) || ErrorHandler.IsDebugMode() )
			{
				try
				{
					// A value written back unchanged (a grid cell whose editing ends, "" for an empty text cell) leaves the row as it was.
					if ( mDataRow.HasVersion( DataRowVersion.Default ) && ( Equals( mDataRow[aColumn], aValue )
						|| ( aColumn.DataType == typeof( string ) && mDataRow[aColumn] == DBNull.Value && "".Equals( aValue ) ) ) )
					{
						return;
					}
					
					// The first real write on a virtual record opens the row edit deferred by
					// BeginEdit; clearing the flag first stops later writes from opening it again.
					if ( this.bTransactionStarted )
					{
						this.bTransactionStarted = false;
						mDataRow.BeginEdit();
					}
					
					mDataRow[aColumn] = aValue;
				}
				catch
				{
					if ( ErrorHandler.IsDebugMode() )
					{
						throw;
					}
				}
			}
		}
	}

	protected virtual void SetDatabaseTable( IRecordTable aTable )
	{
		mRecordData = aTable;
	}
	
	/// <summary>
	/// Follows the chain from table to database to strategy; a null at any step gives null.
	/// </summary>
	protected override object GetSharedRecordData()
	{
		if ( mRecordData != null )
		{
			IRecordDatabase     database = mRecordData.Database;
			
			if ( database != null )
			{
				RecordStrategy     strategy = database.Strategy;
				
				if ( strategy != null )
				{
					return strategy.GetSharedRecordData( this );
				}
			}
		}
		
		return null;
	}

	protected override void ParentChanged()
	{
		base.ParentChanged();
	}
	
	/// <summary>
	/// Sets -1, not -1000, so IsOrdinalSet stays true after a detach.
	/// </summary>
	protected internal void DetachFromParent()
	{
		this.ParentCollection = null;
		this.mOrdinal = -1;
	}

	public override object this[string aColumnName]
	{
		get
		{
			return this.GetValue( aColumnName );
		}
		
		set
		{
			this.SetColumnValue( aColumnName, value );
		}
	}

	public override object this[int anIndex]
	{
		get
		{
			return this.GetValue( mRecordData.GetDataColumn( anIndex ) );
		}
		
		set
		{
			DataColumn			aColumn = this.DatabaseTable.GetDataColumn( anIndex );
			this.SetColumnValue( aColumn, value );
		}
	}
	
	public override bool IsNew
	{
		get
		{
			return false;
		}
	}
	
	public override bool IsEdit
	{
		get
		{
			// An edit counts while the row holds a Proposed version or a deferred virtual edit is
			// pending.
			return mDataRow != null && ( mDataRow.HasVersion( DataRowVersion.Proposed ) || this.bTransactionStarted );
		}
	}
	
	protected internal virtual DataTable DataTable
	{
		get
		{
			try
			{
				return mDataRow.Table;
			}
			catch ( System.NullReferenceException )
			{
				return null;
			}
		}
	}
	
	protected internal virtual DataSet DataSet
	{
		get
		{
			try
			{
				return mDataRow.Table.DataSet;
			}
			catch ( System.NullReferenceException )
			{
				return null;
			}
		}
	}

    public DataViewRecordList CollectionBase
    {
        get
        {
            return this.ParentCollection as DataViewRecordList;
        }
    }
	
	public virtual DataRow DataRow
	{
		get
		{
			return this.mDataRow;
		}
	}
	
	public override bool IsValid
	{
		get
		{
			// A record with no row counts as valid; only Deleted or Detached rows make it invalid.
			DataRow			aRow = this.mDataRow;
			
			if ( aRow != null )
			{
				DataRowState	aState = aRow.RowState;
				
				if ( ( aState == DataRowState.Deleted ) || ( aState == DataRowState.Detached ) )
				{
					return false;
				}
			}
		    
			return true;
		}
	}
	
	public override GridRecord MainInstance
	{
		get
		{
			// A virtual record resolves to the table's base record with the same RecordId, and to
			// null when it has no table.
			if ( this.bVirtual )
			{
			    IRecordTable aDatabaseTable = this.DatabaseTable;
			    
			    if ( aDatabaseTable != null )
			    {
		        	return aDatabaseTable.GetBaseRecordWithId( this.RecordId );
			    }
			    else
			    {
			        return null;
			    }
			}
			else
			{
				return this;
			}
		}
	}
	
	public virtual IRecordDatabase DatabaseBase
	{
	    get
	    {
			IRecordTable		databaseTable = this.DatabaseTable;

			if ( databaseTable != null )
			{
				return databaseTable.Database;
			}
			
			return null;
		}
	}

	public override IRecordTable DatabaseTable
	{
		get
		{
			return mRecordData;
		}
	}
	
	public bool IsOrdinalSet
	{
		get
		{
			return mOrdinal != -1000;
		}

	}
	
	protected int OrdinalValue
	{
		// DBNull, a non-int value or any lookup failure all read as 0. Without a table the column
		// named Ordinal is used, in both directions.
		get
		{
			try
			{
				object anOrdinal = DBNull.Value;
				
				if ( this.mRecordData != null )
				{
					DataColumn			aColumn = this.mRecordData.GetOrdinalColumn();
					anOrdinal = this.GetValue( aColumn );
				}
				else
				{
					anOrdinal = this["Ordinal"];
				}

				if ( anOrdinal is System.DBNull )
				{
					return 0;
				}
				else
				{
					return ( int )anOrdinal;
				}
			}
			catch
			{
				return 0;
			}
		}
		
		set
		{
			if ( this.mRecordData != null )
			{
				DataColumn			aColumn = this.mRecordData.GetOrdinalColumn();
				this.SetColumnValue( aColumn, value );
			}
			else
			{
				this["Ordinal"] = value;
			}
		}
	}

	private IRecordTable mRecordData                  = null;

	private DataRow mDataRow                    = null;
	/// <summary>
	/// -1 means unknown; -1000 is the cleared mark read by StillLoaded and IsOrdinalSet.
	/// </summary>
	private int mOrdinal				        = -1;

	private bool bTransactionStarted			= false;
	private bool bValueExceptionPending		    = false;
}
