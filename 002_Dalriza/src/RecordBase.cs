using System;
using System.Collections;
using System.Data;
using System.Reflection;

/// <summary>
/// The base of the program's records: a DataRowRecord whose fields live in a row of a record
/// table. Setting a field writes the row and marks the record dirty; the id is the row's
/// primary key and the parent id lives in the table's parent column.
/// </summary>
public abstract class RecordBase : DataRowRecord
{
	private bool expanded;

	protected RecordBase()
	{
	}

	protected RecordBase(DataRow row) : base(row)
	{
	}

	protected RecordBase(DataRowView rowView) : base(rowView.Row)
	{
	}

	#region Identity

	/// <summary>The value of the row's primary key.</summary>
	public override object RecordId
	{
		get
		{
			DataColumn key = PrimaryKeyColumn;
			if (key == null)
				return base.RecordId;
			object id = this[key.ColumnName];
			return id is DBNull ? InvalidPrimaryKey : id;
		}
		set
		{
			DataColumn key = PrimaryKeyColumn;
			if (key == null)
				base.RecordId = value;
			else
				this[key.ColumnName] = value ?? DBNull.Value;
		}
	}

	/// <summary>The value of the table's parent column; TopLevelId when it has none.</summary>
	public override object ParentId
	{
		get
		{
			DataColumn parent = ParentColumn;
			if (parent == null)
				return TopLevelId;
			return this[parent.ColumnName];
		}
	}

	public new virtual RecordBase ParentRecord
	{
		get { return base.ResolveParentRecord() as RecordBase; }
		set { SetParent(value); }
	}

	protected override GridRecord ResolveParentRecord()
	{
		return ParentRecord;
	}

	/// <summary>The number that tells record types apart.</summary>
	public virtual int RecordType
	{
		get { return 0; }
	}

	public virtual string RecordTypeDisplayName
	{
		get { return GetType().Name; }
	}

	public virtual string RecordDisplayName
	{
		get { return Convert.ToString(RecordId); }
	}

	private DataColumn PrimaryKeyColumn
	{
		get
		{
			DataRow row = DataRow;
			if (row == null || row.Table.PrimaryKey.Length != 1)
				return null;
			return row.Table.PrimaryKey[0];
		}
	}

	private DataColumn ParentColumn
	{
		get
		{
			RecordTable table = DatabaseTable as RecordTable;
			return table != null ? table.ParentColumn : null;
		}
	}

	#endregion

	#region Fields

	/// <summary>Reads or writes a field of the record's row; a write that changes the value marks the record dirty.</summary>
	public override object this[string columnName]
	{
		get { return base[columnName]; }
		set
		{
			object old = base[columnName];
			base[columnName] = value;
			if (!Equals(old, base[columnName]))
				FieldChanged();
		}
	}

	/// <summary>Reads or writes a field by its number; a write that changes the value marks the record dirty.</summary>
	public override object this[int index]
	{
		get { return base[index]; }
		set
		{
			object old = base[index];
			base[index] = value;
			if (!Equals(old, base[index]))
				FieldChanged();
		}
	}

	private bool inRecordChanged;

	private void FieldChanged()
	{
		MarkDirty();
		if (inRecordChanged)
			return;
		inRecordChanged = true;
		try
		{
			OnRecordChanged();
		}
		finally
		{
			inRecordChanged = false;
		}
	}

	/// <summary>Called after a field of the record changed (not again for the fields it sets itself).</summary>
	protected virtual void OnRecordChanged()
	{
	}

	/// <summary>The record's name: its Name field where its table has one.</summary>
	public virtual string Name
	{
		get { return TextField("Name"); }
		set { this["Name"] = value; }
	}

	/// <summary>The record's keywords: its Keywords field where its table has one.</summary>
	public virtual string Keywords
	{
		get { return TextField("Keywords"); }
		set { this["Keywords"] = value; }
	}

	/// <summary>The record's notes: its Notes field where its table has one.</summary>
	public virtual string Notes
	{
		get { return TextField("Notes"); }
		set { this["Notes"] = value; }
	}

	private string TextField(string columnName)
	{
		DataRow row = DataRow;
		if (row == null || !row.Table.Columns.Contains(columnName))
			return string.Empty;
		object value = this[columnName];
		return value is DBNull ? string.Empty : Convert.ToString(value);
	}

	public override void SetParentId(object parentId)
	{
		DataColumn parent = ParentColumn;
		if (parent != null)
			this[parent.ColumnName] = parentId ?? DBNull.Value;
		base.SetParentId(parentId);
	}

	/// <summary>Makes parent the record's parent (null: top level); a record kind that links its parent otherwise overrides it.</summary>
	public virtual void SetParent(RecordBase parent)
	{
		SetParentId(parent != null ? parent.RecordId : TopLevelId);
	}

	/// <summary>Stores the id of the record's parent; a record kind that keeps it elsewhere overrides it.</summary>
	public virtual void SetParentRecordId(object parentId)
	{
		SetParentId(parentId);
	}

	public virtual PropertyInfo GetProperty(string propertyName)
	{
		return GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
	}

	public virtual PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PropertyInfo[] properties = new PropertyInfo[propertyNames.Length];
		for (int i = 0; i < propertyNames.Length; i++)
			properties[i] = GetProperty(propertyNames[i]);
		return properties;
	}

	public virtual Type GetRecordComponentType()
	{
		return GetType();
	}

	#endregion

	#region Parent and children

	/// <summary>The records whose parent this record is; none unless a record type says otherwise.</summary>
	public virtual ArrayList GetChildRecords()
	{
		return new ArrayList();
	}

	public virtual bool SupportsParentChildRelationships
	{
		get { return ParentColumn != null; }
	}

	public virtual bool HasPotentialParentInCollection()
	{
		return false;
	}

	/// <summary>Keeps what RestoreParentState needs to put the record back under its parent.</summary>
	public virtual object SaveParentState()
	{
		return ParentId;
	}

	public virtual void RestoreParentState(object state)
	{
		SetParentId(state);
	}

	/// <summary>True once the record is done; a record type with a completion state says so.</summary>
	public virtual bool IsCompleted
	{
		get { return false; }
	}

	public virtual bool GetPriorityCompleted()
	{
		return false;
	}

	/// <summary>The record's priority number; a record type without priorities has none (UnprioritizedValue).</summary>
	public virtual int GetPriority()
	{
		return UnprioritizedValue;
	}

	/// <summary>
	/// The priority a row of the record is drawn with; records whose rows show more than their own
	/// priority (outline rows with children) say so here.
	/// </summary>
	public virtual int GetDisplayAppearancePriority(bool useChildPriority, bool includeCancelledChildren)
	{
		return GetPriority();
	}

	public override bool GetExpansionState()
	{
		return expanded;
	}

	public override void SetExpansionState(bool state)
	{
		expanded = state;
	}

	public virtual bool HasNameLevelExpansionColumn
	{
		get { return false; }
	}

	public virtual string GetNameLevelExpansionColumn()
	{
		return null;
	}

	public virtual void PropagateValues(RecordBase record)
	{
	}

	public virtual void PropagateRelatedProperties(RecordBase record)
	{
	}

	protected override void OnPropagateRelatedProperties(GridRecord record)
	{
		RecordBase other = record as RecordBase;
		if (other != null)
			PropagateRelatedProperties(other);
	}

	/// <summary>Searches the record's fields under its own name and type unless the caller names them.</summary>
	public override void PerformSearch(ISearchCriteria request, ArrayList fields, string recordDisplayName, string recordTypeDisplayName, string path, object key, object items, object searchFilter)
	{
		base.PerformSearch(request, fields, recordDisplayName ?? RecordDisplayName, recordTypeDisplayName ?? RecordTypeDisplayName, path, key, items, searchFilter);
	}

	/// <summary>Searches the records below this one; a record type with children overrides it.</summary>
	protected virtual void DeepSearchHelper(ISearchCriteria search, string path, object referenceMap, object searchCriteria)
	{
	}

	public virtual void PerformMergeConsistencyCheck()
	{
	}

	public override void PerformConsistencyCheck()
	{
	}

	#endregion

	#region Copies

	/// <summary>A new record of the same type over a copy of the row, added to the same table under a new id.</summary>
	public virtual RecordBase CopyShallow()
	{
		DataRow row = DataRow;
		if (row == null)
			return null;
		DataRow copy = row.Table.NewRow();
		copy.ItemArray = row.ItemArray;
		DataColumn key = PrimaryKeyColumn;
		if (key != null && key.DataType == typeof(Guid))
			copy[key] = Guid.NewGuid();
		else if (key != null && key.AutoIncrement)
			copy[key] = DBNull.Value;
		row.Table.Rows.Add(copy);
		RecordBase record = (RecordBase)Activator.CreateInstance(GetType(), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { copy }, null);
		record.SetDatabaseTable(DatabaseTable);
		return record;
	}

	/// <summary>A shallow copy of the record and copies of its children; copiedRecords maps each original id to its copy.</summary>
	public virtual RecordBase CopyDeep(Hashtable copiedRecords)
	{
		object id = RecordId;
		if (copiedRecords != null && IsRecordIdCandidate(id) && copiedRecords.ContainsKey(id))
			return (RecordBase)copiedRecords[id];
		RecordBase copy = CopyShallow();
		if (copy != null && copiedRecords != null && IsRecordIdCandidate(id))
			copiedRecords[id] = copy;
		return copy;
	}

	/// <summary>Copies a child record deeply and hangs the copy under this record through parentField.</summary>
	public RecordBase CopyDeep(RecordBase child, string parentField, Hashtable copiedRecords)
	{
		RecordBase copy = child.CopyDeep(copiedRecords);
		if (copy != null)
			copy[parentField] = RecordId;
		return copy;
	}

	#endregion

	#region Static helpers

	public static bool IsValidId(object id)
	{
		return IsValidRecordId(id);
	}

	/// <summary>True for a value that is set: not null or DBNull, not the empty Guid, and a date within the valid range.</summary>
	public static bool IsSet(object value)
	{
		if (value is DateTime)
			return IsValidDate((DateTime)value);
		return IsValidRecordId(value);
	}

	// The record classes test ids and dates for being set under these names as well.
	public static bool HasValue(object value) { return IsSet(value); }
	public static bool IdIsValid(object value) { return IsSet(value); }
	public static bool IsKeyValueValid(object value) { return IsSet(value); }
	public static bool IsValidGuid(object value) { return IsSet(value); }
	public static bool IsIdentifier(object value) { return IsSet(value); }
	public static bool RecordHasValidNonTransientValue(object value) { return IsSet(value); }
	public static bool IsRecordId(object value) { return IsSet(value); }
	public static bool IsGuidDefined(object value) { return IsSet(value); }
	public static bool IsValidKey(object value) { return IsSet(value); }
	public static bool IsSpecified(object value) { return IsSet(value); }
	public static bool IsNonEmptyGuid(object value) { return IsSet(value); }
	public static bool isValidDbId(object value) { return IsSet(value); }

	/// <summary>The highest priority number a record holds; it and above mean unprioritized.</summary>
	public const int UnprioritizedValue = 100000;

	/// <summary>A priority as a grid cell holds it: empty for an unprioritized record.</summary>
	public static object PriorityToCellValue(int priority)
	{
		return priority < 0 || priority >= UnprioritizedValue ? (object)DBNull.Value : priority;
	}

	/// <summary>A number (a priority or a row number) as a grid shows it: empty when there is none.</summary>
	public static object ToDisplayValue(int value)
	{
		return PriorityToCellValue(value);
	}

	public static bool IsGuidValue(object value)
	{
		return value is Guid && (Guid)value != Guid.Empty;
	}

	#endregion

	#region Priorities

	// A priority is a number: its hundreds give the range (0 = A, 1 = B, 2 = C, 3 = D, 4 = later,
	// 5 = reassess, 6 = cancelled) and the rest its rank within the range (1 = first). A rank of 0
	// means the range is given without a rank. UnprioritizedValue (and any number outside the ranges)
	// means the record has no priority. A smaller number is the more important priority.

	/// <summary>The numbers of one range.</summary>
	public const int PriorityRangeSize = 100;

	private const string PriorityRangeLetters = "ABCDLRX";

	/// <summary>The range a priority number falls into.</summary>
	public static Dalriza.Record.PriorityRange GetPriorityRange(int priority)
	{
		if (priority < 0 || priority >= PriorityRangeLetters.Length * PriorityRangeSize)
			return Dalriza.Record.PriorityRange.Unprioritized;
		switch (priority / PriorityRangeSize)
		{
			case 0: return Dalriza.Record.PriorityRange.As;
			case 1: return Dalriza.Record.PriorityRange.Bs;
			case 2: return Dalriza.Record.PriorityRange.Cs;
			case 3: return Dalriza.Record.PriorityRange.Ds;
			case 4: return Dalriza.Record.PriorityRange.Later;
			case 5: return Dalriza.Record.PriorityRange.Reassess;
			default: return Dalriza.Record.PriorityRange.Cancelled;
		}
	}

	public static Dalriza.Record.PriorityRange ToPriorityRange(int priority)
	{
		return GetPriorityRange(priority);
	}

	/// <summary>The rank of a priority within its range; 0 when it has none.</summary>
	public static int GetPriorityRank(int priority)
	{
		return GetPriorityRange(priority) == Dalriza.Record.PriorityRange.Unprioritized ? 0 : priority % PriorityRangeSize;
	}

	/// <summary>True for a priority that names its range without a rank.</summary>
	public static bool IsSpecial(int priority)
	{
		return GetPriorityRange(priority) != Dalriza.Record.PriorityRange.Unprioritized && GetPriorityRank(priority) == 0;
	}

	/// <summary>The letter of a priority's range; empty for no priority.</summary>
	public static string GetPriorityRangeString(int priority)
	{
		Dalriza.Record.PriorityRange range = GetPriorityRange(priority);
		return range == Dalriza.Record.PriorityRange.Unprioritized ? string.Empty : PriorityRangeLetters[priority / PriorityRangeSize].ToString();
	}

	/// <summary>A priority as a label: the range letter and the rank (two digits with leading zeros); empty for no priority.</summary>
	public static string GetPriorityLabel(int priority, bool useLeadingZeros)
	{
		string range = GetPriorityRangeString(priority);
		if (range.Length == 0)
			return range;
		int rank = GetPriorityRank(priority);
		if (rank == 0)
			return range;
		return range + rank.ToString(useLeadingZeros ? "00" : "0");
	}

	/// <summary>
	/// A priority as typed: a range letter with an optional rank ("B", "B5"), or a number; no
	/// priority for empty or unreadable text.
	/// </summary>
	public static int ParsePriority(string text)
	{
		text = text != null ? text.Trim() : string.Empty;
		if (text.Length == 0)
			return UnprioritizedValue;
		int range = PriorityRangeLetters.IndexOf(char.ToUpperInvariant(text[0]));
		int number;
		if (range < 0)
			return int.TryParse(text, out number) && GetPriorityRange(number) != Dalriza.Record.PriorityRange.Unprioritized ? number : UnprioritizedValue;
		string rank = text.Substring(1).Trim();
		if (rank.Length == 0)
			return range * PriorityRangeSize;
		if (!int.TryParse(rank, out number) || number < 0 || number >= PriorityRangeSize)
			return UnprioritizedValue;
		return range * PriorityRangeSize + number;
	}

	#endregion
}
