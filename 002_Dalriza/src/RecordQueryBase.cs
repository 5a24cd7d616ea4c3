using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Dalriza.Record;

/// <summary>
/// The record list a grid binds to: the records (InnerList) of a criteria's query, or of a data
/// view that a derived list (DataViewRecordList) fills, with list change notification, the
/// record type's properties as the list's columns, and which records show: a record shows when
/// it meets the record filter and all its parents are expanded.
/// </summary>
public class RecordQueryBase : RecordCollectionBase, IBindingList, ITypedList
{
	/// <summary>The change that tells bound lists to read the whole list again.</summary>
	public static readonly ListChangedEventArgs Reset = new ListChangedEventArgs(ListChangedType.Reset, -1);

	protected ArrayList InnerList = new ArrayList();
	/// <summary>The records by record id.</summary>
	protected Hashtable itemHash = new Hashtable();
	/// <summary>Set while an update runs when the list no longer matches its source and must be checked after it.</summary>
	protected bool performingConsistencyCheckNeededToSynchronizedListWithDataView;

	private Hashtable visibilityCache = new Hashtable();
	private RecordSelectCriteria recordFilter;
	private int updateCount;
	private bool suppressListChangedEvents;
	private int largestOrdinal;
	private RecordComponentDescriptor componentDescriptor;

	public event ListChangedEventHandler ListChanged;
	public event EventHandler RecordVisibilityChanged;

	public RecordQueryBase(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria)
	{
	}

	protected RecordQueryBase()
	{
	}

	// The records ////////////////////////////////////////////////////////////////////////////

	/// <summary>A list with a table reads the criteria's records into InnerList; a list without one holds what was put in it.</summary>
	protected override long GetRecords()
	{
		if (GetTable() == null)
		{
			cachedRecords = InnerList;
			return cacheRevision;
		}
		long revision = base.GetRecords();
		FillInnerList(cachedRecords);
		return revision;
	}

	/// <summary>Puts records into InnerList and the records by id, and makes InnerList the cached records.</summary>
	protected void FillInnerList(ArrayList records)
	{
		InnerList.Clear();
		itemHash.Clear();
		foreach (GridRecord record in records)
		{
			InnerList.Add(record);
			if (record.RecordId != null)
				itemHash[record.RecordId] = record;
		}
		cachedRecords = InnerList;
	}

	/// <summary>Reads the records again and tells the bound lists.</summary>
	public void Refresh()
	{
		RefreshImpl();
	}

	protected virtual void RefreshImpl()
	{
		InvalidateCache();
		ClearVisibilityCache();
		CheckCache();
		OnListChanged(Reset);
	}

	/// <summary>Adds a new record of the list's record type at its end.</summary>
	public virtual GridRecord AddNewRecord(bool fireListChanged)
	{
		GridRecord record = NewListRecord();
		CheckCache();
		InnerList.Add(record);
		AdjustNewRecord(record);
		if (fireListChanged)
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, InnerList.Count - 1));
		return record;
	}

	/// <summary>A new record of the list's record type.</summary>
	protected virtual GridRecord NewListRecord()
	{
		return (GridRecord)Activator.CreateInstance(GetRecordComponentType());
	}

	/// <summary>Gives a new record the values that make it belong to the list (the criteria's equality filters).</summary>
	protected virtual void AdjustNewRecord(GridRecord record)
	{
		AssociateRecord(record);
	}

	/// <summary>Called before a grid adds a new record; ends any pending edit so the new row comes after it.</summary>
	public virtual void PrepareForAddNew()
	{
		foreach (GridRecord record in InnerList)
		{
			if (record.IsEdit)
				record.EndEdit(true);
		}
	}

	/// <summary>Puts the list into the order of its sorts; true when it moved records and told the bound lists.</summary>
	protected virtual bool PerformInternalSort(bool fireListChanged)
	{
		return false;
	}

	protected virtual void OnClear()
	{
		InnerList.Clear();
		itemHash.Clear();
		ClearVisibilityCache();
		OnListChanged(Reset);
	}

	/// <summary>Marks records no longer in the data view's index; a data view list overrides it.</summary>
	protected virtual void TrimDataViewRecordIndexes()
	{
	}

	/// <summary>The type of the list's records.</summary>
	protected virtual Type GetRecordComponentType()
	{
		return typeof(GridRecord);
	}

	/// <summary>The description of the record type's properties that the list uses.</summary>
	protected RecordComponentDescriptor ComponentDescriptor
	{
		get
		{
			Type recordType = GetRecordComponentType();
			if (componentDescriptor == null || componentDescriptor.RecordType != recordType)
				componentDescriptor = new RecordComponentDescriptor(recordType);
			return componentDescriptor;
		}
	}

	public virtual int LargestOrdinal
	{
		get { return largestOrdinal; }
		set { largestOrdinal = value; }
	}

	public virtual RecordSelectCriteria BaseSelectCriteria
	{
		get { return criteria; }
		set
		{
			criteria = value;
			Refresh();
		}
	}

	// Parents and children ///////////////////////////////////////////////////////////////////

	/// <summary>True when the records form an outline (a record type with parent records).</summary>
	public virtual bool SupportsParentChildRelationships
	{
		get { return false; }
	}

	/// <summary>The column whose cells show the outline's expansion buttons.</summary>
	public virtual string GetNameLevelExpansionColumn()
	{
		return null;
	}

	public virtual bool HasNameLevelExpansionColumn
	{
		get { return false; }
	}

	public virtual GridRecord GetParentRecord(GridRecord record)
	{
		return record.ParentRecord;
	}

	/// <summary>True when every parent of the record is expanded.</summary>
	public bool AreAllParentsExpanded(GridRecord record)
	{
		for (GridRecord parent = GetParentRecord(record); parent != null; parent = GetParentRecord(parent))
		{
			if (!parent.GetExpansionState())
				return false;
		}
		return true;
	}

	/// <summary>Forgets which records show, after parents were expanded or collapsed, and tells the bound lists.</summary>
	public void UpdateDescendentsVisibility()
	{
		ClearVisibilityCache();
		OnRecordVisibilityChanged(EventArgs.Empty);
	}

	// Record filter and visibility ///////////////////////////////////////////////////////////

	/// <summary>The filter a record must meet to show (null for none).</summary>
	public RecordSelectCriteria RecordFilter
	{
		get { return recordFilter; }
		set
		{
			recordFilter = value;
			UpdateDescendentsVisibility();
		}
	}

	public bool IsRecordFilterApplied()
	{
		return recordFilter != null;
	}

	/// <summary>True when the record meets the record filter and all its parents are expanded.</summary>
	public bool IsRecordVisible(GridRecord record)
	{
		object cached = visibilityCache[record];
		if (cached != null)
			return (bool)cached;
		bool visible = AreAllParentsExpanded(record);
		if (visible && recordFilter != null)
		{
			DataRowRecord rowRecord = record as DataRowRecord;
			visible = rowRecord == null || rowRecord.DataRow == null || recordFilter.Matches(rowRecord.DataRow);
		}
		visibilityCache[record] = visible;
		return visible;
	}

	protected void ClearVisibilityCache()
	{
		visibilityCache.Clear();
	}

	/// <summary>Forgets whether the record shows; true when it was known.</summary>
	protected bool ClearVisibilityCache(GridRecord record)
	{
		bool known = visibilityCache.ContainsKey(record);
		visibilityCache.Remove(record);
		return known;
	}

	protected virtual void OnRecordVisibilityChanged(EventArgs e)
	{
		if (RecordVisibilityChanged != null)
			RecordVisibilityChanged(this, e);
	}

	// Updates and notification ///////////////////////////////////////////////////////////////

	/// <summary>True between BeginUpdate and the matching EndUpdate.</summary>
	public bool PerformingUpdate
	{
		get { return updateCount > 0; }
	}

	public void BeginUpdate()
	{
		updateCount++;
	}

	/// <summary>Ends an update; the last one brings the list back in line with its source when that was needed.</summary>
	public void EndUpdate()
	{
		if (updateCount > 0 && --updateCount == 0 && performingConsistencyCheckNeededToSynchronizedListWithDataView)
		{
			performingConsistencyCheckNeededToSynchronizedListWithDataView = false;
			RefreshImpl();
		}
	}

	/// <summary>When true, item changes are reported without their index (the bound lists read the row again).</summary>
	public bool SuppressListChangedEvents
	{
		get { return suppressListChangedEvents; }
		set { suppressListChangedEvents = value; }
	}

	/// <summary>Lists used by a designer read no data.</summary>
	protected bool DesignMode
	{
		get { return System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
	}

	protected virtual void OnListChanged(ListChangedEventArgs e)
	{
		if (ListChanged != null)
			ListChanged(this, e);
	}

	/// <summary>Passes a change on to the bound lists as it is.</summary>
	public void ForceListChanged(ListChangedEventArgs e)
	{
		OnListChanged(e);
	}

	// IBindingList and ITypedList ////////////////////////////////////////////////////////////

	public virtual bool AllowEdit
	{
		get { return true; }
	}

	public virtual bool AllowNew
	{
		get { return true; }
	}

	public virtual bool AllowRemove
	{
		get { return true; }
	}

	protected virtual object AddNew()
	{
		return AddNewRecord(true);
	}

	object IBindingList.AddNew()
	{
		return AddNew();
	}

	public virtual void AddIndex(PropertyDescriptor property)
	{
	}

	public virtual void RemoveIndex(PropertyDescriptor property)
	{
	}

	public virtual string GetListName(PropertyDescriptor[] listAccessors)
	{
		return GetRecordComponentType().Name;
	}

	/// <summary>The list's columns: the record type's properties.</summary>
	protected virtual PropertyDescriptorCollection GetInitialItemProperties(PropertyDescriptor[] listAccessors)
	{
		return TypeDescriptor.GetProperties(GetRecordComponentType());
	}

	PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
	{
		return GetInitialItemProperties(listAccessors);
	}

	bool IBindingList.SupportsChangeNotification { get { return true; } }
	bool IBindingList.SupportsSearching { get { return false; } }
	bool IBindingList.SupportsSorting { get { return false; } }
	bool IBindingList.IsSorted { get { return false; } }
	PropertyDescriptor IBindingList.SortProperty { get { return null; } }
	ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }

	void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
	{
		throw new NotSupportedException();
	}

	void IBindingList.RemoveSort()
	{
		throw new NotSupportedException();
	}

	int IBindingList.Find(PropertyDescriptor property, object key)
	{
		throw new NotSupportedException();
	}

	// IList over InnerList ///////////////////////////////////////////////////////////////////

	object IList.this[int index]
	{
		get { return this[index]; }
		set { throw new NotSupportedException(); }
	}

	bool IList.IsReadOnly { get { return !AllowEdit; } }
	bool IList.IsFixedSize { get { return false; } }

	int IList.Add(object value)
	{
		CheckCache();
		int index = InnerList.Add(value);
		OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		return index;
	}

	bool IList.Contains(object value)
	{
		CheckCache();
		return InnerList.Contains(value);
	}

	int IList.IndexOf(object value)
	{
		CheckCache();
		return InnerList.IndexOf(value);
	}

	void IList.Insert(int index, object value)
	{
		CheckCache();
		InnerList.Insert(index, value);
		OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
	}

	void IList.Remove(object value)
	{
		CheckCache();
		int index = InnerList.IndexOf(value);
		if (index >= 0)
			((IList)this).RemoveAt(index);
	}

	void IList.RemoveAt(int index)
	{
		CheckCache();
		InnerList.RemoveAt(index);
		OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
	}

	void IList.Clear()
	{
		OnClear();
	}
}

/// <summary>
/// What a record list reads from its record type: whether the type names an explicit id
/// property ("ID") that the list sorts by last, so rows with equal sort values keep one order.
/// </summary>
public class RecordComponentDescriptor
{
	private const string IdPropertyName = "ID";
	private readonly Type recordType;
	private readonly bool hasIdProperty;

	public RecordComponentDescriptor(Type recordType)
	{
		this.recordType = recordType;
		hasIdProperty = recordType != null &&
			recordType.GetProperty(IdPropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null;
	}

	public Type RecordType
	{
		get { return recordType; }
	}

	public bool HasDataViewIdPropertyName
	{
		get { return hasIdProperty; }
	}

	public string DataViewIdPropertyName
	{
		get { return hasIdProperty ? IdPropertyName : null; }
	}
}
