using System;
using System.Data;
using System.Reflection;
using Dalriza.Achieve.BRANOLIO;
using eflib = Dalriza;

/// <summary>
/// A single goal action.
/// </summary>
public partial class GoalAction:
	RecordDetailsForm
{
	/* ----------------------------- Fields ----------------------------- */
	private Goal2 goal;
	private object goalKey;
	private GoalActionRecord parentAction;
	private object parentActionKey;
	private GoalActionChildren childActions;
	private GoalActionTrackingRecords trackingRecords;

	/* ----------------------------- Parent state ----------------------------- */
	public override object SaveParentState()
	{
		return new ParentStateSnapshot(ParentActionId, this);
	}

	public override void RestoreParentState(object state)
	{
		ParentStateSnapshot snapshot = state as ParentStateSnapshot;
		if (snapshot!=null) {
			snapshot.RestoreState(this);
			return;
		}
		base.RestoreParentState(state);
	}

	/* ----------------------------- Returns a row in this table ----------------------------- */
	public static GoalActionRecord FindGoalAction(DatabaseContext database, Guid rowId)
	{
		return database.GetBranolioTables().GetGoalActionTable().FindById(rowId);
	}

	public static GoalActionRecord[] FindGoalActions(DatabaseContext database, eflib.Record.RecordSelectCriteria criteria)
	{
		return database.GetBranolioTables().GetGoalActionTable().FindRows(criteria);
	}

	public override PropertyInfo GetProperty(string propertyName)
	{
		AchieveDatabase database = this.Database;

		return database.GetBranolioTables().GetGoalActionTable().GetProperty(propertyName);
	}

	public override PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		AchieveDatabase database = this.Database;

		return database.GetBranolioTables().GetGoalActionTable().GetProperties(propertyNames);
	}

	/* ----------------------------- Common ----------------------------- */
	public static object GetActionIdValue(DataRow row)
	{
		object result = row[StringLookup.Get("\u001B9.354\u0013>")];
		return ((result == DBNull.Value) ? null : result);
	}

	public static object GetActionIdValueForVersion(DataRow row, DataRowVersion version)
	{
		object result = row[StringLookup.Get("\u001B9.354\u0013>"), version];
		return ((result == DBNull.Value) ? null : result);
	}

	/* ----------------------------- Expansion ----------------------------- */
	public override void SetExpansionState(bool expansionState)
	{
		IsExpanded = expansionState;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	/* ----------------------------- Prioritization ----------------------------- */
	public override int GetPriority()
	{
		return Priority;
	}

	public override bool GetPriorityCompleted()
	{
		return IsCompleted;
	}

	/* ----------------------------- Record (overrides) ----------------------------- */
	protected override void InitializeDatabaseTable()
	{
		DataSet ds = DataSet;

		if (ds!=null) {
			AchieveDatabase database = (AchieveDatabase)ds.ExtendedProperties[StringLookup.Get("\u001E;.;8;)?")];
			if (database!=null) 
				SetDatabaseTable(database.GetBranolioTables().GetGoalActionTable());
		}
	}

	/* ----------------------------- Protected members ----------------------------- */
	protected virtual eflib.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		eflib.Record.RecordSelectCriteria relatedRecordCriteria = new eflib.Record.RecordSelectCriteria(true);
		relatedRecordCriteria.AddCriterion(StringLookup.Get("\u001D5;6\u0013>"), StringLookup.Get("g"), GoalId);
		relatedRecordCriteria.AddCriterion(StringLookup.Get("\n;(?4.\u001B9.354\u0013>"), StringLookup.Get("g"), ParentActionId);

		return relatedRecordCriteria;
	}

	/* ----------------------------- Public members ----------------------------- */
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get { return ActionId; }
		set { ActionId = (Guid)value; }
	}

	public override object ParentId {
		get { return ParentActionId; }
	}

	[BusyAppointment("Title")]
	[TimeChart("Title")]
	public virtual string Title {
		get {
			object value = this[2];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[2] = value; }
	}

	[TimeChart("Description")]
	[BusyAppointment("Description")]
	public virtual string Description {
		get {
			object value = this[3];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[3] = value; }
	}

	[BusyAppointment("Purpose")]
	[TimeChart("Purpose")]
	public virtual string Purpose {
		get {
			object value = this[4];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[4] = value; }
	}

	[TimeChart("Priority")]
	[BusyAppointment("Priority")]
	public virtual int Priority {
		get {
			object value = this[5];
			if (value is DBNull)
				return 100000;
			return Math.Min((int)value, 100000);
		}
		set { this[5] = value; }
	}

	[TimeChart("IsExpanded")]
	[BusyAppointment("IsExpanded")]
	public virtual bool IsExpanded {
		get {
			object value = this[7];
			if (value is DBNull)
				return true;
			return (bool)value;
		}
		set { this[7] = value; }
	}

	[TimeChart("Type")]
	public virtual GoalActionType Type {
		get {
			object value = this[8];
			if (value is DBNull)
				return GoalActionType.Other;
			return (GoalActionType)(int)value;
		}
		set { this[8] = (int)value; }
	}

	[BusyAppointment("Type")]
	public virtual int TypeAsint {
		get { return (int)Type; }
		set { Type = (GoalActionType)value; }
	}

	public static string GoalActionTypeToText(GoalActionType type)
	{
		return ResourceAvailability.EnumToText(type);
	}

	public static GoalActionType ParseGoalActionType(string text)
	{
		return (GoalActionType)ResourceAvailability.TextToEnum(typeof(GoalActionType), text);
	}

	[TimeChart("TypeText")]
	[RecurringCalendarEvent("TypeText")]
	public virtual string TypeText {
		get { return GoalActionTypeToText(Type); }
		set { Type = ParseGoalActionType(value); }
	}

	[BusyAppointment("IsTracked")]
	[TimeChart("IsTracked")]
	public virtual bool IsTracked {
		get {
			object value = this[9];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[9] = value; }
	}

	[TimeChart("TrackStyle")]
	public virtual GoalActionTrackingStyle TrackStyle {
		get {
			object value = this[10];
			if (value is DBNull)
				return GoalActionTrackingStyle.Performed;
			return (GoalActionTrackingStyle)(int)value;
		}
		set { this[10] = (int)value; }
	}

	[BusyAppointment("TrackStyle")]
	public virtual int TrackStyleAsint {
		get { return (int)TrackStyle; }
		set { TrackStyle = (GoalActionTrackingStyle)value; }
	}

	public static string TrackStyleToText(GoalActionTrackingStyle trackingStyle)
	{
		return ResourceAvailability.EnumToText(trackingStyle);
	}

	public static GoalActionTrackingStyle ParseTrackStyle(string text)
	{
		return (GoalActionTrackingStyle)ResourceAvailability.TextToEnum(typeof(GoalActionTrackingStyle), text);
	}

	[TimeChart("TrackStyleText")]
	[RecurringCalendarEvent("TrackStyleText")]
	public virtual string TrackStyleText {
		get { return TrackStyleToText(TrackStyle); }
		set { TrackStyle = ParseTrackStyle(value); }
	}

	[BusyAppointment("ContributionQuestion")]
	[TimeChart("ContributionQuestion")]
	public virtual string ContributionQuestion {
		get {
			object value = this[11];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[11] = value; }
	}

	[BusyAppointment("HasTarget")]
	[TimeChart("HasTarget")]
	public virtual bool HasTarget {
		get {
			object value = this[12];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[12] = value; }
	}

	[BusyAppointment("TrackTarget")]
	[TimeChart("TrackTarget")]
	public virtual double TrackTarget {
		get {
			object value = this[13];
			if (value is DBNull)
				return 0d;
			return (double)value;
		}
		set { this[13] = value; }
	}

	[TimeChart("TrackVariable")]
	public virtual ActionTrackVariable TrackVariable {
		get {
			object value = this[14];
			if (value is DBNull)
				return ActionTrackVariable.Number;
			return (ActionTrackVariable)(int)value;
		}
		set { this[14] = (int)value; }
	}

	[BusyAppointment("TrackVariable")]
	public virtual int TrackVariableAsint {
		get { return (int)TrackVariable; }
		set { TrackVariable = (ActionTrackVariable)value; }
	}

	public static string TrackVariableToText(ActionTrackVariable trackVariable)
	{
		return ResourceAvailability.EnumToText(trackVariable);
	}

	public static ActionTrackVariable ParseTrackVariable(string text)
	{
		return (ActionTrackVariable)ResourceAvailability.TextToEnum(typeof(ActionTrackVariable), text);
	}

	[RecurringCalendarEvent("TrackVariableText")]
	[TimeChart("TrackVariableText")]
	public virtual string TrackVariableText {
		get { return TrackVariableToText(TrackVariable); }
		set { TrackVariable = ParseTrackVariable(value); }
	}

	[BusyAppointment("TargetReached")]
	[TimeChart("TargetReached")]
	public virtual bool TargetReached {
		get {
			object value = this[15];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[15] = value; }
	}

	[TimeChart("IsCompleted")]
	[BusyAppointment("IsCompleted")]
	public virtual bool IsCompleted {
		get {
			object value = this[16];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[16] = value; }
	}

	[TimeChart("HasDateCompleted")]
	public virtual bool HasDateCompleted {
		get { return !(this[17] is DBNull); }
	}

	public virtual Goal2 Goal {
		get {
			object key = GoalId;
			if (goal!=null) {
				if (key!=null && key.Equals(goalKey))
					return goal;
				goal = null;
				goalKey = key;
			}
			AchieveDatabase database = Database;
			if (database!=null) {
				goal = database.GetBranolioTables().GetGoalTable().FindById(key);
				goalKey = key;
			}
			return goal;
		}
	}

	public virtual GoalActionRecord ParentAction {
		get {
			object key = ParentActionId;
			if (parentAction!=null) {
				if (key!=null && key.Equals(parentActionKey))
					return parentAction;
				parentAction = null;
				parentActionKey = key;
			}
			AchieveDatabase database = Database;
			if (database!=null) {
				parentAction = database.GetBranolioTables().GetGoalActionTable().FindById(key);
				parentActionKey = key;
			}
			return parentAction;
		}
	}

	public virtual GoalActionChildren ChildActions {
		get {
			if (childActions==null)
				childActions = CreateChildActionsCollection();
			return childActions;
		}
	}

	protected virtual GoalActionChildren CreateChildActionsCollection()
	{
		return new GoalActionChildren(this);
	}

	public virtual GoalActionTrackingRecords TrackingRecords {
		get {
			if (trackingRecords==null)
				trackingRecords = CreateTrackingRecordsCollection();
			return trackingRecords;
		}
	}

	protected virtual GoalActionTrackingRecords CreateTrackingRecordsCollection()
	{
		return new GoalActionTrackingRecords(this);
	}

	[BusyAppointment("Title")]
	public virtual NameLevelExpansionItem NameLevelExpansionCombo {
		get { return new NameLevelExpansionItem(this); }
		set {
			if (value!=null) {
				Title = value.Name;
				IsExpanded = value.IsExpanded;
				return;
			}
			Title = string.Empty;
			IsExpanded = true;
		}
	}

	public override int RecordType {
		get { return 42; }
	}

	public static int IsDetailsEnabled()
	{
		return 42;
	}

	public virtual GoalRecordCollection Collection {
		get { return (GoalRecordCollection)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}

	public virtual AchieveDatabase Database {
		get { return (AchieveDatabase)DatabaseBase; }
	}

	public override IRecordPrioritizer RecordPrioritizer {
		get { return new GoalActionPrioritizer(); }
	}

	/* ----------------------------- Nested types ----------------------------- */
	public class ParentStateSnapshot:
		TimeChartMainForm
	{
		private Guid goalId;

		public ParentStateSnapshot(object parentId, GoalAction goalAction):
			base(parentId)
		{
			SaveState(goalAction);
		}

		public virtual void SaveState(GoalAction goalAction)
		{
			base.SetParentValue(goalAction.ParentActionId);
			goalId = goalAction.GoalId;
		}

		public virtual void RestoreState(GoalAction goalAction)
		{
			goalAction.ParentActionId = (Guid)base.GetParentValue();
			goalAction.GoalId = goalId;
		}
	}

	/// <summary>
	/// A prioritization strategy for goal actions.
	/// </summary>
	protected class GoalActionPrioritizer:
		TimeChartAppointment
	{
		public GoalActionPrioritizer()
		{
		}
	}

	/// <summary>
	/// The child actions of a goal action.
	/// </summary>
	public partial class GoalActionChildren:
		RecordEditorForm
	{
		private AchieveDatabase database;
		private GoalAction owner;
		private eflib.Record.RecordSelectCriteria ownerCriteria;

		public GoalActionChildren(GoalAction owner)
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new eflib.Record.RecordSelectCriteria(true);
			ownerCriteria.AddCriterion(StringLookup.Get("\n;(?4.\u001B9.354\u0013>"), StringLookup.Get("g"), this.owner.RecordId);
		}

		public GoalActionRecord[] FindRelatedChildren(eflib.Record.RecordSelectCriteria criteria)
		{
			eflib.Record.RecordSelectCriteria combinedCriteria = new eflib.Record.RecordSelectCriteria(true);
			combinedCriteria.AddCriteria(criteria);
			combinedCriteria.AddCriteria(ownerCriteria);
			return database.GetBranolioTables().GetGoalActionTable().FindRows(combinedCriteria);
		}

		public void RemoveChild(GoalActionRecord child)
		{
			CheckCache();
			int index = IndexOfChild(child);
			if (index>=0)
				RemoveAt(index);
		}

		public bool ContainsChild(GoalActionRecord child)
		{
			return IndexOfChild(child)>=0;
		}

		public void AddChild(GoalActionRecord child)
		{
			AssociateRecord(child);
			InvalidateCache();
		}
	}

	/// <summary>
	/// The tracking records of a goal action.
	/// </summary>
	public partial class GoalActionTrackingRecords:
		RecordEditorForm
	{
		private AchieveDatabase database;
		private GoalAction owner;
		private eflib.Record.RecordSelectCriteria ownerCriteria;

		public GoalActionTrackingRecords(GoalAction owner)
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new eflib.Record.RecordSelectCriteria(true);
			ownerCriteria.AddCriterion(StringLookup.Get("\u001B9.354\u0013>"), StringLookup.Get("g"), this.owner.RecordId);
		}

		public TrackingRecordEntry[] FindTrackingRecords(eflib.Record.RecordSelectCriteria criteria)
		{
			eflib.Record.RecordSelectCriteria combinedCriteria = new eflib.Record.RecordSelectCriteria(true);
			combinedCriteria.AddCriteria(criteria);
			combinedCriteria.AddCriteria(ownerCriteria);
			return database.GetBranolioTables().GetTrackingRecordTable().FindRows(combinedCriteria);
		}

		public void RemoveTrackingRecord(TrackingRecordEntry trackingRecord)
		{
			CheckCache();
			int index = IndexOfTrackingRecord(trackingRecord);
			if (index>=0)
				RemoveAt(index);
		}

		public bool ContainsTrackingRecord(TrackingRecordEntry trackingRecord)
		{
			return IndexOfTrackingRecord(trackingRecord)>=0;
		}

		public void AddTrackingRecord(TrackingRecordEntry trackingRecord)
		{
			AssociateRecord(trackingRecord);
			InvalidateCache();
		}
	}
}
