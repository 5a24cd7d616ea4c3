using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

/// <summary>
/// This class is effectively a recoded version of System.Data.DataView,
/// but significantly modified to satisfy our needs.
/// </summary>
public abstract class DataViewRecordList : RecordCollection
{
	protected DataColumn[] PrimaryKeyColumns;
	protected virtual GridRecord CreateRecord(DataRowView row) { return (GridRecord)Activator.CreateInstance(GetRecordComponentType(), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { row.Row }, null); }		

	protected DataView dataView = null;

	protected bool isLoading = false;
	protected bool isAddingNewRecord = false;
	protected bool isSettingRowFilter = false;
	protected bool isRefreshing = false;
	protected bool isSettingSort = false;
	protected Dalriza.Record.RecordSelectCriteria baseCriteria = new Dalriza.Record.RecordSelectCriteria(true);
	protected Dalriza.Record.RecordSelectCriteria userCriteria = new Dalriza.Record.RecordSelectCriteria(true);
	protected int maxOrdinal = 0;
	protected Hashtable rowToRecordMap = new Hashtable();
	protected bool isAddingRow = false;
	protected bool updateFlag = false;

///////////////////////////////////////////////////////////////////////////////////////////////////
// Constructors
//

	public DataViewRecordList()
	{
		
	}

///////////////////////////////////////////////////////////////////////////////////////////////////
// Methods
//
	public virtual void SetDataView(System.Data.DataView newDataView)
	{
		if (newDataView == null)
			throw new ArgumentException("null arg", "newDataView");

		if(dataView != null)
			dataView.ListChanged -= new ListChangedEventHandler(DataViewChangedEventHandler);
		
		dataView = newDataView;
		
		if (dataView != null)
		{
			PrimaryKeyColumns = dataView.Table.PrimaryKey;
			InitializeRowFilters();
			InitializeSort();
			InitializeFromDataView();
			dataView.ListChanged += new ListChangedEventHandler(DataViewChangedEventHandler);
		}
		else
		{
			InnerList.Clear();
			itemHash.Clear();
			rowToRecordMap.Clear();
		}
	}

	/// <summary>Fills the list from the data view the database gave it (nothing before it has one).</summary>
	public void Initialize()
	{
		if (dataView != null)
			SetDataView(dataView);
	}

	public virtual void AddSort(string fieldName, bool ascending)
	{
		userCriteria.AddSort(new Dalriza.Record.RecordSelectSort(fieldName, ascending));
	}

	public virtual void RemoveSort(string fieldName)
	{
		userCriteria.SelectSortRemove(fieldName);
	}

	public virtual void AddSelectCriteria(Dalriza.Record.RecordSelectCriteria criteria)
	{
		userCriteria.AddCriteria(criteria);
	}

	public virtual void RemoveSelectCriteria(string name)
	{
		userCriteria.SelectCriteriaRemove(name);
	}
	public virtual void ClearSelectCriteria()
	{
		userCriteria.SelectCriteriaClear();
	}

	public virtual Dalriza.Record.RecordSelectCriteria GetSelectCriteria(string name)
	{			
		foreach(Dalriza.Record.RecordSelectCriteria c in userCriteria.Criteria)
		{
			if (c.Name == name)
				return c;
		}				
		return null;
	}

	/// <summary>The criteria the list's owner set (its row filter): a new record takes their equality values.</summary>
	public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
	{
		return userCriteria;
	}

///////////////////////////////////////////////////////////////////////////////////////////////////
// Overrides of IBindingList
//
	/// <summary>
	/// Returns a list name that the data source list can provide.
	/// </summary>
	/// <param name="listAccessors">An array of PropertyDescriptor objects, 
	/// the list or properties for which to return the list name. 
	/// This can be a null reference (Nothing in Visual Basic). 
	/// In this case, return the name of the list that this data source list returns.</param>
	/// <returns>The name of the list that the data source list can provide, otherwise, 
	/// String.Empty if no list name is available.
	/// </returns>
	public override string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
	{		
		if (dataView != null)
			return dataView.Table.TableName;
		else
			return String.Empty;
	}

	/// <summary>
	/// Adds the System.ComponentModel.PropertyDescriptor to the indexes used for
	/// searching.
	/// </summary>
	/// <param name="property">The System.ComponentModel.PropertyDescriptor to add
	/// to the indexes used for searching.</param>
	/// <exception cref="System.NotSupportedException">This property descriptor is not
	/// supported.</exception>
	public override void AddIndex(System.ComponentModel.PropertyDescriptor property)
	{
		if (dataView != null)
			((IBindingList)dataView).AddIndex(property);
	}

	/// <summary>
	/// Removes the System.ComponentModel.PropertyDescriptor from the indexes used for
	/// searching.
	/// </summary>
	/// <param name="property">The System.ComponentModel.PropertyDescriptor to remove
	/// from the indexes used for searching.</param>
	/// <exception cref="System.NotSupportedException">The method is not supported.</exception>
	public override void RemoveIndex(System.ComponentModel.PropertyDescriptor property)
	{
		if (dataView != null)
			((IBindingList)dataView).RemoveIndex(property);
	}
///////////////////////////////////////////////////////////////////////////////////////////////////
// Record operations
	/// <summary>
	/// Adds a new record to the collection.
	/// </summary>
	/// <returns>The newly-created record, or null if an error occured, or the
	/// creation operation was cancelled in some way.</returns>
	public override GridRecord AddNewRecord(bool fireListChanged)
	{
		DataRowRecord result = null;
		DataRowView rowView = null;
		bool rowAdded = false;

		isAddingNewRecord = true;
		try
		{
			rowView = dataView.AddNew();
			result = InitializeRecordFromRow(rowView, true);

			if (result != null)
			{
				InnerList.Add(result);
				
				AdjustNewRecord(result);
				
				if (rowView != null)
				{
					IRecordTable dbTable = DatabaseTable;
					if (dbTable != null)
						dbTable.BeginAddingNewRecord();
					try
					{
						rowView.EndEdit();
					}
					finally
					{
						if (dbTable != null)
							dbTable.CompleteAddingNewRecord();
					}
				}

				result.PerformConsistencyCheck();

				if (result.SyncWithView(dataView))
					rowAdded = true;
				else
				{
					InnerList.Remove(result);							
					itemHash.Remove(result.RecordId);
					rowToRecordMap.Remove(result.DataRow);
				}
			}
			else
			{
				rowView.CancelEdit();
			}  
		}
		finally
		{
			isAddingNewRecord = false;
		}

		if (rowAdded && !PerformInternalSort(fireListChanged))
		{
			if(fireListChanged)
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, InnerList.IndexOf(result)));
		}

		return result;
	}

	public virtual void DelayedDataViewChanged(ListChangedEventArgs e)
	{			
		DataViewChangedEventHandler(this, e);
	}

///////////////////////////////////////////////////////////////////////////////////////////////////
// Internals - virtual methods
//
	protected int IndexOfRecord(GridRecord item)
	{
		return InnerList.IndexOf(item);
	}		

	protected override object AddNew()
	{
		throw new NotSupportedException();
	}
	
	protected override System.ComponentModel.PropertyDescriptorCollection GetInitialItemProperties(PropertyDescriptor[] listAccessors)
	{
		if (dataView != null)
		{
			DataTable dataTable = dataView.Table;
        int columnCount = dataTable.Columns.Count;
			PropertyDescriptor[] dataViewPropertyDescriptors = new PropertyDescriptor[columnCount];
			Type recordType = GetRecordComponentType();

        for (int i = 0; i < columnCount; i++)
				dataViewPropertyDescriptors[i] = new DataRowRecord.ColumnPropertyDescriptor(recordType, dataTable.Columns[i]);

			return new PropertyDescriptorCollection(dataViewPropertyDescriptors);
		}
		else
			return new PropertyDescriptorCollection(null);
	}

	protected override void RefreshImpl()
	{
		isRefreshing = true;
		isRefreshing = false;
		SetDataView(dataView);
	}

	protected virtual void InitializeRowFilters()
	{
    string filter = userCriteria.Where();
    SetRowFilter(filter, false);
	}

	protected virtual void InitializeSort()
	{
		string sort = userCriteria.OrderBy();
     SetSort(sort, false);
	}

	protected virtual void SetRowFilter(string newRowFilter, bool rebuildData)
	{
		if (isSettingRowFilter)
			return;

		if (newRowFilter == null)
			newRowFilter = String.Empty;

		string baseQuery = baseCriteria.Where();
		if(baseQuery.Length > 0)
		{					
			if(newRowFilter.Length > 0)
				newRowFilter = String.Format("({0}) and ({1})", newRowFilter, baseQuery);
			else
				newRowFilter = baseQuery;
		}

		isSettingRowFilter = true;
		
		try
		{
			if (dataView.RowFilter != newRowFilter)
			{
				dataView.RowFilter = newRowFilter;
				if (rebuildData)
					InitializeFromDataView();
			}					
		}
		finally
		{
			isSettingRowFilter = false;
		}
	}

	protected virtual void SetSort(string newSort, bool rebuildData)
	{			
		if (isSettingSort)
			return;
		
		if (newSort == null)
			newSort = String.Empty;									

		string baseSort = baseCriteria.OrderBy();
		if (baseSort != null && baseSort.Length > 0)
		{ 
			if (newSort.Length > 0)
				newSort = baseSort + ", " + newSort;
			else
				newSort = baseSort;
		}
		
		if (ComponentDescriptor.HasDataViewIdPropertyName)
		{// It's possible that the entity contains an explicit "ID" property.
		 // This generally happens when the record has a multiple-column primary key
		 // with no implicit 'ID' column, but wants to provide a unique identifier for
		 // the record anyway.

			if(newSort.Length > 0)
				newSort = String.Format("{0}, {1} asc", newSort, ComponentDescriptor.DataViewIdPropertyName);
			else
				newSort = String.Format("{0} asc", ComponentDescriptor.DataViewIdPropertyName);
		}						

		isSettingSort = true;
		
		try
		{
			if (dataView.Sort != newSort)
			{					
				dataView.Sort = newSort;
				if (rebuildData)
					InitializeFromDataView();
			}
		}
		finally
		{
			isSettingSort = false;
		}
	}

	protected override bool PerformInternalSort(bool fireListChanged)
	{
		if(IsUpdateSuspended())
			return false;

		if(InnerList.Count != dataView.Count)
		{
			if(PerformingUpdate)
			{
				performingConsistencyCheckNeededToSynchronizedListWithDataView = true;
				return false;
			}
			return false;
		}

		int count = dataView.Count;
		int r;
		bool changed = false;

		int ordinalIndex = 0;
		for(r = 0; r < count; r++)
		{
			DataRowRecord record = FindMatchingRecord(dataView[r], true);				
			if (record != null)
			{
				if (InnerList[ordinalIndex] != record)
				{
					InnerList[ordinalIndex] = record;
					changed = true;
				}
				ordinalIndex++;
			}								
		}

		if (changed)
		{
			if (fireListChanged)
			{
				OnListChanged(RecordCollection.Reset);
				return true;
			}
		}

		return false;
	}		

	protected virtual void InitializeFromDataView()
	{
		if(dataView == null)
			return;
						
		ArrayList nextList = new ArrayList();

		// Start marking the records as unloaded
		foreach (DataRowRecord record in InnerList)
			record.ClearDataRowViewIndex();

		maxOrdinal = 0;

		bool ranIntoConstraintConflicts = false;
		ClearVisibilityCache();

		foreach (DataRowView dataRowView in dataView)
		{
			GridRecord record = null;
			try
			{
				record = InitializeRecordFromRow(dataRowView, false);
				if (record != null)
				{
					// Add the record to the what will become our new InnerList
					nextList.Add(record);
					maxOrdinal = Math.Max(maxOrdinal, record.GetOrdinal());
				}
			}
			catch (ArgumentException ex)
			{
				if (!ranIntoConstraintConflicts)
				{
					ErrorHandler.DisplayException(ex, false);
					ranIntoConstraintConflicts = true;
				}
			}
		} // end foreach

		bool containsStaleDataRowViews = false;		
		foreach (DataRowRecord record in InnerList)
		{
			if (!record.IsValid)
			{
				containsStaleDataRowViews = true;
				break;
			}
			if(!record.StillLoaded)
			{
				itemHash.Remove(record.RecordId);
				DataRow dataRow = record.DataRow;
				if(dataRow != null)
					rowToRecordMap.Remove(dataRow);
			}	
		}

		InnerList.Clear();
		InnerList.AddRange(nextList);

		if (containsStaleDataRowViews)
		{
			rowToRecordMap.Clear();
			TrimDataViewRecordIndexes();
		}

		PerformInternalSort(false);
		OnListChanged(RecordCollection.Reset);
	}

	protected override void OnClear()
	{
		base.OnClear ();
		
		if (dataView != null)
			((IList)dataView).Clear();
	}

	protected virtual void DataViewChangedEventHandler(object sender, ListChangedEventArgs e)
	{
		if (isSettingRowFilter || isAddingNewRecord || isRefreshing)
			return;

		IRecordTable dbTable = DatabaseTable;
		if(dbTable != null)
		{
			if(dbTable.DelayDataViewChangedEventHandling)
			{
				dbTable.DelayedDataViewChangeNotification(this, e);
				return;
			}
		}

		if (PerformingUpdate)
		{
			switch(e.ListChangedType)
			{
				case ListChangedType.Reset:
				case ListChangedType.ItemAdded:
				case ListChangedType.ItemDeleted:
				case ListChangedType.ItemMoved:
					performingConsistencyCheckNeededToSynchronizedListWithDataView = true;
					break;
				case ListChangedType.PropertyDescriptorAdded:
				case ListChangedType.PropertyDescriptorDeleted:
				case ListChangedType.PropertyDescriptorChanged:
					performingConsistencyCheckNeededToSynchronizedListWithDataView = true;
					break;
			}

			if (dataView.Count != InnerList.Count)
			{
				performingConsistencyCheckNeededToSynchronizedListWithDataView = true;
				return;
			}
		}
		else
		{
			if (dataView.Count != InnerList.Count)
			{
				bool refresh = true;

				switch(e.ListChangedType)
				{
					case ListChangedType.ItemAdded:
					case ListChangedType.ItemDeleted:
					case ListChangedType.Reset:
						refresh = false;
						break;
				} // end switch

				if (refresh)
				{
					RefreshImpl();
					return;
				} // end if
			}

			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					this.isAddingRow = true;
					try
					{
						bool preexists = false;

						DataRowView newDataRowView = dataView[e.NewIndex];
						if (newDataRowView != null)
						{
							DataRowRecord tmp1;
							tmp1 = FindMatchingRecord(newDataRowView, false);
							if (tmp1 != null)
								preexists = true;

							tmp1 = InitializeRecordFromRow(newDataRowView, false);
							if (tmp1 != null)
								InnerList.Add(tmp1);

							if (!PerformInternalSort(true) && !preexists)
								OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, IndexOfRecord(tmp1), -1));
						}
					}
					finally
					{
						this.isAddingRow = false;
					}
					break;

				case ListChangedType.ItemChanged:
					if(DesignMode)
					{
						GridRecord item = FindMatchingRecord(dataView[e.NewIndex], true);
						if (item != null)
						{
							// blow away any cached record version
							if (ClearVisibilityCache(item))
								OnRecordVisibilityChanged(EventArgs.Empty);
						}
					}
					
					// Don't report changes made by this instance.
					if (!this.isAddingRow)
					{
						if (SuppressListChangedEvents)
							OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, -1, -1));
						else
						{
							int index = FindMatchingRecordIndex(dataView[e.NewIndex]);
							OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index, -1));
						}
					}
					break;

				case ListChangedType.ItemDeleted:
					ClearVisibilityCache();
					SetDataView(dataView);
					break;

				case ListChangedType.ItemMoved:
					ApplyListChange(e.ListChangedType, e.NewIndex, e.OldIndex);
					PerformInternalSort(true);
					break;

				case ListChangedType.PropertyDescriptorAdded:
					OnListChanged(e);
					break;

				case ListChangedType.PropertyDescriptorDeleted:
					OnListChanged(e);
					break;

				case ListChangedType.PropertyDescriptorChanged:
					OnListChanged(e);
					break;

				case ListChangedType.Reset:
					ClearVisibilityCache();
					SetDataView(dataView);
					break;
			}

			// now check sync
			if (dataView.Count != Count && !this.isAddingRow)
			{
				SetDataView(dataView);
			}
		}
	}

	protected virtual DataRowRecord InitializeRecordFromRow(DataRowView dataRowView, bool tryToReloadFromDataRowsToRecordsMap)
	{
		DataRowRecord result = null;

		if (!tryToReloadFromDataRowsToRecordsMap)
		{
			// We don't want duplicates, so first let's try to find it in the true collection (no optimizations)
			result = FindMatchingRecord(dataRowView, true);
		}

		if (result != null)
		{
			result.ParentCollection = this;				
			result.ResetDataRowView(dataRowView);
			itemHash[result.RecordId] = result;
		}
		else if (dataRowView.Row != null && dataRowView.Row.Table != null && dataRowView.Row.Table.DataSet != null)
		{
			result = (DataRowRecord)CreateRecord(dataRowView, tryToReloadFromDataRowsToRecordsMap);
		}
		else
		{   // Very common mistake is to allow a bindable collection to be Dispose()ed while still in use
			if (dataRowView.Row == null)
				throw new ArgumentException(String.Format("Missing DataRow. If you've Disposed the data class wrapping the DataView, the problem is here.", true, false, false, GetType().ToString()));
			
			else if (dataRowView.Row.Table == null)
				throw new ArgumentException(String.Format("Missing DataTable. If you've Disposed the data class wrapping the DataView, the problem is here.", false, true, false, GetType().ToString()));
			
			else if (dataRowView.Row.Table.DataSet == null)
				throw new ArgumentException(String.Format("Missing DataSet. If you've Disposed the data class wrapping the DataView, the problem is here.", false, false, true, GetType().ToString()));
		}

		if(result != null)
			rowToRecordMap[dataRowView.Row] = result;
		return result;
	}

	protected virtual GridRecord CreateRecord(DataRowView newRowView, bool attemptToRetrieveFromRecordHash)
	{			
     	GridRecord record = CreateRecord(newRowView);

		itemHash[record.RecordId] = record;
		return record;
	}

	protected virtual object GetRecordId(DataRowView dataRowView)
	{
		try
		{
			object val = dataRowView.Row[PrimaryKeyColumns[0]];
			if(val is DBNull)
				return null;
			else
				return val;
		}
		catch {}
		return null;
	}
	protected virtual object GetRecordId(DataRow dataRow)
	{
		try
		{
			object val = dataRow[PrimaryKeyColumns[0]];
			if(val is DBNull)
				return null;
			else
				return val;
		}
		catch {}
		return null;
	}

	protected virtual DataRowRecord FindMatchingRecord(DataRowView item, bool attemptToRetrieveFromRecordHash)
	{
		if( item == null || item.Row == null)
			return null;
		
		DataRowRecord result = (DataRowRecord)rowToRecordMap[item.Row];
		if (result == null)
		{
			object id = GetRecordId(item);
			if (id != null)
				result = (DataRowRecord)itemHash[id];

			if (result != null && result.Matches(item) && result.RecordId.Equals(id))
				rowToRecordMap[item.Row] = result;
			else if(attemptToRetrieveFromRecordHash || result != null)
			{
				foreach (DataRowRecord record in InnerList)
				{
					if (record.Matches(item))
					{
						TrimDataViewRecordIndexes();
						rowToRecordMap[item.Row] = record;
						return record;
					}
				}
			}				
		}

		return result;
	}

	protected virtual GridRecord FindMatchingRecord(DataRow dataRow)
	{
		DataRowRecord result =	(DataRowRecord)rowToRecordMap[dataRow];
		if(result == null)
		{
			object id = GetRecordId(dataRow);
			if(GridRecord.IsValidRecordId(id))
				result = (DataRowRecord)itemHash[id];
			if (result != null && result.Matches(dataRow)	&& result.RecordId.Equals(id))
			{
				rowToRecordMap[dataRow] = result;
				return result;
			}

			foreach (DataRowRecord record in InnerList)
			{
				if (record.Matches(dataRow))
				{
					TrimDataViewRecordIndexes();
					rowToRecordMap[dataRow] = record;
					return record;
				}
			}
		}
		
		return result;
	}

	protected virtual int FindMatchingRecordIndex(DataRowView item)
	{
		DataRowRecord tmp = FindMatchingRecord(item, true);
		if (tmp != null)
			return IndexOfRecord(tmp);

		return -1;
	}

	protected void ApplyListChange(ListChangedType listChangedType, int newDataRowIndex, int oldDataRowIndex)
	{
		bool reindexAll = false;

		switch(listChangedType)
		{
			case ListChangedType.Reset:
			case ListChangedType.ItemAdded:
			case ListChangedType.ItemDeleted:
				reindexAll = true;
				break;
		} // end switch

		if (reindexAll)
		{
			foreach (DataRowRecord record in InnerList)
				record.SyncWithView(dataView);
		}
		else
		{                
			// Calculate our adjusted index
			if(newDataRowIndex >= 0 && newDataRowIndex < dataView.Count)
			{
				DataRowRecord tmp1 = FindMatchingRecord(dataView[newDataRowIndex], false);
				if (tmp1 != null)
					tmp1.SyncWithView(dataView);
			}

			if(oldDataRowIndex >= 0 && oldDataRowIndex < dataView.Count)
			{
				DataRowRecord tmp2 = FindMatchingRecord(dataView[oldDataRowIndex], false);
				if (tmp2 != null)
					tmp2.SyncWithView(dataView);
			}
		} // end if
	}

	protected virtual void InvalidateCache()
	{
	}

///////////////////////////////////////////////////////////////////////////////////////////////////
// Public Properties
//
	public override bool AllowEdit
	{
		get
		{
			return dataView.AllowEdit;
		}
	}

	public override bool AllowNew
	{
		get
		{
			return false;
		}
	}

	public override bool AllowRemove
	{
		get
		{
			return dataView.AllowDelete;
		}
	}

	public override Dalriza.Record.RecordSelectCriteria BaseSelectCriteria
	{
		get
		{ 
			return baseCriteria;
		}
		set
		{
			if(value == null)// we do this, because it is not knowable at design-time when we shouldn't call this, so we just quietly swallow it instead here
				baseCriteria = new Dalriza.Record.RecordSelectCriteria(true); 
			else
				baseCriteria = value;
			Refresh();
		}
	}

	public virtual IRecordDatabase DatabaseBase
	{
		get
		{				
			return null;
		}
	}

	public virtual IRecordTable DatabaseTable
	{
		get
		{				
			return null;
		}
	}

	public override int LargestOrdinal
	{
		get { return maxOrdinal; }
	}

	public bool IsUpdateSuspended()
	{
		return updateFlag;
	}

	public void SetUpdateSuspended(bool suspended)
	{
		updateFlag = suspended;
	}
	
	internal DataView GetDataView()
	{
		return dataView;
	}
}
