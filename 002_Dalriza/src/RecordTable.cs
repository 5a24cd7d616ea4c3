using System;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Dalriza.Record;
using System.Xml.Serialization;

/// <summary>
/// The base class that represents one table of data
/// </summary>
public class RecordTable : IRecordTable
{
	#region Private Fields

		protected IRecordDatabase database;
		protected Guid tableId;
		protected DataTable table;
		protected RecordStrategy strategy;
		protected long tableRevision = 0;
		protected Hashtable propertyCache;
		protected DataColumn ordinalColumn;
		protected DataColumn[] columnMappingTable;
		protected string recordIdName;

		private PrimaryKeyIndex idIndex;
		private ArrayList indexes = new ArrayList();
		private Type recordType;
		private RecordStrategy.RecordDescriptor recordSettingsIndex;
		private DataColumn parentColumn;
		private string parentColumnName;
		private bool batchingChanges = false;
		private ArrayList contactRecordTypeFields;
		private bool batchingNotifications = false;
		private ArrayList delayedDataViewChangeArgsBindingLists = new ArrayList();
		private ArrayList delayedDataViewChangedArgs = new ArrayList();

	#endregion

	#region Events
		
		/// <summary>
		/// Event raised when one of the table's records has had a child changed.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler ParentChildChanged;

	#endregion

	#region Constructors

		public RecordTable(IRecordDatabase database, DataTable table, Guid tableId, string tableName, string primaryColumnTableName, Type contactRecordType)
		{
			this.database = database;
			this.strategy = database.Strategy;
			this.tableId	= tableId;
			SetTable(table);
			if (table.PrimaryKey.Length == 1)
				InitializeIdIndex(table);
			this.recordIdName = primaryColumnTableName;
			this.recordType = contactRecordType;
		}

	#endregion

	#region Public Properties

		public virtual string Name
		{
			get 
			{ 
				if (table != null)
					return table.TableName;
				return String.Empty;
			}
		}

		public virtual Guid TableId
		{
			get { return this.tableId; }
		}

	#endregion

	#region Public Functions

		public GridRecord GetBaseRecordWithId(object id)
		{
			if (!GridRecord.IsRecordIdCandidate(id))
				return null;
			RecordStrategy strategy = this.strategy;
			if (strategy != null)
				return strategy.GetRecordWithId(this, recordIdName, id, recordType, recordSettingsIndex);
			return null;
		}

		public ArrayList SelectBase(RecordSelectCriteria selectCriteria)
		{
			RecordStrategy strategy = this.strategy;
			if (strategy != null)
				return strategy.Select(this, selectCriteria, recordType, recordSettingsIndex);
			return new ArrayList(0);
		}

		public virtual RecordCollection GetRecordCollection(RecordSelectCriteria selectCriteria)
		{
			return null;
		}

		/// <summary>
		/// Called to signal the table that one of its records has had a child changed.
		/// </summary>
		public void NotifyParentChanged(GridRecord record)
		{
			this.OnParentChildChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Brings the records of the source table that meet the criteria into this table. A record
		/// this table holds already (a form's copy of the data copies all of it) is not copied again.
		/// </summary>
		public void CopyRecords(RecordTable source, RecordSelectCriteria criteria)
		{
			foreach (GridRecord record in source.SelectBase(criteria))
				if (GetBaseRecordWithId(record.RecordId) == null)
					ImportRecord(record, false);
		}

		public GridRecord ImportRecord(GridRecord record, bool newRecord)
		{
			RecordStrategy strategy = this.strategy;
			if (strategy != null)
				return strategy.ImportRecord(record, this, recordType, recordSettingsIndex, newRecord);
			return null;
		}

		protected virtual void OnParentChildChanged(EventArgs e)
		{
			if (this.ParentChildChanged != null)
				this.ParentChildChanged(this, e);
		}

	#endregion


	#region Package Properties

	public DataTable Table 
	{
		get { return this.table; }
	}

	public IRecordDatabase Database
	{
		get { return this.database; }
	}

		public virtual int TableVersion
		{
			get { return 0; }
		}

		public int Count
		{
			get { return this.table.Rows.Count; }
		}
	#endregion

	#region Package Functions

		public virtual void EditCancelled(GridRecord record)
		{
			if (this.idIndex != null)
				this.idIndex.EditCancelled(record);

			foreach (IRecordIndex tableIndex in this.indexes) 
				tableIndex.EditCancelled(record);
					
			record.RaiseParentChanged();

			this.OnParentChildChanged(EventArgs.Empty);
		}

		public virtual void Search(ISearchCriteria request, object searchFilter)
		{
			this.Search(null, request, null, null, null, searchFilter);
		}

		public virtual void Search(RecordSelectCriteria criteria, ISearchCriteria request, string tablePrimaryKeyName, object tablePrimaryKeyValue, object items, object searchFilter)
		{
			if (request.ContinueSearch)
			{
				if (this.contactRecordTypeFields == null)
					this.contactRecordTypeFields = GridRecord.GetRecordFields(this);

				ArrayList recordList = SelectBase(criteria);
				foreach (GridRecord record in recordList)
				{
					if (!request.ContinueSearch)
						break;
					if (record != null)
						record.PerformSearch(request, this.contactRecordTypeFields, null, null, tablePrimaryKeyName, tablePrimaryKeyValue, items, searchFilter);
				}
			}
		}

	#endregion

	#region Private Functions

		protected void NotifyRecordChanged(GridRecord record, DataRowAction action)
		{
			TableRevisionChanged();
			this.database.SetDirty();

			if (record != null && action == DataRowAction.Change)
				record.MarkDirty();
		
			if (this.RecordChanged != null)
				this.RecordChanged(this, new RecordChangedArgs(record, action));
		}

	#endregion

	#region Event that gets triggered when the table's DataTable itself changes

		[NonSerialized]
		private EventHandler recordTableChanged;

		public event EventHandler RecordTableChanged
		{
			add { this.recordTableChanged += value; }
			remove { this.recordTableChanged -= value; }
		}

		private void NotifyRecordTableChanged(EventArgs e)
		{
			TableRevisionChanged();

			if (this.recordTableChanged != null)
				this.recordTableChanged(this, e);
		}

	#endregion
	
	#region RecordChanged event so users can fire appropriate display events and tools can easily respond to changes

		[field: NonSerialized]
		public event RecordChangedHandler RecordChanged;

	#endregion

	#region MasterRecordChanged and DetailRecordChanged events

		[field: NonSerialized]
		public event RecordChangedHandler MasterRecordChanged;

		protected void NotifyMasterRecordChanged(GridRecord record, DataRowAction action, int childCount)
		{
			if (this.MasterRecordChanged != null)
				this.MasterRecordChanged(this, new RecordChangedArgs(record, action, childCount));
		}

		[field: NonSerialized]
		public event RecordChangedHandler DetailRecordChanged;

		protected void NotifyDetailRecordChanged(GridRecord record, DataRowAction action, object parentRecordId, int parentKey)
		{
			if (this.DetailRecordChanged != null)
				this.DetailRecordChanged(this, new RecordChangedArgs(record, action, parentRecordId, parentKey));

			// also mark the parent as dirty
			if (action == DataRowAction.Change)
			{
				GridRecord parentRecord = GetBaseRecordWithId(parentRecordId);
				if (parentRecord != null)
					parentRecord.MarkDirty();
			}
		}

	#endregion
	
	#region RecordType property to label different record types

		/// <summary>
		/// RecordType is the type of contact this record is. Used to distinguish
		/// folders/containers from others of the same table. 0 is "generic record".
		/// </summary>
		public virtual int RecordType
		{
			get { return 0; }
		}

	#endregion

	#region Infrastructure for binding and named columns

		/// <summary>
		/// Retrieves the PropertyInfo for the given property based on column name
		/// </summary>
		public PropertyInfo GetPropertyInfo(string columnName)
		{
			if (propertyCache == null)
			{
				propertyCache = new Hashtable();
				InitializePropertyLookup();
			}

			return (PropertyInfo)propertyCache[columnName];
		}

		/// <summary>
		/// Retrieves the PropertyInfos for the given properties, based on column name
		/// </summary>
		public PropertyInfo[] GetPropertyInfo(params string[] columnNames)
		{
			PropertyInfo[] result = new PropertyInfo[columnNames.Length];
			for (int i = 0; i < columnNames.Length; i++)
				result[i] = GetPropertyInfo(columnNames[i]);
			return result;
		}

	#endregion       

	#region GetColumnIndex optimization

		/// <summary>
		/// This function replaces the standard DataColumn.Ordinal so that record classes can
		/// avoid an expensive function call when reading from the underlying dataset.
		/// </summary>
		public int GetColumnIndex(int dataField)
		{
			DataColumn column = GetDataColumn(dataField);
			if (column != null)
				return column.Ordinal;
			return -1;
		}

		public DataColumn GetDataColumn(int dataField)
		{
			try
			{
				DataColumn result = this.columnMappingTable[dataField];
				if (result == null)
				{
					result = BuildDataColumnMappingTable(table, dataField);
					this.columnMappingTable[dataField] = result;
				}
				return result;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public DataColumn GetOrdinalColumn()
		{
			return this.ordinalColumn;
		}

		/// <summary>The class of the table's records.</summary>
		public Type RecordClass
		{
			get { return this.recordType; }
		}
	#endregion

	#region Indexing functions

		public virtual IRecordIndex GetMatchingIndex(RecordSelectCriteria criteria)
		{
			if (this.indexes.Count == 0)
				return null;

			foreach (IRecordIndex index in this.indexes)
			{
				if (index.CanSelect(criteria))
					return index;
			}

			return null;
		}

		public void UpdateDataTables(DataTable table)
		{
			if (this.idIndex != null)
				this.idIndex.UpdateDataTable(table);

			foreach (IRecordIndex index in this.indexes)
				index.UpdateDataTable(table);
		}

		public void Reindex()
		{
			if (this.idIndex != null)
				this.idIndex.Reindex();

			foreach (IRecordIndex index in this.indexes)
				index.Rebuild();
		}

		public void InitializeIdIndex(DataTable table)
		{
			if (this.idIndex == null)
			{
				this.idIndex = new PrimaryKeyIndex(table);
				return;
			}
			this.idIndex.UpdateDataTable(table);
		}

		/// <summary>
		/// Retrieves the DataRow that matches the given primary key value. Primary key value will be 
		/// an integer, guid, or other "normal" raw value, or it will be an array of values if the primary
		/// key consists of more than one field
		/// </summary>
		/// <param name="table">Table containing record</param>
		/// <param name="primaryKeyValue">Primary key value</param>
		/// <returns>DataRow whose primary key matches the value given</returns>
		public virtual DataRow FindRowByPrimaryKey(DataTable table, object primaryKeyValue)
		{
			if (primaryKeyValue is Array)
			{
				// multi-column key, don't index
				return table.Rows.Find((object[])primaryKeyValue);
			}

			if (this.idIndex != null)
				return this.idIndex.Find(primaryKeyValue);
			
			return table.Rows.Find(primaryKeyValue);
		}

	#endregion

	#region Batching DataTable changes

		public void BeginLoadData()
		{
			this.batchingChanges = true;
			if (this.table != null)
				this.table.BeginLoadData();

			if (this.idIndex != null)
				this.idIndex.UpdateDataTable(null);

			foreach (ColumnValueIndex index in this.indexes)
				index.UpdateDataTable(null);
		}

		public void EndLoadData()
		{
			this.batchingChanges = false;

			if (this.table != null)
			{
				this.table.EndLoadData();

				if (this.idIndex != null)
					this.idIndex.UpdateDataTable(this.table);

				foreach (ColumnValueIndex index in this.indexes)
					index.UpdateDataTable(this.table);
			}
		}

		public void AddUniqueKeyIndex(string column)
		{
			ColumnValueIndex index = new ColumnValueIndex(column, this.table);
			this.indexes.Add(index);
		}

		public void CreateRecordLookupTable(Hashtable recordTable)
		{
			DataRowCollection rows;
			int rowCount, counter;
			DataRow row = null;

			if (this.table != null)
			{
				rows = this.table.Rows;

				rowCount = rows.Count;
				for (counter = 0; counter < rowCount; counter++)
				{
					row = rows[counter];
					recordTable[row] = counter;
				}
			}
		}

		public ArrayList GetAllTableRecords()
		{
			RecordStrategy strategy = this.strategy;
			if (strategy != null)
				return strategy.GetAllTableRecords(this, recordType, recordSettingsIndex);
			else
				return new ArrayList(0);
		}

	#endregion

	#region Record notification batching

		public void BeginAddingNewRecord()
		{
			this.batchingNotifications = true;
		}

		public void CompleteAddingNewRecord()
		{
			this.batchingNotifications = false;
			ArrayList bindLists = new ArrayList(this.delayedDataViewChangeArgsBindingLists);
			ArrayList itemChangedArgs = new ArrayList(this.delayedDataViewChangedArgs);
			this.delayedDataViewChangeArgsBindingLists.Clear();
			this.delayedDataViewChangedArgs.Clear();
			int count = bindLists.Count;
			for (int i = 0; i < count; i++)
			{
				DataViewRecordList bindingList = (DataViewRecordList)bindLists[i];
				ListChangedEventArgs args = (ListChangedEventArgs)itemChangedArgs[i];
				bindingList.DelayedDataViewChanged(args);
			}
		}

		public virtual void DelayedDataViewChangeNotification(DataViewRecordList bindingList, ListChangedEventArgs args)
		{
			this.delayedDataViewChangeArgsBindingLists.Add(bindingList);
			this.delayedDataViewChangedArgs.Add(args);	
		}

	#endregion
	#region Protected Functions

		protected void BuildRecordLookupTable(DataRow row)
		{
			if (this.idIndex != null)
				this.idIndex.RowAdded(row);
		}

		protected void SetupEventHandlers()
		{
			if (this.table != null)
			{
				this.table.RowChanged += new DataRowChangeEventHandler(this.RowChanged);
				this.table.RowDeleting += new DataRowChangeEventHandler(this.RowChanged);
				this.table.RowDeleted += new DataRowChangeEventHandler(this.RowDeleted);
				this.table.ColumnChanged += new DataColumnChangeEventHandler(this.ColumnChanged);
			}
		}

		protected void RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action != DataRowAction.Nothing && e.Action != DataRowAction.Commit)
			{
				if (e.Row.RowState != DataRowState.Detached)
				{
					GridRecord record = GetBaseRecord(e.Row, e.Action == DataRowAction.Add || e.Action == DataRowAction.Rollback);
					NotifyRecordChanged(record, e.Action);
				}
				else 
					TableRevisionChanged();

				OnDataChanged();
			}
		}

		
		// The data changed once more when a deleted row is gone, for those that read it again.
		private void RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			OnDataChanged();
		}

		protected virtual GridRecord GetBaseRecord(DataRow row, bool byHand)
		{
			GridRecord result = strategy.GetRecord(row);
			if (result == null)
				result = CreateRecordObject(row, !byHand);
			return result;
		}

		protected GridRecord CreateRecordForCommitRow(DataRow row)
		{
			return this.strategy.CreateRecord(row, recordType, recordSettingsIndex, null, true);
		}

		protected virtual GridRecord CreateRecordObject(DataRow row, bool isNew)
		{
			return this.strategy.CreateRecord(row, recordType, recordSettingsIndex, null, isNew);
		}


		/// <summary>
		/// Allows subclasses to respond to data row changes here
		/// </summary>
		protected virtual void OnDataChanged()
		{ }



		protected void SetTable(DataTable value)
		{
			if (this.table != null)
			{
				this.table.RowChanged -= new DataRowChangeEventHandler(this.RowChanged);
				this.table.RowDeleting -= new DataRowChangeEventHandler(this.RowChanged);
				this.table.RowDeleted -= new DataRowChangeEventHandler(this.RowDeleted);
				this.table.ColumnChanged -= new DataColumnChangeEventHandler(this.ColumnChanged);
			}

			this.table = value;
			SetupEventHandlers();

			UpdateDataTables(this.table);
			InitColumnMappingTable();
			InitTableKeyColumns();

			if (this.table != null && this.parentColumnName != null)
				this.parentColumn = this.table.Columns[this.parentColumnName];

			NotifyRecordTableChanged(EventArgs.Empty);
		}

		protected void InitColumnMappingTable()
		{
			columnMappingTable = new DataColumn[ColumnMappingTableSize];
		}

		/// <summary>
		/// Customize this function in your table class to build appropriate columns for your
		/// table class
		/// </summary>
		protected virtual DataColumn BuildDataColumnMappingTable(DataTable table, int dataField)
		{
			return null;
		}

		protected void TableRevisionChanged()
		{
			if (this.tableRevision < long.MaxValue)
				this.tableRevision += 1;
			else
				this.tableRevision = long.MinValue;
		}

		protected void InitTableKeyColumns()
		{
			if (this.table != null)
				this.ordinalColumn = this.table.Columns["GUIDtableORDINAL"];
		}

		/// <summary>
		/// Builds a lookup table for each DataColumn's PropertyInfo
		/// </summary>
		protected void InitializePropertyLookup()
		{
			GridRecord.GetPropertyLookupInfoForRecordType(propertyCache, recordType);
		}

		protected void SetParentColumn(string columnName)
		{
			this.parentColumnName = columnName;
			if (columnName != null && this.table != null)
				this.parentColumn = this.table.Columns[this.parentColumnName];
		}

		/// <summary>The column that holds a record's parent id; null when the table has none.</summary>
		public DataColumn ParentColumn
		{
			get { return this.parentColumn; }
		}

	#endregion

	#region Properties

		public ArrayList Indexes
		{
			get { return this.indexes; }
			set { this.indexes = value; }
		}

		public string TableName
		{
			get { return this.table.TableName; }
		}

		public long TableRevision
		{
			get { return this.tableRevision; }
		}

		public bool HaveRecordNotificationSubscribers
		{
			get { return this.DetailRecordChanged != null; }
		}

		public RecordStrategy.RecordDescriptor RecordSettingsIndex
		{
			get { return this.recordSettingsIndex; }
			set { this.recordSettingsIndex = value; }
		}

		/// <summary>
		/// By returning TRUE, tables can delay the delivery of data view change notifications to their
		/// bindlists until after a complete batch of notifications is performed. For tables, by implementing
		/// this property, we can ensure that we don't trigger lots of resorts for each and every notification
		/// of new rows.
		/// </summary>
		public bool DelayDataViewChangedEventHandling
		{
			get { return this.batchingNotifications; }
		}

		protected virtual int ColumnMappingTableSize 
		{ 
			get 
			{ 
				if (table == null)
					return 1;
				return table.Columns.Count; 
			} 
		}

	#endregion

	#region Event Handlers

		private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (this.parentColumn != null && e.Column.Equals(this.parentColumn) && !this.batchingChanges)
			{
				GridRecord record = GetBaseRecord(e.Row, false);
				if (record != null)
					record.RaiseParentChanged();
				NotifyParentChanged(record);
			}
		}

	#endregion
}

public class PrimaryKeyIndex
{
	#region Private Fields
		
		private DataTable table = null;
		private DataColumn indexColumn = null;

		private int indexColumnIndex = -1;

		private Hashtable indexedRowHashTable = new Hashtable();

	#endregion
	
	#region Constructors

		public PrimaryKeyIndex(DataTable table)
		{
			UpdateDataTable(table);
		}

	#endregion

	#region Public Functions

		public DataRow Find(object value)
		{
			return (DataRow)this.indexedRowHashTable[value];
		}

		public void UpdateDataTable(DataTable value)
		{
			if (this.table != null)
			{
				this.table.ColumnChanging -= new DataColumnChangeEventHandler(this.ColumnChanging);
				this.table.RowDeleting -= new DataRowChangeEventHandler(this.RowDeleted);
				this.table.RowChanged -= new DataRowChangeEventHandler(this.RowChanged);
			}

			this.table = value;

			if (value != null)
			{
				value.ColumnChanging += new DataColumnChangeEventHandler(this.ColumnChanging);
				value.RowDeleting += new DataRowChangeEventHandler(this.RowDeleted);
				value.RowChanged += new DataRowChangeEventHandler(this.RowChanged);

				this.indexColumn = value.PrimaryKey[0];
				this.indexColumnIndex = this.indexColumn.Ordinal;
			}

			RebuildIndex();
		}

		public void Reindex()
		{
			RebuildIndex();
		}

		/// <summary>
		/// Called only when a row is first added to a table (before insertion),
		/// let's us preemptively add rows, which is necessary to resolve situations 
		/// where you have overlapping parent/child ancestry.
		/// </summary>
		internal void RowAdded(DataRow row)
		{
			if (this.table == null && this.indexColumnIndex >= 0)
				IndexRow(row, row[this.indexColumnIndex]);
		}

		public void EditCancelled(GridRecord record)
		{
			// rebuild this row's index if necessary
			DataRowRecord recordBase2 = record as DataRowRecord;
			if (recordBase2 != null)
			{
				DataRow row = recordBase2.DataRow;

				object recordId = record.RecordId;
				DataRow indexedRow = Find(recordId);

				if (indexedRow == null || indexedRow.Equals(row) == false)
				{
					RemoveRow(row);
					IndexRow(row, recordId);
				}
			}
		}

	#endregion

	#region Functions

		protected void RebuildIndex()
		{
			this.indexedRowHashTable.Clear();
			if (this.table != null)
			{
				object keyvalue;
				foreach (DataRow row in this.table.Rows)
				{
					keyvalue = row[this.indexColumn];
					IndexRow(row, keyvalue);
				}
			}
		}

		protected void IndexRow(DataRow row, object keyValue)
		{
			this.indexedRowHashTable[keyValue] = row;
		}

		protected void UnindexRow(DataRow row, object keyValue)
		{
			this.indexedRowHashTable.Remove(keyValue);
		}

		protected void RemoveRow(DataRow row)
		{
			ArrayList removeList = new ArrayList();
			foreach (DictionaryEntry item in this.indexedRowHashTable)
			{
				if (row.Equals(item.Value))
					removeList.Add(item.Key);
			}

			foreach (object removeKey in removeList)
				this.indexedRowHashTable.Remove(removeKey);
		}

		private void ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			// remove old key, set new key
			if (e.Column.Equals(this.indexColumn))
			{
				UnindexRow(e.Row, e.Row[e.Column]);
				switch (e.Row.RowState)
				{
					case DataRowState.Deleted:
					case DataRowState.Detached:
						break;
					default:
						IndexRow(e.Row, e.ProposedValue);
						break;
				}
			}
		}

		private void RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Delete)
				UnindexRow(e.Row, e.Row[this.indexColumn]);
		}

		/// <summary>
		/// RowChanged adds a newly added row to the index; after a commit or rollback it indexes the row
		/// again, or removes it when the row ended up deleted or detached.
		/// </summary>
		private void RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Add)
			{
				IndexRow(e.Row, e.Row[this.indexColumn]);
			}
			else if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
			{
				if (e.Row != null)
				{
					switch (e.Row.RowState)
					{
						case DataRowState.Added:
						case DataRowState.Unchanged:
						case DataRowState.Modified:
						{
							IndexRow(e.Row, e.Row[this.indexColumn]);
							break;
						}
						case DataRowState.Deleted:
						case DataRowState.Detached:
							RemoveRow(e.Row);
							break;
					}
				}
			}
		}

	#endregion

	#region Properties

		/// <summary>
		/// Retrieves the DataTable against which this table index refers (read only to prevent table indexes from being
		/// used against different DataTables with the same columns, potentially overwriting an
		/// existing index)
		/// </summary>
		public DataTable Table
		{
			get { return this.table; }
		}

	#endregion
}

public class ColumnValueIndex : IRecordIndex
{
	#region Private Fields
		
		private string keyColumnName = null;
		private int keyColumnIndex;
		private DataTable table;
		private Hashtable indexedRowHashTable = new Hashtable();

	#endregion
	
	#region Constructors

		/// <summary>
		/// Constructor with DataTable to index against. See also UpdateDataTable
		/// </summary>
		/// <param name="keyColumnName">Column by which to index rows. Several rows may share
		/// the same value for this column.</param>
		/// <param name="value">DataTable containing the keys and rows to index</param>
		public ColumnValueIndex(string keyColumnName, DataTable value)
		{
			this.keyColumnName = keyColumnName;
			UpdateDataTable(value);
		}

	#endregion

	#region Public Functions

		public virtual bool CanSelect(RecordSelectCriteria criteria)
		{
			if (criteria == null)
				return false;

			if (criteria.HasSingleFilter)
			{
				Dalriza.Record.RecordSelectFilter filter = (Dalriza.Record.RecordSelectFilter)criteria.Filters[0];
				if (filter.FieldName == keyColumnName &&
					filter.Operator == RecordFilterOperator.Equal)
				{
					return true;
				}
			}

			return false;
		}

		public virtual ICollection Select(RecordSelectCriteria criteria)
		{
			if (criteria == null)
				return null;
			else 
			{
				ICollection result = RetrieveRows(criteria.GetFilter(0).Value);
				if (result != null)
				{
					bool valid = true;
					foreach (DataRow row in result)
					{
						if (row == null || row.Table != this.table || row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
						{
							valid = false;
							break;
						}
					}
					if (valid)
						return result;
					return null;
				}
				{
					DataRow[] empty = new DataRow[0];
					return empty;
				}
			}
		}

		/// <summary>
		/// Indexes the given DataTable, replaces whatever table was here before. Do not
		/// share table indexes across table indexed for the same set of columns.
		/// </summary>
		/// <param name="value"></param>
		public virtual void UpdateDataTable(DataTable value)
		{
			if (this.table != null)
			{
				this.table.ColumnChanging -= new DataColumnChangeEventHandler(this.ColumnChanging);
				this.table.RowDeleting -= new DataRowChangeEventHandler(this.RowDeleted);
				this.table.RowChanged -= new DataRowChangeEventHandler(this.RowChanged);
			}

			this.table = value;

			if (value != null)
			{
				value.ColumnChanging += new DataColumnChangeEventHandler(this.ColumnChanging);
				value.RowDeleting += new DataRowChangeEventHandler(this.RowDeleted);
				value.RowChanged += new DataRowChangeEventHandler(this.RowChanged);

				this.keyColumnIndex = value.Columns[keyColumnName].Ordinal;
			}

			Reindex();
		}

		public virtual void Rebuild()
		{
			Reindex();
		}

		public void EditCancelled(GridRecord record)
		{
			DataRowRecord recordBase2 = record as DataRowRecord;
			if (recordBase2 != null)
			{
				DataRow row = recordBase2.DataRow;

				object recordId = row[this.keyColumnIndex];
				ICollection indexedRows = this.RetrieveRows(recordId);
				bool containsRow = false;
				foreach (DataRow r in indexedRows)
					if (r.Equals(row))
					{
						containsRow = true;
						break;
					}
				if (containsRow == false)
				{
					RemoveRow(row);
					IndexRow(row, row[this.keyColumnIndex]);
				}
			}
		}

	#endregion

	#region Functions

		protected void Reindex()
		{
			this.indexedRowHashTable.Clear();
			if (this.table != null)
			{
				object keyvalue;
				foreach (DataRow row in this.table.Rows)
				{
					keyvalue = row[this.keyColumnIndex];
					IndexRow(row, keyvalue);
				}
			}
		}

		protected ICollection RetrieveRows(object keyValue)
		{
			HybridDictionary container = (HybridDictionary)this.indexedRowHashTable[keyValue];
			if (container != null)
			{
				return container.Keys;
			}
			return null;
		}

		protected void IndexRow(DataRow row, object keyValue)
		{
			HybridDictionary container = (HybridDictionary)this.indexedRowHashTable[keyValue];
			if (container == null)
			{
				container = new HybridDictionary();
				this.indexedRowHashTable[keyValue] = container;
			}
			if (container.Contains(row) == false)
				container.Add(row, true);
		}

		protected void UnindexRow(DataRow row, object keyValue)
		{
			HybridDictionary container = (HybridDictionary)this.indexedRowHashTable[keyValue];
			if (container != null)
			{
				container.Remove(row);
			}
		}

		protected void RemoveRow(DataRow row)
		{
			foreach (HybridDictionary container in this.indexedRowHashTable.Values)
			{
				container.Remove(row);
			}
		}

		private void ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			// remove old key, set new key
			if (e.Column.Ordinal == this.keyColumnIndex)
			{
				UnindexRow(e.Row, e.Row[e.Column]);
				IndexRow(e.Row, e.ProposedValue);
			}
		}

		private void RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Delete)
				UnindexRow(e.Row, e.Row[this.keyColumnIndex]);
		}

		/// <summary>
		/// RowChanged adds a newly added row to the index; after a commit or rollback it indexes the row
		/// again, or removes it when the row ended up deleted or detached. A row is only added once
		/// for each key value.
		/// </summary>
		private void RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Add)
			{
				IndexRow(e.Row, e.Row[this.keyColumnIndex]);
			}
			else if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Commit)
			{
				if (e.Row != null)
				{
					switch (e.Row.RowState)
					{
						case DataRowState.Added:
						case DataRowState.Unchanged:
						case DataRowState.Modified:
						{
							IndexRow(e.Row, e.Row[this.keyColumnIndex]);
							break;
						}
						case DataRowState.Deleted:
						case DataRowState.Detached:
							RemoveRow(e.Row);
							break;
					}
				}
			}
		}

	#endregion
}
