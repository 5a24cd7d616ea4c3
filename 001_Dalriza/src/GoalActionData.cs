using System;
using System.Collections;
using System.Data;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

#region /* Class GoalActionData */

/// <summary>
/// Base class for all GoalAction data classes.
/// </summary>
public partial class GoalAction : global::RecordBase
{
	private ProjectGoal cachedGoal = null;
	private object cachedGoalId;
	private NestedGoalAction cachedParentAction = null;
	private object cachedParentActionId;
	private GoalActionChildren childActionsCollection;
	private GoalActionTrackingRecords trackingRecordsCollection;

	/// <summary>
	/// Database consructor.
	/// </summary>
	public GoalAction
    (
		DataSetBase database
       )
	{
		database.TableOf(DataSetBase.RecordType.GoalActionsTable).InitializeRecord(this);

		if (!RecordBase.IsValidId(this.ActionId))
		{
			this.ActionId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Duplicate constructor.
	/// </summary>
	public GoalAction
    (
		GoalAction c
       )
	{
		DataSetBase db = (DataSetBase) c.Database;
		if (db != null)
		{
			db.TableOf(DataSetBase.RecordType.GoalActionsTable).DuplicateRecord(c, this);
			if (!RecordBase.IsValidId(this.ActionId))
			{
				this.ActionId = System.Guid.NewGuid();
			}
		}
		else
		{
			throw new System.ArgumentException("DB parameter is not valid");
		}
	}

	/// <summary>
	/// Image constructor.
	/// </summary>
	public GoalAction
    (
        System.Data.DataRow imageRow
       )
        : base(imageRow)
	{
		if (!RecordBase.IsValidId(this.ActionId))
		{
			this.ActionId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Copy implementation.
	/// </summary>
	public override RecordBase CopyShallow()
	{
		NestedGoalAction copy = new NestedGoalAction(
			(NestedGoalAction) this);

		return copy;
	}

	/// <summary>
	/// Copy implementation.
	/// </summary>
	public override RecordBase CopyDeep
    (
        System.Collections.Hashtable prevCopy
       )
	{
		if (prevCopy == null)
		{
			prevCopy = new System.Collections.Hashtable();
		}

		RecordBase copy = this.CopyShallow();
		this.CopyDeep((NestedGoalAction)copy, prevCopy);

		return copy;
	}

	/// <summary>
	/// Override displayable type name.
	/// </summary>
	public override void PerformSearch(ISearchCriteria context, System.Collections.ArrayList recordPath, string displayName, string typeDisplayName, string caption, object objectFound, object searchSource, object resultSource)
	{
		if (displayName == null)
		{
			displayName = this.RecordDisplayName;
		}
		typeDisplayName = this.RecordTypeDisplayName;
		if (searchSource == null)
		{
			searchSource = this;
		}
		if (objectFound == null)
		{
			objectFound = this;
		}
		base.PerformSearch(context, recordPath, displayName, typeDisplayName, caption, objectFound, searchSource, resultSource);
	}

	/// <summary>
	/// Override.
	/// </summary>
	public override object SaveParentState()
	{
		return new ParentStateSaver(
			this.ParentActionId,
			this);
	}

	/// <summary>
	/// Override.
	/// </summary>
	public override void RestoreParentState
    (
        object prevState
       )
	{
		ParentStateSaver ps = prevState as ParentStateSaver;
		if (ps != null)
		{
			ps.RestoreState(this);
		}
		else
		{
			base.RestoreParentState(prevState);
		}
	}

	/// <summary>
	/// Find a GoalAction record by its ActionId value.
	/// </summary>
	public static NestedGoalAction FindAction
    (
        DataSetBase database,
        System.Guid actionId
       )
	{
		return (NestedGoalAction)database.TableOf(DataSetBase.RecordType.GoalActionsTable)[actionId];
	}

	/// <summary>
	/// Find all GoalAction records that match a particular selection criteria.
	/// </summary>
	public static System.Collections.ArrayList SelectActions
    (
        DataSetBase database,
        RecordSelectCriteria criteria
       )
	{
		return database.TableOf(DataSetBase.RecordType.GoalActionsTable).Select(criteria);
	}

	/// <summary>
	/// Utility methods for database Object
	/// </summary>
	public static object GetNullableActionValue
    (
        System.Data.DataRow row
       )
	{
		object v = row[StringDecoder.DecodeString("\u001B9.354\u0013>")];
		return ((v is System.DBNull) ? null : v);
	}

	/// <summary>
	/// Utility methods for database Object
	/// </summary>
	public static object GetVersionedActionValue
    (
        System.Data.DataRow row,
        System.Data.DataRowVersion version
       )
	{
		object v = row[StringDecoder.DecodeString("\u001B9.354\u0013>"), version];
		return ((v is System.DBNull) ? null : v);
	}

	/// <summary>
	/// Allow this goal action to be a top-level goal action?
	/// </summary>
	public override bool HasPotentialParentInCollection()
    {
		return RecordBase.IsValidId(this.ParentActionId);
	}

	private void CopyDeep
    (
        NestedGoalAction copyOfMe,
        System.Collections.Hashtable prevCopy
       )
	{
		PlannerDatabase db = this.Database;
		if (db != null)
		{
			RecordSelectCriteria criteria1 = new RecordSelectCriteria(true);
			criteria1.AddFilter(
				StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), 
				RecordFilterOperator.Equal, 
				this.RecordId);

			System.Collections.ArrayList al1 = ((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionsTable).Select(criteria1);
			foreach (NestedGoalAction ce in al1)
			{
				NestedGoalAction cee = (NestedGoalAction) base.CopyDeep(ce, StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), prevCopy);
				if (cee != null)
				{
					cee.ParentGoalAction = copyOfMe;
				}
			}

			TrackingEntry tr;
			{
				RecordSelectCriteria criteria2 = new RecordSelectCriteria(true);
				criteria2.AddFilter(
					StringDecoder.DecodeString("\u001B9.354\u0013>"), 
					RecordFilterOperator.Equal, 
					this.RecordId);

				System.Collections.ArrayList al2 = ((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionTrackingTable).Select(criteria2);
				foreach (TrackingEntry o in al2)
				{
					tr = (TrackingEntry) base.CopyDeep(o, StringDecoder.DecodeString("\u001B9.354\u0013>"), prevCopy);
					if (tr != null)
					{
						tr.ActionId = copyOfMe.ActionId;
					}
				}
			}
		}
	}

	/// <summary>
	/// Create a new search record.
	/// </summary>
	protected override void DeepSearchHelper
    (
        ISearchCriteria context,
        string containmentRole,
        object recordPath,
        object resultSource
       )
	{
		PlannerDatabase db = this.Database;
		if (db != null)
		{
			if (context.ContinueSearch && db.IsNotTopSearchableTable(((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionsTable)))
			{
				RecordSelectCriteria criteria1 = new RecordSelectCriteria(true);
				criteria1.AddFilter(
					StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), 
					RecordFilterOperator.Equal, 
					this.RecordId);

				((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionsTable).Search(criteria1, context, containmentRole, this, recordPath, resultSource);
			}

			if (context.ContinueSearch && db.IsNotTopSearchableTable(((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionTrackingTable)))
			{
				RecordSelectCriteria criteria2 = new RecordSelectCriteria(true);
				criteria2.AddFilter(
					StringDecoder.DecodeString("\u001B9.354\u0013>"), 
					RecordFilterOperator.Equal, 
					this.RecordId);

				((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionTrackingTable).Search(criteria2, context, containmentRole, this, recordPath, resultSource);
			}
		}
	}

	/// <summary>
	/// Change the expansion state for UI data.
	/// </summary>
	public override void SetExpansionState
    (
        bool newState
       )
	{
		this.IsExpanded = newState;
	}

	/// <summary>
	/// See parent description.
	/// </summary>
	public override bool GetExpansionState()
	{
		return this.IsExpanded;
	}

	/// <summary>
	/// Record inheritance.
	/// </summary>
	public override void PropagateValues
    (
        RecordBase source
       )
	{
		GoalAction src = source as GoalAction;
		if (ReferenceEquals(src, null))
		{
			return;
		}

		if (!this.GoalId.Equals(src.GoalId))
		{
			this.GoalId = src.GoalId;
		}
	}

	/// <summary>
	/// Record inheritance.
	/// </summary>
	public override void PropagateRelatedProperties
    (
        RecordBase source
       )
	{
		if (source != null)
		{
			this.GoalId = ((GoalAction) source).GoalId;
		}
	}

	/// <summary>
	/// Priority and completion override.
	/// </summary>
	public override int GetPriority()
	{
		return this.Priority;
	}

	/// <summary>
	/// Priority and completion override.
	/// </summary>
	public override bool GetPriorityCompleted()
	{
		return this.IsCompleted;
	}

	/// <summary>
	/// Returns the GoalAction records whose parent is this GoalAction.
	/// </summary>
	public override System.Collections.ArrayList GetChildRecords()
	{
		if (this.DatabaseTable != null)
		{
			RecordSelectCriteria criteria1 = new RecordSelectCriteria(true);
			criteria1.AddFilter(
				StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), 
				RecordFilterOperator.Equal, 
				this.ActionId);

			return this.DatabaseTable.SelectBase(criteria1);
		}
		
		return base.GetChildRecords();
	}

	/// <summary>
	/// Lookup the database containing the record.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		System.Data.DataSet DataSet = this.DataSet;
		if (DataSet != null)
		{
			PlannerDatabase db = (PlannerDatabase)((System.Collections.Hashtable)DataSet.ExtendedProperties)[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (db != null)
			{
				this.SetDatabaseTable(((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionsTable));
			}
		}
	}

	/// <summary>
	/// Maintain parent-child relationships.
	/// </summary>
	protected override void ParentChanged()
	{
		base.ParentChanged();

		RecordBase p = this.ParentRecord;
		if (p is GoalAction)
		{
			this.PropagateValues((GoalAction) p);
		}
	}

	/// <summary>
	/// Returns criteria that select the peer GoalActions of the same goal
	/// and parent action.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		var criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(
			StringDecoder.DecodeString("\u001D5;6\u0013>"), 
			RecordFilterOperator.Equal, 
			this.GoalId);
		criteria.AddFilter(
			StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), 
			RecordFilterOperator.Equal, 
			this.ParentActionId);

		return criteria;
	}

	/// <summary>
	/// Returns criteria that select the GoalAction records to reprioritize.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria
    (
        bool containerIsProject
       )
	{
		var criteria1 = new RecordSelectCriteria(true);
		criteria1.AddFilter(
			StringDecoder.DecodeString("\u001D5;6\u0013>"), 
			RecordFilterOperator.Equal, 
			this.GoalId);
		if (!containerIsProject)
		{
			criteria1.AddFilter(
				StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), 
				RecordFilterOperator.Equal, 
				this.ParentActionId);
		}
		criteria1.AddFilter(
			StringDecoder.DecodeString("\u0013)\u001957*6?.?>"), 
			RecordFilterOperator.Equal, 
			false);

		return criteria1;
	}

	/// <summary>
	/// If you search backwards, you'll eventually find something that has
	/// no parent. This is the property of that knowledge as applied to
	/// parents of GoalAction records.
	/// </summary>
	public virtual NestedGoalAction ParentGoalAction
    {
		get {
			RecordBase parent = null;

			if (this.HasPotentialParentInCollection())
			{
				// Check if the parent record is contained in the same grid-view collection.
				if (this.Collection != null)
				{
					parent = (RecordBase)this.Collection.GetParentRecord(this);
				}

				// Otherwise check if our database has the record.
				DataSetBase db = (DataSetBase) this.Database;
				if (parent == null && db != null)
				{
					parent = (RecordBase)db.TableOf(DataSetBase.RecordType.GoalActionsTable)[this.ParentId];
				}
			}

			return (NestedGoalAction) parent;
		}
		set {
			this.SetParent(value);
		}
	}

	/// <summary>
	/// Used to force the parent to the parent action.
	/// </summary>
	public override RecordBase ParentRecord
    {
		get {
			return this.ParentGoalAction;
		}
	}

	/// <summary>
	/// ParentId accessor.
	/// </summary>
	public override object ParentId
    {
		get {
			return this.ParentActionId;
		}
	}

	/// <summary>
	/// Type accessor.
	/// </summary>
	[PropertyMapping("Type")]
	public virtual int TypeAsint
    {
		get {
			return (int) this.Type;
		}
		set {
			this.Type = (GoalActionType) value;
		}
	}

	/// <summary>
	/// TrackStyle accessor.
	/// </summary>
	[PropertyMapping("TrackStyle")]
	public virtual int TrackStyleAsint
    {
		get {
			return (int) this.TrackStyle;
		}
		set {
			this.TrackStyle = (GoalActionTrackingStyle) value;
		}
	}

	/// <summary>
	/// TrackVariable accessor.
	/// </summary>
	[PropertyMapping("TrackVariable")]
	public virtual int TrackVariableAsint
    {
		get {
			return (int) this.TrackVariable;
		}
		set {
			this.TrackVariable = (ActionTrackVariable) value;
		}
	}

	/// <summary>
	/// Goal that contains this GoalAction.
	/// </summary>
	public virtual ProjectGoal Goal
    {
		get {
			object id = this.GoalId;
			if ( cachedGoal != null )
			{
				if ( id != null && id.Equals(cachedGoalId) )
				{
					return cachedGoal;
				}
				else
				{
					cachedGoal = null;
					cachedGoalId = id;
				}
			}

			PlannerDatabase db = this.Database;
			if ( db != null )
			{
				cachedGoal = (ProjectGoal)((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalsTable)[id];
				cachedGoalId = id;
			}

			return cachedGoal;
		}
		set
		{
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}

	/// <summary>
	/// The parent GoalAction record.
	/// </summary>
	public virtual NestedGoalAction ParentAction
    {
		get {
			object id = this.ParentActionId;
			if (cachedParentAction != null)
			{
				if (id != null && id.Equals(cachedParentActionId) )
				{
					return cachedParentAction;
				}
				else
				{
					cachedParentAction = null;
					cachedParentActionId = id;
				}
			}

			PlannerDatabase db = this.Database;
			if ( db != null )
			{
				cachedParentAction = (NestedGoalAction)((DataSetBase) db).TableOf(DataSetBase.RecordType.GoalActionsTable)[id];
				cachedParentActionId = id;
			}

			return cachedParentAction;
		}
	}

	/// <summary>
	/// The child GoalAction records.
	/// </summary>
	public virtual GoalActionChildren ChildActions
    {
		get {
			if ( childActionsCollection == null )
			{
				childActionsCollection = this.CreateChildActionsCollection();
			}

			return childActionsCollection;
		}
	}

	/// <summary>
	/// Connects GoalActions with their child GoalActions.
	/// </summary>
	protected virtual GoalActionChildren CreateChildActionsCollection()
	{
		return new GoalActionChildren(this);
	}

	/// <summary>
	/// The child tracking records.
	/// </summary>
	public virtual GoalActionTrackingRecords TrackingRecords
    {
		get {
			if ( trackingRecordsCollection == null )
			{
				trackingRecordsCollection = this.CreateTrackingRecordsCollection();
			}

			return trackingRecordsCollection;
		}
	}

	/// <summary>
	/// Connects GoalActions with GoalActionTracking records.
	/// </summary>
	protected virtual GoalActionTrackingRecords CreateTrackingRecordsCollection()
	{
		return new GoalActionTrackingRecords(this);
	}

	/// <summary>
	/// Provides the name and level expansion state in a single conbo
	/// for display in a UI grid.
	/// </summary>
	[PropertyMapping("Title")]
	public virtual NameLevelCombo NameLevelExpansionCombo
    {
		get {
			return new NameLevelCombo(this);
		}
		set {
			if (value != null)
			{
				this.Title = value.Name;
				this.IsExpanded = value.IsExpanded;
			}
			else
			{
				this.Title = string.Empty;
				this.IsExpanded = true;
			}
		}
	}

	/// <summary>
	/// Used to determine the structure's type for insertion and
	/// update purposes using the base class DB support.
	/// </summary>
	public override int RecordType
    {
		get {
			return GetActionRecordType();
		}
	}

	public static int GetActionRecordType()
	{
		return 39;
	}

	/// <summary>
	/// Collection holding this record.
	/// </summary>
	public virtual GoalActionCollection Collection
    {
		get
        {
			return (GoalActionCollection) this.ParentCollection;
		}
		set
        {
			this.ParentCollection = value;
		}
	}

	/// <summary>
	/// Database/Table hosting this record.
	/// </summary>
	public virtual PlannerDatabase Database
    {
		get
        {
			return (PlannerDatabase) this.DatabaseBase;
		}
	}

	/// <summary>
	/// Helper property used for prioritization.
	/// </summary>
	public override IRecordPrioritizer RecordPrioritizer
    {
		get {
			GoalActionPrioritizer prioritizer = new GoalActionPrioritizer();
			return prioritizer;
		}
	}

	/// <summary>
	/// Display this retrieved record in the user interface.
	/// </summary>
	public override string RecordTypeDisplayName
    {
		get {
			return "Goal Action";
		}
	}

	/// <summary>
	/// Tip to display in the user interface.
	/// </summary>
	public override string RecordDisplayName
    {
		get {
			return this.NameLevelExpansionCombo.Name;
		}
	}

	public class GoalActionSupport
	{
		public GoalActionSupport()
		{
		}
	}

	#region /* Class GoalActionRecordState */

	public class ParentStateSaver : ParentStateBase
	{
		private System.Guid savedGoalId;

		/// <summary>
		/// Saves the essential values of the GoalAction.
		/// </summary>
		public ParentStateSaver
        (
            object actionId,
            GoalAction action
           )
            : base(actionId)
		{
			this.SaveState(action);
		}

		/// <summary>
		/// Saves the essential values of the GoalAction.
		/// </summary>
		public virtual void SaveState
        (
            GoalAction action
           )
		{
			this.ParentActionId = action.ParentActionId;
			this.savedGoalId = action.GoalId;
		}

		/// <summary>
		/// Restores the essential values of the GoalAction.
		/// </summary>
		public virtual void RestoreState
        (
            GoalAction action
           )
		{
			action.ParentActionId = (System.Guid)this.ParentActionId;
			action.GoalId = this.savedGoalId;
		}
	}

	#endregion

	#region /* Class GoalActionPrioritizer */

	/// <summary>
	/// Implements prioritization for GoalAction.
	/// </summary>
	protected class GoalActionPrioritizer : RecordPrioritizerBase
	{
		public GoalActionPrioritizer()
		{
		}

		/// <summary>
		/// Records are related when they share goal and parent action.
		/// </summary>
		public override bool AreRelated
        (
            RecordBase first,
            RecordBase second
           )
		{
			GoalAction one = first as GoalAction;
			GoalAction two = second as GoalAction;
			if (ReferenceEquals(one, null) || ReferenceEquals(two, null))
			{
				return false;
			}

			if (!one.GoalId.Equals(two.GoalId))
			{
				return false;
			}

			if (!one.ParentActionId.Equals(two.ParentActionId))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Produces criteria for all related records.
		/// </summary>
		protected override RecordSelectCriteria GetRelatedRecordCriteria
        (
            RecordBase record
           )
		{
			return ((GoalAction) record).GetPrioritizationRelatedRecordCriteria();
		}

		/// <summary>
		/// Produces criteria for the records to reprioritize.
		/// </summary>
		public override RecordSelectCriteria GetPrioritizationSelectCriteria
        (
            RecordBase container,
            bool containerIsProject
           )
		{
			return ((GoalAction) container).GetPrioritizationSelectCriteria(containerIsProject);
		}
	}

	#endregion
}

#endregion
