using System;
using System.Collections;
using System.Data;
using System.Reflection;

/// <summary>
/// The record a RecordGrid row stands for: identity, parent and children, ordinal and outline
/// position, expansion, edit and dirty state. DataRowRecord keeps its data in a data row.
/// </summary>
public abstract class GridRecord
{
	/// <summary>The id of a record that has none yet.</summary>
	public static readonly object InvalidPrimaryKey = DBNull.Value;

	/// <summary>The parent id of a record at the top of the outline.</summary>
	public static readonly object TopLevelId = DBNull.Value;

	/// <summary>Dates from here on mean "no date".</summary>
	public static readonly DateTime MaximumDate = new DateTime(9999, 12, 30);

	/// <summary>True for a record that stands in for the table's main instance of the same row.</summary>
	protected bool bVirtual;

	private object recordId = InvalidPrimaryKey;
	private object parentCollection;
	private bool dirty;
	private bool editing;
	private bool expanded;
	private int updateDepth;

	#region Identity

	public virtual object RecordId
	{
		get { return recordId; }
		set { recordId = value; }
	}

	/// <summary>The id of the parent record; TopLevelId at the top of the outline.</summary>
	public virtual object ParentId
	{
		get { return TopLevelId; }
		set { SetParentId(value); }
	}

	public GridRecord ParentRecord
	{
		get { return ResolveParentRecord(); }
	}

	/// <summary>Finds the parent record through the record's table.</summary>
	protected virtual GridRecord ResolveParentRecord()
	{
		object parentId = ParentId;
		IRecordTable table = DatabaseTable;
		if (table == null || IsATopLevelId(parentId))
			return null;
		return table.GetBaseRecordWithId(parentId);
	}

	/// <summary>The collection (or grid list) that holds the record.</summary>
	public object ParentCollection
	{
		get { return parentCollection; }
		set { parentCollection = value; }
	}

	public virtual IRecordTable DatabaseTable
	{
		get { return null; }
	}

	public virtual IRecordPrioritizer RecordPrioritizer
	{
		get { return null; }
	}

	/// <summary>The table's own instance of this record.</summary>
	public virtual GridRecord MainInstance
	{
		get { return this; }
	}

	public abstract object this[string columnName] { get; set; }

	public abstract object this[int index] { get; set; }

	public virtual bool Matches(GridRecord record)
	{
		if (record == null)
			return false;
		if (ReferenceEquals(record, this))
			return true;
		object id = RecordId;
		return IsRecordIdCandidate(id) && record.GetType() == GetType() && id.Equals(record.RecordId);
	}

	/// <summary>True when the record's prioritizer relates it to the other (always, without a prioritizer).</summary>
	public bool IsRelated(GridRecord record)
	{
		IRecordPrioritizer prioritizer = RecordPrioritizer;
		return prioritizer == null || prioritizer.AreRelated(this, record);
	}

	protected virtual object GetSharedRecordData()
	{
		return null;
	}

	#endregion

	#region State

	public virtual bool IsNew
	{
		get { return false; }
	}

	public virtual bool IsEdit
	{
		get { return editing; }
	}

	public virtual bool IsValid
	{
		get { return true; }
	}

	/// <summary>True once the record's data changed (see MarkDirty).</summary>
	public bool IsDirty
	{
		get { return dirty; }
	}

	public void MarkDirty()
	{
		dirty = true;
	}

	public virtual void BeginEdit()
	{
		editing = true;
	}

	public void EndEdit()
	{
		EndEdit(true);
	}

	public virtual void EndEdit(bool post)
	{
		editing = false;
	}

	public virtual void CancelEdit()
	{
		editing = false;
	}

	/// <summary>Starts a batch of field changes; batches nest and the outermost one edits the record.</summary>
	public void BeginRecordDataUpdate()
	{
		if (updateDepth++ == 0)
			BeginEdit();
	}

	/// <summary>Ends a batch of field changes; the outermost one posts the edit and, with notify, tells the table.</summary>
	public void EndRecordDataUpdate(bool notify)
	{
		if (updateDepth == 0)
			return;
		if (--updateDepth == 0)
		{
			EndEdit(true);
			if (notify)
				ParentChanged();
		}
	}

	/// <summary>True while a batch of field changes (BeginRecordDataUpdate) is open.</summary>
	public bool IsInRecordDataUpdate()
	{
		return updateDepth > 0;
	}

	public virtual ExpansionBatch DeleteRecord(bool undeletable, bool force)
	{
		return null;
	}

	#endregion

	#region Parent and outline

	/// <summary>Tells the record's table that the record's place among parents and children changed.</summary>
	protected virtual void ParentChanged()
	{
		IRecordTable table = DatabaseTable;
		if (table != null)
			table.NotifyParentChanged(this);
	}

	/// <summary>Lets the record's table tell the record that its parent changed.</summary>
	internal void RaiseParentChanged()
	{
		ParentChanged();
	}

	/// <summary>Makes the record a child of parent (a top-level record with null).</summary>
	public void SetParent(GridRecord parent)
	{
		SetParentId(parent != null ? parent.RecordId : TopLevelId);
	}

	/// <summary>Stores the parent id; the record base keeps it in the table's parent column.</summary>
	public virtual void SetParentId(object parentId)
	{
		ParentChanged();
	}

	public int GetOutlineLevel(bool countHidden)
	{
		int level = 0;
		for (GridRecord parent = ParentRecord; parent != null && level < 1000; parent = parent.ParentRecord)
			level++;
		return level;
	}

	public bool CanOutdent
	{
		get { return ParentRecord != null; }
	}

	/// <summary>Makes the record a sibling of its parent, placed right after it.</summary>
	public void Outdent(CompositeAction bundle)
	{
		GridRecord parent = ParentRecord;
		if (parent == null)
			return;
		AddTo(bundle, new ParentChangeAction(this));
		SetParent(parent.ParentRecord);
		parent.MoveUnder(this, bundle);
	}

	/// <summary>Expands every ancestor so that the record shows.</summary>
	public void ExpandAllParents(bool expand)
	{
		for (GridRecord parent = ParentRecord; parent != null; parent = parent.ParentRecord)
			parent.SetExpansionState(expand);
	}

	public virtual bool GetExpansionState()
	{
		return expanded;
	}

	public virtual void SetExpansionState(bool state)
	{
		expanded = state;
	}

	public ExpansionBatch SetExpansionState(bool state, bool undoable)
	{
		bool old = GetExpansionState();
		SetExpansionState(state);
		return undoable ? new ExpansionStateAction(this, old, state) : null;
	}

	#endregion

	#region Order

	public virtual int GetOrdinal()
	{
		return 0;
	}

	public virtual ExpansionBatch SetOrdinal(int ordinal, bool undoable)
	{
		return null;
	}

	public virtual int GetOrdinalIndex()
	{
		return GetOrdinal();
	}

	public int Index
	{
		get { return GetOrdinalIndex(); }
	}

	/// <summary>Swaps places with the record above.</summary>
	public void MoveUp(GridRecord above, CompositeAction bundle)
	{
		SwapOrdinals(above, bundle);
	}

	/// <summary>Swaps places with the record below.</summary>
	public void MoveDown(GridRecord below, CompositeAction bundle)
	{
		SwapOrdinals(below, bundle);
	}

	/// <summary>Places record right after this one.</summary>
	public void MoveUnder(GridRecord record, CompositeAction bundle)
	{
		AddTo(bundle, record.SetOrdinal(GetOrdinal() + 1, bundle != null));
	}

	/// <summary>Takes the place of record, which moves down with the records after it.</summary>
	public void InsertBefore(GridRecord record, CompositeAction bundle)
	{
		int ordinal = record.GetOrdinal();
		IRecordPrioritizer prioritizer = record.RecordPrioritizer;
		if (prioritizer != null)
			AddTo(bundle, prioritizer.ShiftOrdinalDown(record, null, true));
		else
			AddTo(bundle, record.SetOrdinal(ordinal + 1, bundle != null));
		AddTo(bundle, SetOrdinal(ordinal, bundle != null));
	}

	/// <summary>Takes the place right after record.</summary>
	public void InsertAfter(GridRecord record, CompositeAction bundle)
	{
		AddTo(bundle, SetOrdinal(record.GetOrdinal() + 1, bundle != null));
	}

	public void PropagateRelatedProperties(GridRecord record)
	{
		OnPropagateRelatedProperties(record);
	}

	/// <summary>Copies the properties that relate a new record to its neighbour (project, parent, ...).</summary>
	protected virtual void OnPropagateRelatedProperties(GridRecord record)
	{
	}

	private void SwapOrdinals(GridRecord other, CompositeAction bundle)
	{
		int mine = GetOrdinal();
		int theirs = other.GetOrdinal();
		if (mine == theirs)
			mine = theirs + (GetOrdinalIndex() < other.GetOrdinalIndex() ? -1 : 1);
		AddTo(bundle, SetOrdinal(theirs, bundle != null));
		AddTo(bundle, other.SetOrdinal(mine, bundle != null));
	}

	private static void AddTo(CompositeAction bundle, ExpansionBatch action)
	{
		if (bundle != null && action != null)
			bundle.AddAction(action);
	}

	#endregion

	#region Search

	/// <summary>
	/// Hands each text field of the record (rich text as its text) to the search request, which decides what matches.
	/// </summary>
	public virtual void PerformSearch(ISearchCriteria request, ArrayList fields, string recordDisplayName, string recordTypeDisplayName, string path, object key, object items, object searchFilter)
	{
		if (request == null || fields == null)
			return;
		foreach (PropertyInfo field in fields)
		{
			if (!request.ContinueSearch)
				break;
			string text = AssignmentCodes.StripRtfToText(field.GetValue(this, null) as string);
			if (text != null && text.Length > 0)
				request.FindMatches(text, field.Name, recordDisplayName, recordTypeDisplayName, path, this, key, items);
		}
	}

	#endregion

	#region Static helpers

	public static bool IsATopLevelId(object id)
	{
		return id == null || id is DBNull || (id is Guid && (Guid)id == Guid.Empty);
	}

	/// <summary>True for a value that can be a record id (not null, not DBNull).</summary>
	public static bool IsRecordIdCandidate(object id)
	{
		return id != null && !(id is DBNull);
	}

	public static bool IsValidRecordId(object id)
	{
		return IsRecordIdCandidate(id) && !(id is Guid && (Guid)id == Guid.Empty);
	}

	public static bool IsValidDate(DateTime date)
	{
		return date > DateTime.MinValue && date < MaximumDate;
	}

	/// <summary>The fields a search looks in: for each column of the table, the record's readable text property kept in it.</summary>
	public static ArrayList GetRecordFields(RecordTable table)
	{
		ArrayList fields = new ArrayList();
		foreach (DataColumn column in table.Table.Columns)
		{
			PropertyInfo property = table.GetPropertyInfo(column.ColumnName);
			if (property != null && property.PropertyType == typeof(string) && property.CanRead)
				fields.Add(property);
		}
		return fields;
	}

	/// <summary>
	/// Fills cache with the record type's properties by the column they map to: the column a
	/// FieldMapping attribute names, otherwise the property's own name.
	/// </summary>
	public static void GetPropertyLookupInfoForRecordType(Hashtable cache, Type recordType)
	{
		if (cache == null || recordType == null)
			return;
		foreach (PropertyInfo property in recordType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
		{
			if (property.GetIndexParameters().Length != 0)
				continue;
			string column = property.Name;
			object[] mappings = property.GetCustomAttributes(typeof(FieldMappingAttribute), true);
			if (mappings.Length > 0)
				column = ((FieldMappingAttribute)mappings[0]).ColumnName;
			if (!cache.ContainsKey(column))
				cache[column] = property;
		}
	}

	#endregion

	/// <summary>
	/// The value of an outline cell: the record's name text together with the record's place
	/// in the outline (level, children, expansion).
	/// </summary>
	public class ExpansionValue
	{
		private GridRecord record;
		private string name;
		private bool expanded;
		private bool? hasChildren;
		private int outlineLevel = -1;

		public ExpansionValue(GridRecord record, string name)
		{
			this.record = record;
			this.name = name;
		}

		/// <summary>A value that starts with the given expansion state (kept also when it has no record).</summary>
		public ExpansionValue(bool isExpanded, string name, GridRecord record) : this(record, name)
		{
			this.expanded = isExpanded;
		}

		public ExpansionValue(string name, bool isExpanded, GridRecord record) : this(isExpanded, name, record)
		{
		}

		public GridRecord GetRecord()
		{
			return record;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public bool IsExpanded
		{
			get { return record != null ? record.GetExpansionState() : expanded; }
			set
			{
				expanded = value;
				if (record != null)
					record.SetExpansionState(value);
			}
		}

		public bool HasChildren
		{
			get
			{
				if (hasChildren.HasValue)
					return hasChildren.Value;
				RecordBase children = record as RecordBase;
				return children != null && children.GetChildRecords().Count > 0;
			}
			set { hasChildren = value; }
		}

		/// <summary>The record's level in the outline, unless a level was set.</summary>
		public virtual int OutlineLevel
		{
			get
			{
				if (outlineLevel >= 0)
					return outlineLevel;
				return record != null ? record.GetOutlineLevel(true) : 0;
			}
			set { outlineLevel = value; }
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>True when the other record has the same record id.</summary>
	public bool EqualId(GridRecord other)
	{
		return other != null && Equals(RecordId, other.RecordId);
	}

	/// <summary>
	/// Compares outline cell values (ExpansionValue) by their names, so that a grid's row filter
	/// matches the text shown; other values compare as their text.
	/// </summary>
	public class RecordFilterComparer : IComparer
	{
		private readonly bool ignoreCase;

		public RecordFilterComparer(bool ignoreCase)
		{
			this.ignoreCase = ignoreCase;
		}

		public int Compare(object x, object y)
		{
			string a = x == null || x is DBNull ? String.Empty : x.ToString();
			string b = y == null || y is DBNull ? String.Empty : y.ToString();
			return String.Compare(a, b, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture);
		}
	}
}
