/*
 * Typed record classes for the parts of a goal: obstacles, journal entries, resources, rewards and
 * steps, each backed by a table of a PlannerDatabase. Each record class maps properties onto fixed
 * column positions of its row and turns DBNull into a default value when reading. Static helpers
 * find records by key or by select criteria. Rewards and steps form parent-child trees, with
 * cached parent lookups and lazily built child collections. List views filter a table by goal,
 * parent or project and then refresh, and StepRecord reopens the nearest completed ancestor step
 * when a parent link changes on an open step.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

#region	Properties
/// <summary>
/// An Obstacle list view is a collection of Obstacle records.
/// </summary>
public partial class ObstacleListView : DataViewRecordList
{
	/// <summary>
	/// Builds a live list over the obstacles table, filtered by the given criteria.
	/// </summary>
	public ObstacleListView(PlannerDatabase database, RecordSelectCriteria selectCriteria)
	{
		// The database is stored before the table initializes the list, so DatabaseBase and
		// DatabaseTable, which both read this field, already work while that setup runs.
		_database = database;
		database.TableOf(DataSetBase.RecordType.GoalObstaclesTable).InitializeList(this, selectCriteria);
		Initialize();
	}

	/// <summary>
	/// Filter Obstacles by GoalId Identifier.
	/// </summary>
	public virtual void FilterOnGoalId(object goalId)
	{
		// Drops any earlier criteria registered under this name before a new one is added, so
		// repeated calls replace the filter instead of stacking it.
		RemoveSelectCriteria("");
		// A null goal id adds no criteria, so passing null clears the goal filter and the list
		// shows every record the other criteria allow.
		if (goalId != null)
		{
			var selectCriteria = new RecordSelectCriteria("", true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), goalId);
			AddSelectCriteria(selectCriteria);
		}
		// The goal id is kept even when it is null, so DefaultGoalId always matches the filter
		// that was applied last.
		DefaultGoalId = goalId;
		// Refresh runs after the criteria and the default are both updated, so the view is rebuilt
		// once with the final state.
		Refresh();
	}

	/// <summary>
	/// Filter Obstacles by ParentObstacleId Identifier.
	/// </summary>
	public virtual void FilterOnParentObstacleId(object parentObstacleId)
	{
		// The parent-obstacle filter is registered under its own criteria name. Removing and
		// re-adding under that name replaces only the parent filter and leaves other criteria
		// alone.
		RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\u00158).;96?\u0013>"));
		if (parentObstacleId != null)
		{
			var selectCriteria = new RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\u00158).;96?\u0013>"), true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00158).;96?\u0013>"), StringDecoder.DecodeString("g"), parentObstacleId);
			AddSelectCriteria(selectCriteria);
		}
		DefaultParentObstacleId = parentObstacleId;
		Refresh();
	}

	/// <summary>
	/// Names the column that the name-and-expansion tree display binds to.
	/// HasNameLevelExpansionColumn returns true so that this column is used.
	/// </summary>
	public override string GetNameLevelExpansionColumn()
	{
		return StringDecoder.DecodeString("\u000E3.6?");
	}

	/// <summary>
	/// Rows in this view are materialized as Obstacle records.
	/// </summary>
	protected override Type GetRecordComponentType()
	{
		return typeof (Obstacle);
	}

	public override bool HasNameLevelExpansionColumn
	{
		get
		{
			return true;
		}
	}

	public override bool SupportsParentChildRelationships
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Holds whatever id FilterOnGoalId last received, null included. The setter only stores the
	/// value and does not refilter the view.
	/// </summary>
	public virtual object DefaultGoalId
	{
		get
		{
			return _defaultGoalId;
		}
		set
		{;
			_defaultGoalId = value;
		}
	}

	public virtual object DefaultParentObstacleId
	{
		get
		{
			return _defaultParentObstacleId;
		}
		set
		{;
			_defaultParentObstacleId = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return _database;
		}
		set
		{
			_database = value;
		}
	}

	/// <summary>
	/// Exposes the same PlannerDatabase through the general IRecordDatabase interface expected by
	/// the base list.
	/// </summary>
	public override IRecordDatabase DatabaseBase
	{
		get
		{
			return _database;
		}
	}

	/// <summary>
	/// The table is looked up on every access rather than cached, so it follows any later change to
	/// Database.
	/// </summary>
	public override IRecordTable DatabaseTable
	{
		get
		{
			return _database.TableOf(DataSetBase.RecordType.GoalObstaclesTable);
		}
	}
}
#endregion

#region	Properties
/// <summary>
///  JournalEntry records each corresponds to a single journal entry of a goal.
/// </summary>
public partial class JournalEntry : RecordBase
{
	/// <summary>
	/// Looks the entry up by key with the table indexer and casts the result to DatedJournalEntry.
	/// The cast assumes the table yields that type.
	/// </summary>
	public static DatedJournalEntry FindJournalEntryById(DataSetBase database, Guid entryId)
	{
		return (DatedJournalEntry)database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable)[entryId];
	}

	/// <summary>
	/// Runs the criteria against the journal table and copies the matches into a typed array.
	/// Callers get a snapshot that later table changes do not update.
	/// </summary>
	public static DatedJournalEntry[] FindJournalEntriesByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria)
	{
		return (DatedJournalEntry[])database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).Select(selectCriteria).ToArray(typeof(DatedJournalEntry));
	}

	/// <summary>
	/// Returns the PropertyInfo for the property specified by propertyName, if it exists; otherwise, null
	/// </summary>
	public override System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		// Property metadata comes from the table for this record type, not from reflection on the
		// class. Database must be set, or this call throws.
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).GetPropertyInfo(propertyName);
	}

	/// <summary>
	/// Returns an array of PropertyInfo for the properties specified in the arguments
	/// </summary>
	public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable).GetPropertyInfo(propertyNames);
	}

	/// <summary>
	/// Reads the key column directly from a raw DataRow and returns null instead of DBNull, so
	/// callers can test for a missing key with a plain null check.
	/// </summary>
	public static object ReadEntryKeyOrNull(DataRow record)
	{
		object id = record[StringDecoder.DecodeString("\u001F4.(#\u0013>")];
		if (id is DBNull) return null;
		return id;
	}

	/// <summary>
	/// Same as ReadEntryKeyOrNull, but reads the requested DataRowVersion. For example,
	/// DataRowVersion.Original gives the key as it was before uncommitted edits.
	/// </summary>
	public static object ReadEntryKeyOrNullForVersion(DataRow record, DataRowVersion recordVersion)
	{
		object id = record[StringDecoder.DecodeString("\u001F4.(#\u0013>"), recordVersion];
		if (id is DBNull) return null;
		return id;
	}

	void OnCopyRecord(DatedJournalEntry copiedRecord, Hashtable copyContext)
	{                   
	}

	/// <summary>
	/// Finds the owning PlannerDatabase through an entry in the DataSet's ExtendedProperties and
	/// binds this record to the journal table. If there is no DataSet or no entry, the table is
	/// left unset and no error is raised.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet !=null)
		{
			var database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
			{
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalProgressEntriesTable));
			}
		}
	}

	/// <summary>
	/// RecordId is a generic, object-typed view of EntryId. The setter casts to Guid, so it accepts
	/// only a boxed Guid.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return EntryId;
		}
		set
		{
			EntryId = (Guid) value;
		}
	}

	[FieldMapping("HasDate")]
	public virtual bool HasDate
	{
		get
		{
			// A date is present when column 1 holds a value. DatedJournalEntry uses this to decide
			// whether to stamp today's date.
			return !(this[1] is DBNull);
		}
	}

	[FieldMapping("Text")]
	[PropertyMapping("Text")]
	public virtual string Text
	{
		get
		{
			// Column 3 holds the text. DBNull reads back as an empty string, so the getter never
			// returns null for a stored null.
			object value = this[3];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[3] = value;
		}
	}
	/// <summary>
	/// Gets the Goal for this record.
	/// </summary>
	public virtual ProjectGoal Goal
	{
		get
		{
			// The goal is cached together with the id it was loaded for. For example, with _goal
			// loaded for G1 and GoalId now G2, the ids differ, so the cache is cleared and G2 is
			// looked up again.
			object goalId = GoalId;
			if (_goal != null)
			{
				// A null GoalId never counts as a cache hit, so a record with no goal always falls
				// through to a fresh table lookup.
				if (goalId != null && goalId.Equals(_goalId))
				{
					return _goal;
				}
				_goal = null;
				_goalId = goalId;
			}
			// Without a database the stale cache has already been cleared, so the getter returns
			// null instead of the goal for an old id.
			PlannerDatabase database = Database;
			if (database != null)
			{
				_goal = (ProjectGoal)database.TableOf(DataSetBase.RecordType.GoalsTable)[goalId];
				_goalId = goalId;
			}
            return _goal;
		}
		set
		{
			// Assigning null stores Guid.Empty rather than a null id.
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}

	/// <summary>
	/// A fixed numeric type code for journal entries. The static IsDetailsEnabled below returns the
	/// same value.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 49;
		}
	}

	/// <summary>
	/// The static method hides a base member with the same name and returns the same code as
	/// RecordType.
	/// </summary>
	public static new int IsDetailsEnabled()
	{
		return 49;
	}

	/// <summary>
	/// The cast assumes the parent collection is a JournalCollection. Any other type throws
	/// InvalidCastException.
	/// </summary>
	public virtual JournalCollection Collection
	{
		get
		{
			return (JournalCollection) ParentCollection;
		}
		set
		{
			ParentCollection = value;
		}
	}

	/// <summary>
	/// Casts the base class's database to PlannerDatabase, which the typed lookups in this class
	/// need.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}

	public class JournalEntryMetadata
	{
	}
}
#endregion

#region	Properties
/// <summary>
///  A journal entry that is dated today unless it already has a date.
/// </summary>
public class DatedJournalEntry : JournalEntry
{
	/// <summary>
	/// Each public constructor stamps today's date when the record has none. An existing date, such
	/// as one copied from another record, is kept.
	/// </summary>
	public DatedJournalEntry(PlannerDatabase database) : base(database)
	{
		SetDefaultDate();
	}

	public DatedJournalEntry(DatedJournalEntry record) : base(record)
	{
		SetDefaultDate();
	}

	public DatedJournalEntry(DataRowView dataView) : base(dataView)
	{
		SetDefaultDate();
	}

	/// <summary>
	/// The DataRow constructor skips SetDefaultDate, so a record wrapped around an existing row
	/// keeps a missing date instead of being given one.
	/// </summary>
	protected DatedJournalEntry(DataRow dataRow) : base(dataRow)
	{
	}

	/// <summary>
	/// DateTime.Today has no time part, so default dates fall at midnight local time.
	/// </summary>
	private void SetDefaultDate()
	{
		if (!HasDate)
		{
			Date = DateTime.Today;
		}
	}

	public class DatedJournalEntryMetadata : JournalEntry.JournalEntryMetadata
	{
	}
}
#endregion

#region	Properties
/// <summary>
///  GoalResource records each corresponds to a single GoalResource object, and vice versa.
/// </summary>
public partial class GoalResource : RecordBase
{
	/// <summary>
	/// Same keyed lookup as the journal helpers, against the resources table and cast to
	/// GoalResourceRecord.
	/// </summary>
	public static GoalResourceRecord FindResourceById(DataSetBase database, Guid resourceId)
	{
		return (GoalResourceRecord)database.TableOf(DataSetBase.RecordType.GoalResourcesTable)[resourceId];
	}

	/// <summary>
	/// Returns a typed array snapshot of the resources that match the criteria.
	/// </summary>
	public static GoalResourceRecord[] FindResourcesByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria)
	{
		return (GoalResourceRecord[])database.TableOf(DataSetBase.RecordType.GoalResourcesTable).Select(selectCriteria).ToArray(typeof(GoalResourceRecord));
	}

	/// <summary>
	/// Returns the PropertyInfo for the property specified by propertyName, if it exists; otherwise, null
	/// </summary>
	public override System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalResourcesTable).GetPropertyInfo(propertyName);
	}

	/// <summary>
	/// Returns an array of PropertyInfo for the properties specified in the arguments
	/// </summary>
	public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalResourcesTable).GetPropertyInfo(propertyNames);
	}

	/// <summary>
	/// Returns the resource key from a raw row, with DBNull mapped to null.
	/// </summary>
	public static object ReadResourceKeyOrNull(DataRow record)
	{
		object id = record[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")];
		if (id is DBNull) return null;
		return id;
	}

	/// <summary>
	/// Reads the resource key from the given row version. DBNull becomes null, as in
	/// ReadResourceKeyOrNull.
	/// </summary>
	public static object ReadResourceKeyOrNullForVersion(DataRow record, DataRowVersion recordVersion)
	{
		object id = record[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), recordVersion];
		if (id is DBNull) return null;
		return id;
	}

	void OnCopyRecord(GoalResourceRecord copiedRecord, Hashtable copyContext)
	{                   
	}

	/// <summary>
	/// Turns an enum value into its stored text through ResourceAvailability. TypeText relies on
	/// this and ParseTypeName staying inverses of each other.
	/// </summary>
	public static string FormatTypeName(GoalResourceType goalResourceType)
	{
		return ResourceAvailability.ValueOf(goalResourceType);
	}

	/// <summary>
	/// Parses column text back into the enum. What happens on unknown text depends on
	/// ResourceAvailability.Parse.
	/// </summary>
	public static GoalResourceType ParseTypeName(string columnText)
	{
		return (GoalResourceType)ResourceAvailability.Parse(typeof(GoalResourceType), columnText);
	}

	/// <summary>
	/// Binds to the resources table through the database found in the DataSet's extended
	/// properties. Nothing happens if either is missing.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet !=null)
		{
			var database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
			{
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalResourcesTable));
			}
		}
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return ResourceId;
		}
		set
		{
			ResourceId = (Guid) value;
		}
	}
	/// <summary>
	/// Column 2 holds the title. DBNull reads as an empty string.
	/// </summary>
	[FieldMapping("Title")]
	[PropertyMapping("Title")]
	public virtual string Title
	{
		get
		{
			object value = this[2];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[2] = value;
		}
	}

	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description
	{
		get
		{
			object value = this[3];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[3] = value;
		}
	}

	[FieldMapping("Type")]
	public virtual GoalResourceType Type
	{
		get
		{
			// Column 4 stores the type as an int. A missing value reads as GoalResourceType.Other
			// instead of throwing.
			object value = this[4];
			if (value is DBNull) return GoalResourceType.Other;
			return (GoalResourceType) (int) value;
		}
		set
		{
			// The enum is written as its int value, which matches the int cast in the getter.
			this[4] = (int) value;
		}
	}

	/// <summary>
	/// Gives binding code an int view of Type. Both directions convert through the enum.
	/// </summary>
	[PropertyMapping("Type")]
	public virtual int TypeAsint
	{
		get
		{
			return (int) Type;
		}
		set
		{
			Type = (GoalResourceType)value;
		}
	}

	/// <summary>
	/// A text form of Type: reading formats the enum, and writing parses the text and stores the
	/// int.
	/// </summary>
	[RecurringCalendarEvent("TypeText")]
	[FieldMapping("TypeText")]
	public virtual string TypeText
	{
		get
		{
			return FormatTypeName(Type);
		}
		set
		{
			Type = ParseTypeName(value);
		}
	}
	/// <summary>
	/// Gets the Goal for this record.
	/// </summary>
	public virtual ProjectGoal Goal
	{
		// Uses the same id-checked cache as the journal entry's Goal. A changed GoalId forces a
		// new lookup in the goals table.
		get
		{
			object goalId = GoalId;
			if (_goal != null)
			{
				if (goalId != null && goalId.Equals(_goalId))
				{
					return _goal;
				}
				_goal = null;
				_goalId = goalId;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				_goal = (ProjectGoal)database.TableOf(DataSetBase.RecordType.GoalsTable)[goalId];
				_goalId = goalId;
			}
            return _goal;
		}
		set
		{
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}
    /// <summary>
    /// The fixed type code for resources. IsDetailsEnabled returns the same value.
    /// </summary>
    public override int RecordType
    {
        get
        {
            return 38;
        }
    }

	public static new int IsDetailsEnabled()
	{
		return 38;
	}

	/// <summary>
	/// Assumes the parent collection is a GoalResourceCollection. The setter stores any value
	/// without checking it.
	/// </summary>
	public virtual GoalResourceCollection Collection
	{
		get
		{
			return (GoalResourceCollection) ParentCollection;
		}
		set
		{
			ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}

	public class GoalResourceMetadata
	{
	}
}
#endregion

#region	Properties
/// <summary>
///  A concrete GoalResource record.
/// </summary>
public class GoalResourceRecord : GoalResource
{
	public GoalResourceRecord(PlannerDatabase database) : base(database)
	{
		InitializeRecord();
	}

	public GoalResourceRecord(GoalResourceRecord record) : base(record)
	{
		InitializeRecord();
	}

	public GoalResourceRecord(DataRowView dataView) : base(dataView)
	{
		InitializeRecord();
	}

	public GoalResourceRecord(DataRow dataRow) : base(dataRow)
	{
	}

	private void InitializeRecord()
	{
	}

	public class GoalResourceRecordMetadata : GoalResource.GoalResourceMetadata
	{
	}
}
#endregion

#region	Properties
/// <summary>
///  Reward records each corresponds to a single Reward object, and vice versa.
/// </summary>
public partial class Reward : RecordBase
{
	/// <summary>
	/// Captures the parent link (parent reward id and goal id) so it can be put back later through
	/// RestoreParentState.
	/// </summary>
	public override object SaveParentState()
	{
		return new RewardParentState(ParentRewardId, this);
	}

	/// <summary>
	/// Only a RewardParentState is handled here. Any other state object is passed to the base
	/// implementation.
	/// </summary>
	public override void RestoreParentState(object parentState)
	{
		RewardParentState rewardParentState = parentState as RewardParentState;
		if (rewardParentState != null)
		{
			rewardParentState.RestoreState(this);
			return;
		}
		base.RestoreParentState(parentState);
	}

	/// <summary>
	/// Keyed lookup in the rewards table, cast to RewardRecord.
	/// </summary>
	public static RewardRecord FindRewardById(DataSetBase database, Guid rewardId)
	{
		return (RewardRecord)database.TableOf(DataSetBase.RecordType.GoalRewardsTable)[rewardId];
	}

	/// <summary>
	/// Returns a typed array snapshot of the rewards that match the criteria.
	/// </summary>
	public static RewardRecord[] FindRewardsByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria)
	{
		return (RewardRecord[])database.TableOf(DataSetBase.RecordType.GoalRewardsTable).Select(selectCriteria).ToArray(typeof(RewardRecord));
	}

	/// <summary>
	/// Returns the PropertyInfo for the property specified by propertyName, if it exists; otherwise, null
	/// </summary>
	public override System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalRewardsTable).GetPropertyInfo(propertyName);
	}

	/// <summary>
	/// Returns an array of PropertyInfo for the properties specified in the arguments
	/// </summary>
	public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalRewardsTable).GetPropertyInfo(propertyNames);
	}

	/// <summary>
	/// Returns the reward key from a raw row, with DBNull mapped to null.
	/// </summary>
	public static object ReadRewardKeyOrNull(DataRow record)
	{
		object id = record[StringDecoder.DecodeString("\u0008?-;(>\u0013>")];
		if (id is DBNull) return null;
		return id;
	}

	public static object ReadRewardKeyOrNullForVersion(DataRow record, DataRowVersion recordVersion)
	{
		object id = record[StringDecoder.DecodeString("\u0008?-;(>\u0013>"), recordVersion];
		if (id is DBNull) return null;
		return id;
	}

	/// <summary>
	/// Tree expand and collapse state is kept in the record's IsExpanded column, so it is saved
	/// with the row.
	/// </summary>
	public override void SetExpansionState(bool expanded)
	{
		IsExpanded = expanded;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

    /// <summary>
    /// Gives the prioritizer the capped Priority value, so an unset priority sorts as 100000.
    /// </summary>
    public override int GetPriority()
    {
        return Priority;
    }

    /// <summary>
    /// For prioritizing, a reward counts as completed once it has been awarded.
    /// </summary>
    public override bool GetPriorityCompleted()
    {
        return Awarded;
    }

	/// <summary>
	/// Binds to the rewards table once the owning database is found in the DataSet's extended
	/// properties.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet !=null)
		{
			var database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
			{
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalRewardsTable));
			}
		}
	}

	/// <summary>
	/// Matches rewards with the same goal and the same parent reward as this one, which are its
	/// siblings at one tree level, so priorities are compared only among them.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		var criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), GoalId);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?-;(>\u0013>"), StringDecoder.DecodeString("g"), ParentRewardId);
		return criteria;
	}

	/// <summary>
	/// RecordId exposes RewardId as an object. Setting it needs a boxed Guid.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return RewardId;
		}
		set
		{
			RewardId = (Guid) value;
		}
	}

    /// <summary>
    /// Lets the generic tree code find the parent through ParentRewardId.
    /// </summary>
    public override object ParentId
    {
        get
        {
            return ParentRewardId;
        }
    }
	[FieldMapping("Title")]
	[PropertyMapping("Title")]
	public virtual string Title
	{
		get
		{
			object value = this[2];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[2] = value;
		}
	}

	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description
	{
		get
		{
			object value = this[3];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[3] = value;
		}
	}

	[FieldMapping("Condition")]
	[PropertyMapping("Condition")]
	public virtual string Condition
	{
		get
		{
			object value = this[4];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[4] = value;
		}
	}

	[FieldMapping("Awarded")]
	[PropertyMapping("Awarded")]
	public virtual bool Awarded
	{
		get
		{
			// Column 5 holds the awarded flag. A missing value counts as not awarded.
			object value = this[5];
			if (value is DBNull) return false;
			return (bool) value;
		}
		set
		{
			this[5] = value;
		}
	}

	[FieldMapping("Priority")]
	[PropertyMapping("Priority")]
	public virtual int Priority
	{
		get
		{
			object value = this[6];
			// An unset priority reads as 100000, and stored values are capped at it. For example,
			// a stored 250000 reads as 100000 and a stored 7 reads as 7. The setter writes the raw
			// value without capping.
			if (value is DBNull) return 100000;
			return Math.Min((int) value, 100000);
		}
		set
		{
			this[6] = value;
		}
	}

	[FieldMapping("IsExpanded")]
	[PropertyMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get
		{
			object value = this[8];
			// A missing expansion flag reads as true, so new or unset rewards show expanded.
			if (value is DBNull) return true;
			return (bool) value;
		}
		set
		{
			this[8] = value;
		}
	}

	/// <summary>
	/// A date awarded is present when column 9 holds a value.
	/// </summary>
	[FieldMapping("HasDateAwarded")]
	public virtual bool HasDateAwarded
	{
		get
		{
			return !(this[9] is DBNull);
		}
	}
	/// <summary>
	/// Gets the MasterGoal for this record.
	/// </summary>
	public virtual ProjectGoal MasterGoal
	{
		get
		{
			// Caches the goal together with the id it was loaded for, and reloads it from the
			// goals table when GoalId no longer matches.
			object goalId = GoalId;
			if (_masterGoal != null)
			{
				if (goalId != null && goalId.Equals(_goalId))
				{
					return _masterGoal;
				}
				_masterGoal = null;
				_goalId = goalId;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				_masterGoal = (ProjectGoal)database.TableOf(DataSetBase.RecordType.GoalsTable)[goalId];
				_goalId = goalId;
			}
            return _masterGoal;
		}
		set
		{
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}
	/// <summary>
	/// Gets the MasterParentReward for this record.
	/// </summary>
	public virtual RewardRecord MasterParentReward
	{
		get
		{
			// Resolves the parent reward from the rewards table with the same id-checked cache. A
			// root reward with no parent id never hits the cache and is looked up each time.
			object parentRewardId = ParentRewardId;
			if (_masterParentReward != null)
			{
				if (parentRewardId != null && parentRewardId.Equals(_parentRewardId))
				{
					return _masterParentReward;
				}
				_masterParentReward = null;
				_parentRewardId = parentRewardId;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				_masterParentReward = (RewardRecord)database.TableOf(DataSetBase.RecordType.GoalRewardsTable)[parentRewardId];
				_parentRewardId = parentRewardId;
			}
            return _masterParentReward;
		}
	}
	/// <summary>
	/// Gets the collection of Rewards related to the current Reward via the parent-child relationship.
	/// </summary>
	public virtual RewardChildCollection Children
	{
		// The child collection is created on first use and then reused for the life of this
		// record.
		get
		{
			if (_children == null)
			{
				_children = CreateChildrenCollection();
			}
			return _children;
		}
	}

	/// <summary>
	/// A virtual factory, so a subclass can return a specialized child collection.
	/// </summary>
	protected virtual RewardChildCollection CreateChildrenCollection()
	{
		return new RewardChildCollection(this);
	}

	/// <summary>
	/// Name/Expansion state of Reward
	/// </summary>
	[PropertyMapping("Title")]
	public virtual RewardNameCombo NameLevelExpansionCombo
	{
	// Each read builds a new combo from the current title and expansion state. Changes to the
	// returned object are not written back until it is assigned.
	get
		{
			return new RewardNameCombo(this);
		}
		set
		{
			// Copies the combo's name into Title and its expansion state into IsExpanded, so one
			// assignment updates both columns.
			if (value != null)
			{
				Title = 
					value.Name;  
					IsExpanded = value.IsExpanded;
			}
			else
			{
				// A null combo resets to an empty title and expanded, the same default that
				// IsExpanded reports for an unset column.
				Title = String.Empty; 
				IsExpanded = true;
				
			}
		}
	}
	/// <summary>
	/// The fixed type code for rewards. IsDetailsEnabled returns the same value.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 47;
		}
	}

	public static new int IsDetailsEnabled()
	{
		return 47;
	}

	/// <summary>
	/// Assumes the parent collection is a DetailRecordCollection.
	/// </summary>
	public virtual DetailRecordCollection Collection
	{
		get
		{
			return (DetailRecordCollection) ParentCollection;
		}
		set
		{
			ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}

	/// <summary>
	/// A new prioritizer is created on every access. It holds no state between calls.
	/// </summary>
	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			var recordPrioritizer = new RewardPrioritizer();
			return recordPrioritizer;
		}
	}

	public class RewardMetadata
	{
	}

	public partial class RewardParentState : ParentStateBase
	{
		public RewardParentState(object id, Reward record) : base(id)
		{
			// The id passed to the base constructor is replaced by SaveState, which sets it again
			// from record.ParentRewardId.
			SaveState(record);
		}

		public virtual void SaveState(Reward record)
		{
			// The parent reward id goes into the base id slot, and the goal id is kept alongside
			// it so both links can be restored together.
			base.SetId(record.ParentRewardId);
			GoalId = record.GoalId;
		}

		public virtual void RestoreState(Reward record)
		{
			// Writes back both links captured earlier. The stored id is cast to Guid before it is
			// assigned.
			record.ParentRewardId = (Guid) base.GetId();
			record.GoalId = GoalId;
		}
	}

	protected class RewardPrioritizer : RecordPrioritizerBase
	{
	}

	/// <summary>
	/// Provides a strongly-typed collection of child Reward records.
	/// </summary>
	[DefaultMember("Item")]
	public partial class RewardChildCollection : RecordCollectionBase
	{
		/// <summary>
		/// Returns null when no database is attached, instead of throwing.
		/// </summary>
		public override IRecordTable GetTable() { return _database == null ? null : _database.TableOf(DataSetBase.RecordType.GoalRewardsTable); }
		/// <summary>
		/// The collection's only selection rule is the parent filter built in the constructor.
		/// </summary>
		public override RecordSelectCriteria GetSelectCriteria() { return _additionalSelectCriteria; }
		/// <summary>
		/// Constructs a new collection of child Reward records.
		/// </summary>
		public RewardChildCollection(Reward record)
		{
			_database = record.Database;
			_record = record;
			// The filter matches rewards whose parent id equals the owning reward's RecordId as it
			// is at construction. Later changes to that id do not change this filter.
			_additionalSelectCriteria = new RecordSelectCriteria(true);
			_additionalSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?-;(>\u0013>"), StringDecoder.DecodeString("g"), _record.RecordId);
		}
	
	    /// <summary>
	    /// Select records from the database.
	    /// </summary>
	    public RewardRecord[] FindMatching(RecordSelectCriteria additionalSelectCriteria)
	    {
	        // A fresh criteria object joins the caller's criteria with the parent filter, so
	        // results stay limited to this reward's children and neither input is changed.
	        RecordSelectCriteria selectCriteria = new RecordSelectCriteria(true);
	        selectCriteria.AddCriteria(additionalSelectCriteria);
	        selectCriteria.AddCriteria(_additionalSelectCriteria);
	        return (RewardRecord[])_database.TableOf(DataSetBase.RecordType.GoalRewardsTable).Select(selectCriteria).ToArray(typeof(RewardRecord));
	    }

	    /// <summary>
	    /// Removes a Reward from the collection.
	    /// </summary>
	    public void RemoveRecord(RewardRecord reward)
	    {
			// The cache is checked before searching, so the index comes from the current set of
			// children. A record that is not found is ignored.
			CheckCache();
			var i = IndexOfRecord(reward);
			if (i >= 0)
			{
				RemoveAt(i);
			}
		}
	
		/// <summary>
		///  Indicates whether the Reward collection contains the specified Reward.
		/// </summary>
		public bool ContainsRecord(RewardRecord reward)
	    {
	        // Searches by record index. Returns false when the record is not a child here.
	        return IndexOfRecord(reward) >= 0;
		}

		public void AddRecord(RewardRecord newReward)
		{
			// Associates the record with this collection, then invalidates the cache so the next
			// read rebuilds the list including the new child.
			AssociateRecord(newReward);
			InvalidateCache();
		}
	}
}
#endregion

#region	Properties
/// <summary>
///  A concrete Reward record.
/// </summary>
public class RewardRecord : Reward
{
	/// <summary>
	/// The public constructors call InitializeRecord. The DataRow constructor does not.
	/// </summary>
	public RewardRecord(PlannerDatabase database) : base(database)
	{
		InitializeRecord();
	}

	public RewardRecord(RewardRecord record) : base(record)
	{
		InitializeRecord();
	}

	public RewardRecord(DataRowView dataView) : base(dataView)
	{
		InitializeRecord();
	}

	public RewardRecord(DataRow dataRow) : base(dataRow)
	{
	}

	private void InitializeRecord()
	{
	}

	public class RewardRecordMetadata : Reward.RewardMetadata
	{
	}
}
#endregion

#region	Properties
/// <summary>
/// A Reward list view is a collection of Reward records.
/// </summary>
public partial class RewardListView : DataViewRecordList
{
	/// <summary>
	/// Builds the reward list over the rewards table. The database is stored first so the overrides
	/// that read it work during initialization.
	/// </summary>
	public RewardListView(PlannerDatabase database, RecordSelectCriteria selectCriteria)
	{
		_database = database;
		database.TableOf(DataSetBase.RecordType.GoalRewardsTable).InitializeList(this, selectCriteria);
		Initialize();
	}

	/// <summary>
	/// Filter Rewards by GoalId Identifier.
	/// </summary>
	public virtual void FilterOnGoalId(object goalId)
	{
		// Clears the earlier goal criteria and, for a non-null id, adds a filter on the goal
		// column. A null id leaves the list unfiltered by goal.
		RemoveSelectCriteria("");
		if (goalId != null)
		{
			var selectCriteria = new RecordSelectCriteria("", true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), goalId);
			AddSelectCriteria(selectCriteria);
		}
		DefaultGoalId = goalId;
		Refresh();
	}

	/// <summary>
	/// Filter Rewards by ParentRewardId Identifier.
	/// </summary>
	public virtual void FilterOnParentRewardId(object parentRewardId)
	{
		// Registers the parent-reward filter under the same criteria name that FilterOnGoalId
		// uses.
		RemoveSelectCriteria("");
		if (parentRewardId != null)
		{
			var selectCriteria = new RecordSelectCriteria("", true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?-;(>\u0013>"), StringDecoder.DecodeString("g"), parentRewardId);
			AddSelectCriteria(selectCriteria);
		}
		DefaultParentRewardId = parentRewardId;
		Refresh();
	}

	public override string GetNameLevelExpansionColumn()
	{
		return StringDecoder.DecodeString("\u000E3.6?");
	}

	/// <summary>
	/// Rows in this view are materialized as RewardRecord.
	/// </summary>
	protected override Type GetRecordComponentType()
	{
		return typeof (RewardRecord);
	}

	public override bool HasNameLevelExpansionColumn
	{
		get
		{
			return true;
		}
	}

	public override bool SupportsParentChildRelationships
	{
		get
		{
			return true;
		}
	}

	public virtual object DefaultGoalId
	{
		get
		{
			return _defaultGoalId;
		}
		set
		{;
			_defaultGoalId = value;
		}
	}

	public virtual object DefaultParentRewardId
	{
		get
		{
			return _defaultParentRewardId;
		}
		set
		{;
			_defaultParentRewardId = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return _database;
		}
		set
		{
			_database = value;
		}
	}

	public override IRecordDatabase DatabaseBase
	{
		get
		{
			return _database;
		}
	}

	public override IRecordTable DatabaseTable
	{
		get
		{
			return _database.TableOf(DataSetBase.RecordType.GoalRewardsTable);
		}
	}
}
#endregion

#region	Properties
/// <summary>
///  Step records each corresponds to a single Step object, and vice versa.
/// </summary>
public partial class Step : RecordBase
{
	/// <summary>
	/// Keyed lookup in the steps table, cast to StepRecord.
	/// </summary>
	public static StepRecord FindStepById(DataSetBase database, Guid stepId)
	{
		return (StepRecord)database.TableOf(DataSetBase.RecordType.GoalStepsTable)[stepId];
	}

	/// <summary>
	/// Returns a typed array snapshot of the steps that match the criteria.
	/// </summary>
	public static StepRecord[] FindStepsByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria)
	{
		return (StepRecord[])database.TableOf(DataSetBase.RecordType.GoalStepsTable).Select(selectCriteria).ToArray(typeof(StepRecord));
	}

	/// <summary>
	/// Returns the PropertyInfo for the property specified by propertyName, if it exists; otherwise, null
	/// </summary>
	public override System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalStepsTable).GetPropertyInfo(propertyName);
	}

	/// <summary>
	/// Returns an array of PropertyInfo for the properties specified in the arguments
	/// </summary>
	public override System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.GoalStepsTable).GetPropertyInfo(propertyNames);
	}

	/// <summary>
	/// Returns the step key from a raw row, with DBNull mapped to null. The version overload below
	/// reads a chosen DataRowVersion instead.
	/// </summary>
	public static object ReadStepKeyOrNull(DataRow record)
	{
		object id = record[StringDecoder.DecodeString("\t.?*\u0013>")];
		if (id is DBNull) return null;
		return id;
	}

	public static object ReadStepKeyOrNullForVersion(DataRow record, DataRowVersion recordVersion)
	{
		object id = record[StringDecoder.DecodeString("\t.?*\u0013>"), recordVersion];
		if (id is DBNull) return null;
		return id;
	}

	/// <summary>
	/// The step's expansion state lives in its IsExpanded column.
	/// </summary>
	public override void SetExpansionState(bool expanded)
	{
		IsExpanded = expanded;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

    /// <summary>
    /// Gives the prioritizer the capped Priority, so unset steps rank at 100000.
    /// </summary>
    public override int GetPriority()
    {
        return Priority;
    }

    /// <summary>
    /// For prioritizing, a step counts as completed when IsCompleted is true.
    /// </summary>
    public override bool GetPriorityCompleted()
    {
        return IsCompleted;
    }

	/// <summary>
	/// Binds to the steps table through the database found in the DataSet's extended properties.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet !=null)
		{
			var database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
			{
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalStepsTable));
			}
		}
	}

	/// <summary>
	/// Selects the sibling steps (same goal, same parent step) that this step's priority is
	/// compared against.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		var criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), GoalId);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.?*\u0013>"), StringDecoder.DecodeString("g"), ParentStepId);
		return criteria;
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return StepId;
		}
		set
		{
			StepId = (Guid) value;
		}
	}

    /// <summary>
    /// Lets the generic tree code follow ParentStepId to the parent.
    /// </summary>
    public override object ParentId
    {
        get
        {
            return ParentStepId;
        }
    }
	[FieldMapping("Title")]
	[PropertyMapping("Title")]
	public virtual string Title
	{
		get
		{
			// Column 2 holds the title. DBNull reads as an empty string.
			object value = this[2];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[2] = value;
		}
	}

	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description
	{
		get
		{
			object value = this[3];
			if (value is DBNull) return String.Empty;
			return (string) value;
		}
		set
		{
			this[3] = value;
		}
	}

	[FieldMapping("Priority")]
	[PropertyMapping("Priority")]
	public virtual int Priority
	{
		get
		{
			// As for rewards, an unset priority reads as 100000 and larger stored values are
			// capped at 100000.
			object value = this[4];
			if (value is DBNull) return 100000;
			return Math.Min((int) value, 100000);
		}
		set
		{
			this[4] = value;
		}
	}

	[FieldMapping("IsExpanded")]
	[PropertyMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get
		{
			// A missing expansion flag reads as true, so steps show expanded by default.
			object value = this[6];
			if (value is DBNull) return true;
			return (bool) value;
		}
		set
		{
			this[6] = value;
		}
	}

	[FieldMapping("IsMilestone")]
	[PropertyMapping("IsMilestone")]
	public virtual bool IsMilestone
	{
		get
		{
			// Column 8 holds the milestone flag. A missing value means the step is not a
			// milestone.
			object value = this[8];
			if (value is DBNull) return false;
			return (bool) value;
		}
		set
		{
			this[8] = value;
		}
	}

	/// <summary>
	/// A deadline is present when column 9 holds a value.
	/// </summary>
	[FieldMapping("HasDeadline")]
	public virtual bool HasDeadline
	{
		get
		{
			return !(this[9] is DBNull);
		}
	}

	/// <summary>
	/// A completion date is present when column 10 holds a value. This is kept apart from the
	/// IsCompleted flag in column 11.
	/// </summary>
	[FieldMapping("HasDateCompleted")]
	public virtual bool HasDateCompleted
	{
		get
		{
			return !(this[10] is DBNull);
		}
	}

	[FieldMapping("IsCompleted")]
	[PropertyMapping("IsCompleted")]
	public virtual bool IsCompleted
	{
		get
		{
			// A missing completion flag reads as false, so new steps start open.
			object value = this[11];
			if (value is DBNull) return false;
			return (bool) value;
		}
		set
		{
			this[11] = value;
		}
	}
	/// <summary>
	/// Gets the Goal for this record.
	/// </summary>
	public virtual ProjectGoal Goal
	{
		// Caches the goal together with the id it was loaded for, and reloads it when GoalId
		// changes.
		get
		{
			object goalId = GoalId;
			if (_goal != null)
			{
				if (goalId != null && goalId.Equals(_goalId))
				{
					return _goal;
				}
				_goal = null;
				_goalId = goalId;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				_goal = (ProjectGoal)database.TableOf(DataSetBase.RecordType.GoalsTable)[goalId];
				_goalId = goalId;
			}
            return _goal;
		}
		set
		{
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}
	/// <summary>
	/// Gets the ParentStep for this record.
	/// </summary>
	public virtual StepRecord ParentStep
	{
		// Resolves the parent step with the same id-checked cache. A root step with no parent id
		// is looked up on every read.
		get
		{
			object parentStepId = ParentStepId;
			if (_parentStep != null)
			{
				if (parentStepId != null && parentStepId.Equals(_parentStepId))
				{
					return _parentStep;
				}
				_parentStep = null;
				_parentStepId = parentStepId;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				_parentStep = (StepRecord)database.TableOf(DataSetBase.RecordType.GoalStepsTable)[parentStepId];
				_parentStepId = parentStepId;
			}
            return _parentStep;
		}
	}
	/// <summary>
	/// Gets the Project for this record.
	/// </summary>
	public virtual Project3 Project
	{
		get
		{
			// Resolves the step's project from the projects table with the same id-checked cache.
			object projectId = ProjectId;
			if (_project != null)
			{
				if (projectId != null && projectId.Equals(_projectId))
				{
					return _project;
				}
				_project = null;
				_projectId = projectId;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				_project = (Project3)database.TableOf(DataSetBase.RecordType.ProjectsTable)[projectId];
				_projectId = projectId;
			}
            return _project;
		}
	}
	/// <summary>
	/// Gets the collection of Steps related to the current Step via the parent-child relationship.
	/// </summary>
	public virtual StepChildCollection ChildSteps
	{
		// The child-step collection is created once on first access and then reused.
		get
		{
			if (_childSteps == null)
			{
				_childSteps = CreateChildStepsCollection();
			}
			return _childSteps;
		}
	}

	protected virtual StepChildCollection CreateChildStepsCollection()
	{
		return new StepChildCollection(this);
	}

	/// <summary>
	/// Name/Expansion state of Step
	/// </summary>
	[PropertyMapping("Title")]
	public virtual StepNameCombo NameLevelExpansionCombo
	{
	// Each read builds a new combo from Title and IsExpanded. Assigning a combo writes both back,
	// and null resets to an empty title and expanded.
	get
		{
			return new StepNameCombo(this);
		}
		set
		{
			if (value != null)
			{
				Title = 
					value.Name;  
					IsExpanded = value.IsExpanded;
			}
			else
			{
				Title = String.Empty; 
				IsExpanded = true;
				
			}
		}
	}
	/// <summary>
	/// The fixed type code for steps. IsDetailsEnabled returns the same value.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 41;
		}
	}

	public static new int IsDetailsEnabled()
	{
		return 41;
	}

	/// <summary>
	/// Assumes the parent collection is a ProjectRecordCollection.
	/// </summary>
	public virtual ProjectRecordCollection Collection
	{
		get
		{
			return (ProjectRecordCollection) ParentCollection;
		}
		set
		{
			ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}

	/// <summary>
	/// A new prioritizer is returned on every access.
	/// </summary>
	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			var recordPrioritizer = new StepPrioritizer();
			return recordPrioritizer;
		}
	}

	public class StepMetadata
	{
	}

	protected class StepPrioritizer : RecordPrioritizerBase
	{
	}

	/// <summary>
	/// Provides a strongly-typed collection of child Step records.
	/// </summary>
	[DefaultMember("Item")]
	public partial class StepChildCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return _database == null ? null : _database.TableOf(DataSetBase.RecordType.GoalStepsTable); }
		public override RecordSelectCriteria GetSelectCriteria() { return _additionalSelectCriteria; }
		/// <summary>
		/// Constructs a new collection of child Step records.
		/// </summary>
		public StepChildCollection(Step record)
		{
			_database = record.Database;
			_record = record;
			_additionalSelectCriteria = new RecordSelectCriteria(true);
			// Child steps are those whose parent id equals this step's RecordId as it was when the
			// collection was built.
			_additionalSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.?*\u0013>"), StringDecoder.DecodeString("g"), _record.RecordId);
		}
	
	    /// <summary>
	    /// Select records from the database.
	    /// </summary>
	    public StepRecord[] FindMatching(RecordSelectCriteria additionalSelectCriteria)
	    {
	        // Joins the caller's criteria with the parent filter in a new criteria object and
	        // returns a typed array of the matching child steps.
	        RecordSelectCriteria selectCriteria = new RecordSelectCriteria(true);
	        selectCriteria.AddCriteria(additionalSelectCriteria);
	        selectCriteria.AddCriteria(_additionalSelectCriteria);
	        return (StepRecord[])_database.TableOf(DataSetBase.RecordType.GoalStepsTable).Select(selectCriteria).ToArray(typeof(StepRecord));
	    }

	    /// <summary>
	    /// Removes a Step from the collection.
	    /// </summary>
	    public void RemoveRecord(StepRecord step)
	    {
			// The cache is checked first so the index is current. A step that is not in the
			// collection is ignored.
			CheckCache();
			var i = IndexOfRecord(step);
			if (i >= 0)
			{
				RemoveAt(i);
			}
		}
	
		/// <summary>
		///  Indicates whether the Step collection contains the specified Step.
		/// </summary>
		public bool ContainsRecord(StepRecord step)
	    {
	        return IndexOfRecord(step) >= 0;
		}

		public void AddRecord(StepRecord newStep)
		{
			// Associates the step with this collection, then invalidates the cache so the next
			// read rebuilds the list including it.
			AssociateRecord(newStep);
			InvalidateCache();
		}
	}
}
#endregion

#region	Properties
/// <summary>
///  A concrete Step record; reopening a step also reopens its completed parent steps.
/// </summary>
public partial class StepRecord : Step
{


	/// <summary>
	/// InitializeRecord runs after the base row-view constructor has finished.
	/// </summary>
	public StepRecord(DataRowView dataView) : base(dataView)
	{
		InitializeRecord();
	}


	private void InitializeRecord()
	{
	}

	/// <summary>
	/// Climbs the parent chain until it finds a completed step, then clears that step's flag and
	/// stops. For example, with A (completed) as parent of B (open), which is parent of C (open),
	/// calling this on B skips B, moves to A, and reopens only A.
	/// </summary>
	protected void UnmarkCompletion(StepRecord step)
	{
		if (IsCompleted)
		{
			IsCompleted = false;
			return;
		}
		// An open step passes the request to its parent, so open steps in the middle are passed
		// over. The walk ends at the root when no step in the chain is completed.
		StepRecord parentStep = ParentGoalStep;
		if (parentStep != null)
		{
			parentStep.UnmarkCompletion(step);
		}
	}

	/// <summary>
	/// After a step's parent changes, an open step must not sit under a completed ancestor, so the
	/// nearest completed ancestor is reopened.
	/// </summary>
	protected override void ParentChanged()
	{
		// The base handling runs first, so ParentGoalStep below reflects the new parent.
		base.ParentChanged();
		StepRecord parentStep = ParentGoalStep;
		// A completed step triggers nothing, because a completed child does not conflict with a
		// completed parent.
		if (parentStep != null && !IsCompleted)
		{
			parentStep.UnmarkCompletion(this);
		}
	}

	[FieldMapping("ProjectName")]
	[RecurringCalendarEvent("ProjectName")]
	public virtual string ProjectName
	{
		get
		{
			// Uses the cached Project lookup from Step. With no project, a formatted fallback text
			// is returned instead of null.
			Project3 project = base.Project;
			if (project != null)
			{
				return project.Name;
			}
			// The fallback is built by TextFormatter from a format key and an argument. Both are
			// stored encoded.
			return TextFormatter.Format(StringDecoder.DecodeString("\u001D5;6\t.?*\u0005\n(50?9.\u0014;7?\u001454?"), StringDecoder.DecodeString("\u001454?"));
		}
	}

	/// <summary>
	/// Overrides only the getter and returns the base value. Assignments still go through the
	/// setter inherited from Step.
	/// </summary>
	public override bool IsCompleted
	{
		get
		{
			return base.IsCompleted;
		}
	}

	public class StepRecordMetadata : Step.StepMetadata
	{
	}
}
#endregion

#region	Properties
/// <summary>
/// A Step list view is a collection of Step records.
/// </summary>
public partial class StepListView : DataViewRecordList
{
	/// <summary>
	/// Builds the step list over the steps table. The database is stored first so the overrides
	/// that read it work while the table initializes the list.
	/// </summary>
	public StepListView(PlannerDatabase database, RecordSelectCriteria selectCriteria)
	{
		_database = database;
		database.TableOf(DataSetBase.RecordType.GoalStepsTable).InitializeList(this, selectCriteria);
		Initialize();
	}

	/// <summary>
	/// Filter Steps by GoalId Identifier.
	/// </summary>
	public virtual void FilterOnGoalId(object goalId)
	{
		RemoveSelectCriteria("");
		if (goalId != null)
		{
			var selectCriteria = new RecordSelectCriteria("", true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), goalId);
			AddSelectCriteria(selectCriteria);
		}
		DefaultGoalId = goalId;
		Refresh();
	}

	/// <summary>
	/// Filter Steps by ParentStepId Identifier.
	/// </summary>
	public virtual void FilterOnParentStepId(object parentStepId)
	{
		// The parent-step filter has its own criteria name, so replacing it leaves the goal and
		// project filters alone.
		RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\t.?*\u0013>"));
		if (parentStepId != null)
		{
			var selectCriteria = new RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\t.?*\u0013>"), true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.?*\u0013>"), StringDecoder.DecodeString("g"), parentStepId);
			AddSelectCriteria(selectCriteria);
		}
		DefaultParentStepId = parentStepId;
		Refresh();
	}

	/// <summary>
	/// Filter Steps by ProjectId Identifier.
	/// </summary>
	public virtual void FilterOnProjectId(object projectId)
	{
		// Registers the project filter under the same criteria name that FilterOnGoalId uses. A
		// null id adds no project filter before the refresh.
		RemoveSelectCriteria("");
		if (projectId != null)
		{
			var selectCriteria = new RecordSelectCriteria("", true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), projectId);
			AddSelectCriteria(selectCriteria);
		}
		DefaultProjectId = projectId;
		Refresh();
	}

	/// <summary>
	/// Names the column that the tree's name-and-expansion display binds to for steps.
	/// </summary>
	public override string GetNameLevelExpansionColumn()
	{
		return StringDecoder.DecodeString("\u000E3.6?");
	}

	protected override Type GetRecordComponentType()
	{
		return typeof (StepRecord);
	}

	public override bool HasNameLevelExpansionColumn
	{
		get
		{
			return true;
		}
	}

	public override bool SupportsParentChildRelationships
	{
		get
		{
			return true;
		}
	}

	public virtual object DefaultGoalId
	{
		get
		{
			return _defaultGoalId;
		}
		set
		{;
			_defaultGoalId = value;
		}
	}

	public virtual object DefaultParentStepId
	{
		get
		{
			return _defaultParentStepId;
		}
		set
		{;
			_defaultParentStepId = value;
		}
	}

	public virtual object DefaultProjectId
	{
		get
		{
			return _defaultProjectId;
		}
		set
		{;
			_defaultProjectId = value;
		}
	}

	public virtual PlannerDatabase Database
	{
		get
		{
			return _database;
		}
		set
		{
			_database = value;
		}
	}

	public override IRecordDatabase DatabaseBase
	{
		get
		{
			return _database;
		}
	}

	/// <summary>
	/// Looks the steps table up on every access, so it follows any later change to Database.
	/// </summary>
	public override IRecordTable DatabaseTable
	{
		get
		{
			return _database.TableOf(DataSetBase.RecordType.GoalStepsTable);
		}
	}
}
#endregion
