/*
 * Represents one row of the goal actions table: actions belong to a goal, nest under a parent
 * action, and own tracking rows kept in a separate table. Typed properties read fixed column
 * indexes and return defaults for DBNull. Enum columns are stored as ints and are also exposed as
 * text through EnumNames. Two nested collections select rows by filtering on the owner's RecordId,
 * one in the actions table for child actions and one in the tracking table for tracking entries.
 * ParentStateSnapshot holds the parent action id and goal id so both can be written back later.
 */
using System;
using System.Data;
using System.Reflection;
using Dalriza.Achieve.BRANOLIO;
using eflib = Dalriza;

/// <summary>
/// A single goal action.
/// </summary>
public partial class GoalAction
{
	/* ----------------------------- Fields ----------------------------- */
	private ProjectGoal goal;
	private object goalKey;
	private GoalActionRecord parentAction;
	private object parentActionKey;
	private GoalActionChildren childActions;
	private GoalActionTrackingRecords trackingRecords;



	/* ----------------------------- Returns a row in this table ----------------------------- */
	public static GoalActionRecord FindGoalAction(DataSetBase database, Guid rowId)
	{
		return (GoalActionRecord)database.TableOf(DataSetBase.RecordType.GoalActionsTable)[rowId];
	}

	public static GoalActionRecord[] FindGoalActions(DataSetBase database, eflib.Record.RecordSelectCriteria criteria)
	{
		return (GoalActionRecord[])database.TableOf(DataSetBase.RecordType.GoalActionsTable).Select(criteria).ToArray(typeof(GoalActionRecord));
	}

	public override PropertyInfo GetProperty(string propertyName)
	{
		PlannerDatabase database = this.Database;

		return database.TableOf(DataSetBase.RecordType.GoalActionsTable).GetPropertyInfo(propertyName);
	}

	public override PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PlannerDatabase database = this.Database;

		return database.TableOf(DataSetBase.RecordType.GoalActionsTable).GetPropertyInfo(propertyNames);
	}

	/* ----------------------------- Common ----------------------------- */
	public static object GetActionIdValue(DataRow row)
	{
		// DBNull becomes null, so a missing action id reads as null.
		object result = row[StringDecoder.DecodeString("\u001B9.354\u0013>")];
		return ((result == DBNull.Value) ? null : result);
	}

	public static object GetActionIdValueForVersion(DataRow row, DataRowVersion version)
	{
		// Reads the action id as stored in the given DataRowVersion, for example Original during
		// an uncommitted edit.
		object result = row[StringDecoder.DecodeString("\u001B9.354\u0013>"), version];
		return ((result == DBNull.Value) ? null : result);
	}







	/* ----------------------------- Public members ----------------------------- */
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get { return ActionId; }
		// The setter unboxes to Guid, so null or a non-Guid value throws.
		set { ActionId = (Guid)value; }
	}


	[PropertyMapping("Title")]
	[FieldMapping("Title")]
	public virtual string Title {
		get {
			object value = this[2];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[2] = value; }
	}

	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description {
		get {
			object value = this[3];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[3] = value; }
	}

	[PropertyMapping("Purpose")]
	[FieldMapping("Purpose")]
	public virtual string Purpose {
		get {
			object value = this[4];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[4] = value; }
	}

	[FieldMapping("Priority")]
	[PropertyMapping("Priority")]
	public virtual int Priority {
		get {
			object value = this[5];
			if (value is DBNull)
				return 100000;
			// A missing priority reads as 100000, and larger stored values are capped: 250000
			// reads as 100000, while 12 reads as 12.
			return Math.Min((int)value, 100000);
		}
		set { this[5] = value; }
	}

	[FieldMapping("IsExpanded")]
	[PropertyMapping("IsExpanded")]
	public virtual bool IsExpanded {
		get {
			object value = this[7];
			// A missing value reads as expanded.
			if (value is DBNull)
				return true;
			return (bool)value;
		}
		set { this[7] = value; }
	}

	[FieldMapping("Type")]
	public virtual GoalActionType Type {
		get {
			object value = this[8];
			// The enum is stored as an int. DBNull reads as Other, and an int that has no named
			// member is still cast without a check.
			if (value is DBNull)
				return GoalActionType.Other;
			return (GoalActionType)(int)value;
		}
		set { this[8] = (int)value; }
	}


	public static string GoalActionTypeToText(GoalActionType type)
	{
		return EnumNames.ToString(type);
	}

	public static GoalActionType ParseGoalActionType(string text)
	{
		return (GoalActionType)EnumNames.GetValue(typeof(GoalActionType), text);
	}

	[FieldMapping("TypeText")]
	[RecurringCalendarEvent("TypeText")]
	public virtual string TypeText {
		// TypeText round-trips through EnumNames: reading gives the name of Type, and writing
		// parses the text back to a GoalActionType before its int is stored.
		get { return GoalActionTypeToText(Type); }
		set { Type = ParseGoalActionType(value); }
	}

	[PropertyMapping("IsTracked")]
	[FieldMapping("IsTracked")]
	public virtual bool IsTracked {
		get {
			object value = this[9];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[9] = value; }
	}

	[FieldMapping("TrackStyle")]
	public virtual GoalActionTrackingStyle TrackStyle {
		get {
			object value = this[10];
			// DBNull reads as Performed; the setter stores the enum's int value.
			if (value is DBNull)
				return GoalActionTrackingStyle.Performed;
			return (GoalActionTrackingStyle)(int)value;
		}
		set { this[10] = (int)value; }
	}


	public static string TrackStyleToText(GoalActionTrackingStyle trackingStyle)
	{
		return EnumNames.ToString(trackingStyle);
	}

	public static GoalActionTrackingStyle ParseTrackStyle(string text)
	{
		return (GoalActionTrackingStyle)EnumNames.GetValue(typeof(GoalActionTrackingStyle), text);
	}

	[FieldMapping("TrackStyleText")]
	[RecurringCalendarEvent("TrackStyleText")]
	public virtual string TrackStyleText {
		get { return TrackStyleToText(TrackStyle); }
		// Text written here is parsed by EnumNames before it is stored as the int of TrackStyle.
		set { TrackStyle = ParseTrackStyle(value); }
	}

	[PropertyMapping("ContributionQuestion")]
	[FieldMapping("ContributionQuestion")]
	public virtual string ContributionQuestion {
		get {
			object value = this[11];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[11] = value; }
	}

	[PropertyMapping("HasTarget")]
	[FieldMapping("HasTarget")]
	public virtual bool HasTarget {
		get {
			object value = this[12];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[12] = value; }
	}

	[PropertyMapping("TrackTarget")]
	[FieldMapping("TrackTarget")]
	public virtual double TrackTarget {
		get {
			object value = this[13];
			if (value is DBNull)
				return 0d;
			// Unboxing requires column 13 to hold a double; a boxed int or decimal would throw.
			return (double)value;
		}
		set { this[13] = value; }
	}

	[FieldMapping("TrackVariable")]
	public virtual ActionTrackVariable TrackVariable {
		get {
			object value = this[14];
			// DBNull reads as Number.
			if (value is DBNull)
				return ActionTrackVariable.Number;
			return (ActionTrackVariable)(int)value;
		}
		set { this[14] = (int)value; }
	}


	public static string TrackVariableToText(ActionTrackVariable trackVariable)
	{
		return EnumNames.ToString(trackVariable);
	}

	public static ActionTrackVariable ParseTrackVariable(string text)
	{
		return (ActionTrackVariable)EnumNames.GetValue(typeof(ActionTrackVariable), text);
	}

	[RecurringCalendarEvent("TrackVariableText")]
	[FieldMapping("TrackVariableText")]
	public virtual string TrackVariableText {
		get { return TrackVariableToText(TrackVariable); }
		set { TrackVariable = ParseTrackVariable(value); }
	}

	[PropertyMapping("TargetReached")]
	[FieldMapping("TargetReached")]
	public virtual bool TargetReached {
		get {
			object value = this[15];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[15] = value; }
	}

	[FieldMapping("IsCompleted")]
	[PropertyMapping("IsCompleted")]
	public virtual bool IsCompleted {
		get {
			object value = this[16];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[16] = value; }
	}

	[FieldMapping("HasDateCompleted")]
	public virtual bool HasDateCompleted {
		// True whenever column 17 holds any non-null value; the value itself is not read.
		get { return !(this[17] is DBNull); }
	}









	public static int IsDetailsEnabled()
	{
		return 42;
	}




	/* ----------------------------- Nested types ----------------------------- */
	public class ParentStateSnapshot:
		ParentStateBase
	{
		private Guid goalId;

		public ParentStateSnapshot(object parentId, GoalAction goalAction):
			base(parentId)
		{
			// The constructor immediately captures the action's current parent id and goal id.
			SaveState(goalAction);
		}

		public virtual void SaveState(GoalAction goalAction)
		{
			// Replaces whatever parentId the base constructor received with the action's current
			// ParentActionId.
			base.SetParentValue(goalAction.ParentActionId);
			goalId = goalAction.GoalId;
		}

		public virtual void RestoreState(GoalAction goalAction)
		{
			// GetParentValue must return a Guid; unboxing null or any other type throws.
			goalAction.ParentActionId = (Guid)base.GetParentValue();
			goalAction.GoalId = goalId;
		}
	}


	/// <summary>
	/// The child actions of a goal action.
	/// </summary>
	public partial class GoalActionChildren:
		RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.GoalActionsTable); }
		public override eflib.Record.RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		private PlannerDatabase database;
		private GoalAction owner;
		private eflib.Record.RecordSelectCriteria ownerCriteria;

		public GoalActionChildren(GoalAction owner)
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new eflib.Record.RecordSelectCriteria(true);
			// The owner's RecordId is captured once here; later changes to the owner's id are not
			// reflected in this filter.
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), StringDecoder.DecodeString("g"), this.owner.RecordId);
		}

		public GoalActionRecord[] FindRelatedChildren(eflib.Record.RecordSelectCriteria criteria)
		{
			eflib.Record.RecordSelectCriteria combinedCriteria = new eflib.Record.RecordSelectCriteria(true);
			// The caller's criteria and the owner filter are added to a new criteria object rather
			// than to either input.
			combinedCriteria.AddCriteria(criteria);
			combinedCriteria.AddCriteria(ownerCriteria);
			return (GoalActionRecord[])database.TableOf(DataSetBase.RecordType.GoalActionsTable).Select(combinedCriteria).ToArray(typeof(GoalActionRecord));
		}

		public void RemoveChild(GoalActionRecord child)
		{
			// CheckCache runs before IndexOfRecord so that the index is taken against the current
			// contents; removing a record that is absent does nothing.
			CheckCache();
			int index = IndexOfRecord(child);
			if (index>=0)
				RemoveAt(index);
		}

		public bool ContainsChild(GoalActionRecord child)
		{
			// Unlike RemoveChild, this lookup does not call CheckCache first.
			return IndexOfRecord(child)>=0;
		}

		public void AddChild(GoalActionRecord child)
		{
			AssociateRecord(child);
			// Invalidating after AssociateRecord makes the next read reload and include the new
			// child.
			InvalidateCache();
		}
	}

	/// <summary>
	/// The tracking records of a goal action.
	/// </summary>
	public partial class GoalActionTrackingRecords:
		RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable); }
		public override eflib.Record.RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		private PlannerDatabase database;
		private GoalAction owner;
		private eflib.Record.RecordSelectCriteria ownerCriteria;

		public GoalActionTrackingRecords(GoalAction owner)
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new eflib.Record.RecordSelectCriteria(true);
			// Unlike the child-action filter, this one filters the tracking table on a different
			// column, which is still matched against the owner's RecordId.
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\u001B9.354\u0013>"), StringDecoder.DecodeString("g"), this.owner.RecordId);
		}

		public TrackingRecordEntry[] FindTrackingRecords(eflib.Record.RecordSelectCriteria criteria)
		{
			eflib.Record.RecordSelectCriteria combinedCriteria = new eflib.Record.RecordSelectCriteria(true);
			combinedCriteria.AddCriteria(criteria);
			combinedCriteria.AddCriteria(ownerCriteria);
			// The combined criteria select tracking rows as TrackingRecordEntry; the cast relies
			// on ToArray producing that element type.
			return (TrackingRecordEntry[])database.TableOf(DataSetBase.RecordType.GoalActionTrackingTable).Select(combinedCriteria).ToArray(typeof(TrackingRecordEntry));
		}

		public void RemoveTrackingRecord(TrackingRecordEntry trackingRecord)
		{
			CheckCache();
			// Checks the cache first so that the index matches the current contents; absent
			// entries are ignored.
			int index = IndexOfRecord(trackingRecord);
			if (index>=0)
				RemoveAt(index);
		}

		public bool ContainsTrackingRecord(TrackingRecordEntry trackingRecord)
		{
			return IndexOfRecord(trackingRecord)>=0;
		}

		public void AddTrackingRecord(TrackingRecordEntry trackingRecord)
		{
			AssociateRecord(trackingRecord);
			// The cache is dropped after associating so that the next read includes the new entry.
			InvalidateCache();
		}
	}
}
