/*
 * Wraps a row of the project-issues table as a record placed in a tree of issues, with support for
 * priority ordering. ParentIssueId links an issue to its parent and ProjectId links it to its
 * project; MasterProject and MasterParentIssue resolve these keys and cache the results in
 * subTableClone and subTableClone_1. CopyDeep copies the issue and its children, relinking each
 * copied child under the copy, while ParentChanged and IssueParentState keep ProjectId in step
 * with the parent. IssuePrioritizer treats two issues as related only when they share both project
 * and parent, and takes its criteria from the issue's own builders. IssueChildCollection lists and
 * links the children of one issue.
 */
using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
public partial class ProjectIssue : RecordBase {
public ProjectIssue (DataSetBase baseDatabase)
{
	// Both cached lookups, project and parent issue, start empty so that their first read queries
	// the database.
	subTableClone = null;
	subTableClone_1 = null;
	// The issues table initializes the record before the key check, so IssueId is generated only
	// when setup leaves it unset.
	baseDatabase.TableOf(DataSetBase.RecordType.ProjectIssuesTable).InitializeRecord(this);
	if(!RecordBase.IsSet(IssueId)) {
		IssueId = Guid.NewGuid();
	}
}

public ProjectIssue (ProjectIssue original)
{
	subTableClone = null;
	subTableClone_1 = null;
	PlannerDatabase localDatabase = original.Database;
	// The copy is made by the issues table of the original's database; if the original has no
	// database, ArgumentException is thrown.
	if(localDatabase != null) {
		((DataSetBase)(localDatabase)).TableOf(DataSetBase.RecordType.ProjectIssuesTable).DuplicateRecord(original, this);
	if(!RecordBase.IsSet(IssueId)) {
		IssueId = Guid.NewGuid();
	}
	}
	else {
		throw new ArgumentException(StringDecoder.DecodeString("两英帰菔丕华占敭信敯旴敩映普慴汬瑥敯业栠扩汣⁥景\u202a潴慤慤茠牛野卯"));
	}
}

public ProjectIssue (DataRow row) : base (row)
{
	subTableClone = null;
	subTableClone_1 = null;
	// An existing row keeps its IssueId; a key is generated only when the row's value is unset.
	if(!RecordBase.IsSet(IssueId)) {
		IssueId = Guid.NewGuid();
	}
}

public override RecordBase CopyShallow ()
{
	ProjectIssue clone = new ProjectIssue ((ProjectIssue)this);
	return clone;
}

public override RecordBase CopyDeep (Hashtable visitedNodes)
{
	// A null visited-node table is replaced with a new one, which the whole child recursion then
	// shares.
	if (visitedNodes == null) {
		visitedNodes = new Hashtable ();
	}

	RecordBase clone = CopyShallow ();
    CopyChildRecords ((ProjectIssue )clone, visitedNodes);	
	return clone;
}


public override object SaveParentState()
{
	// Stores ParentIssueId as the snapshot id and captures ProjectId alongside it.
	return new IssueParentState (ParentIssueId, this);
}

public override void RestoreParentState(object parentState)
{
	// Any object that is not an IssueParentState, including null, falls back to the base
	// behaviour.
	IssueParentState idState = (parentState as IssueParentState);
	if (idState != null) {
		idState.RestoreState(this);
	}
	else {
		base.RestoreParentState(parentState);
	}
}

public static ProjectIssue LoadIssue (DataSetBase baseDatabase, Guid id)
{
	return (ProjectIssue )((DataSetBase)(baseDatabase)).TableOf(DataSetBase.RecordType.ProjectIssuesTable)[id];
}

public static ArrayList FindIssues (DataSetBase baseDatabase, RecordSelectCriteria selectCriteria)
{
	return ((DataSetBase)(baseDatabase)).TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select(selectCriteria);
}

public static object GetValueOrNull (DataRow row)
{
	object value = row[StringDecoder.DecodeString("\u0013))/?\u0013>")];
	if(value is DBNull) {
		return null;
	}
	else {
		return value;
	}
}

public static object GetVersionedValueOrNull (DataRow row, DataRowVersion version)
{
	object value = row[StringDecoder.DecodeString("\u0013))/?\u0013>"),version];
	if(value is DBNull) {
		return null;
	}
	else {
		return value;
	}
}

/// <summary>
/// A set ParentIssueId marks the issue as nested; an unset key means it is top level.
/// </summary>
public override bool HasPotentialParentInCollection()
{
    return RecordBase.IsSet(ParentIssueId);
}

/// <summary>
/// Finds the children whose fixed filter column equals this issue's RecordId, which is IssueId, and
/// copies each through the base deep-copy helper with the shared visited-node table. Each non-null
/// copy gets record's IssueId as its parent. For example, copying issue A with children B and C
/// yields A' plus copies B' and C' whose ParentIssueId is A'.IssueId.
/// </summary>
void CopyChildRecords (ProjectIssue record, Hashtable visitedNodes) {
    PlannerDatabase localDatabase = Database;
    if(localDatabase != null) {
        RecordSelectCriteria criteria = new RecordSelectCriteria (true);
        criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), RecordFilterOperator.Equal, RecordId);
        foreach(ProjectIssue child in ((DataSetBase)(localDatabase)).TableOf(DataSetBase.RecordType.ProjectIssuesTable).Select(criteria)) {
            ProjectIssue newChild = (ProjectIssue)base.CopyDeep (child, StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), visitedNodes);
            if(newChild != null) {
                newChild.ParentIssueId = record.IssueId;
            }
        }

    }
}

public override void SetExpansionState (bool expanded)
{
    IsExpanded = expanded;
}

public override bool GetExpansionState ()
{
    return IsExpanded;
}

/// <summary>
/// ProjectId is reassigned only when it differs from the prototype's; a null prototype or one that
/// is not an issue leaves the record unchanged.
/// </summary>
public override void PropagateValues (RecordBase prototypalRecord)
{
	ProjectIssue localPrototypalRecord = prototypalRecord as ProjectIssue;
	if(localPrototypalRecord == null) {
		return;
	}
    if(!ProjectId.Equals (localPrototypalRecord.ProjectId)) {
         ProjectId = localPrototypalRecord.ProjectId;
    }

}

/// <summary>
/// Unlike PropagateValues, this method casts directly, so a prototype that is not an issue throws
/// InvalidCastException; null is ignored.
/// </summary>
public override void PropagateRelatedProperties(RecordBase prototypalRecord)
{
    if (prototypalRecord != null) {
        ProjectId = ((ProjectIssue)prototypalRecord).ProjectId;
    }
}

/// <summary>
/// Priority supplies the issue's rank to prioritization, and Resolved below marks its priority as
/// completed.
/// </summary>
public override int GetPriority()
{
    return Priority;
}

public override bool GetPriorityCompleted()
{
    return Resolved;
}

public override ArrayList GetChildRecords()
{
    // With a table, children are the rows whose fixed filter column equals IssueId; without one,
    // the base result is returned.
    if(DatabaseTable != null) {
        RecordSelectCriteria criteria = new RecordSelectCriteria( true );
        criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), RecordFilterOperator.Equal, IssueId );
        return DatabaseTable.SelectBase( criteria );
    }
    return base.GetChildRecords();
}

protected override void InitializeDatabaseTable ()
{
	DataSet localDataSet = DataSet;
	if(localDataSet != null) {
		// The owning PlannerDatabase is found in the DataSet's ExtendedProperties; a missing
		// DataSet or entry leaves the table unset.
		PlannerDatabase database = (PlannerDatabase)localDataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
		if(database != null) {
			SetDatabaseTable (((DataSetBase)(database)).TableOf(DataSetBase.RecordType.ProjectIssuesTable));
		}
	}
}

/// <summary>
/// A new non-null parent pushes its ProjectId onto this issue, so an issue moved under another
/// issue takes on that parent's project.
/// </summary>
protected override void ParentChanged()
{
	base.ParentChanged();
	ProjectIssue parent = (ProjectIssue)ParentRecord;
    if(parent != null) {
        PropagateValues (parent);
    }
}

/// <summary>
/// Matches two fixed columns against ProjectId and ParentIssueId, the same two keys that AreRelated
/// compares.
/// </summary>
protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria () {
    RecordSelectCriteria DynaClassFilter_criteria = new RecordSelectCriteria (true);
    DynaClassFilter_criteria.AddFilter (StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId);
    DynaClassFilter_criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), RecordFilterOperator.Equal, ParentIssueId);
    return DynaClassFilter_criteria;
}

/// <summary>
/// Always matches ProjectId and requires a further fixed column to equal false; the ParentIssueId
/// match is added only when anchored is false, so anchored selection drops it.
/// </summary>
protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria (bool anchored)
{
	RecordSelectCriteria DynaClassFilter_criteria = new RecordSelectCriteria (true);

    DynaClassFilter_criteria.AddFilter (StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId);
    if(!anchored) {
        DynaClassFilter_criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), RecordFilterOperator.Equal, ParentIssueId);
    }
    DynaClassFilter_criteria.AddFilter (StringDecoder.DecodeString("\u0008?)56,?>"), RecordFilterOperator.Equal, false);

	return DynaClassFilter_criteria;
}

[RecurringCalendarEvent("RecordId")]
public override object RecordId {
	get { return IssueId; }
	set { IssueId = (Guid)value; }
}

/// <summary>
/// Unlike the contact parent, this getter does not check HasPotentialParentInCollection and returns
/// whatever MasterParentIssue resolves.
/// </summary>
public virtual ProjectIssue ParentProjectIssue {
	get { return MasterParentIssue; }
	set { SetParent (value); }
}

public override RecordBase ParentRecord {
	get { return ParentProjectIssue; }
}

public override object ParentId {
	get { return ParentIssueId; }
}

/// <summary>
/// Reads the project through the database's ProjectTable and caches it while ProjectId equals the
/// key it was fetched with. Without a database, the result is null unless the cache still matches.
/// </summary>
public virtual Project3 MasterProject {
	get {
		object value = ProjectId;
		if(subTableClone != null) {
			if(value != null && value.Equals (subTableCloneParentKey)) {
				return subTableClone;
			}
			else {
				subTableClone = null;
				subTableCloneParentKey = value;
			}
		}

		PlannerDatabase localDatabase = Database;
		if(localDatabase != null) {
			subTableClone = (Project3)((DataSetBase)(localDatabase)).ProjectTable[value];
			subTableCloneParentKey = value;
		}

		return subTableClone;
	}
}

/// <summary>
/// Uses the same caching as MasterProject, keyed by ParentIssueId and stored in subTableClone_1.
/// For example, if ParentIssueId changes from P to Q, the cached issue P is dropped and Q is looked
/// up in the issues table.
/// </summary>
public virtual ProjectIssue MasterParentIssue {
	get {
		object value = ParentIssueId;
		if(subTableClone_1 != null) {
			if(value != null && value.Equals (subTableClone_1ParentKey)) {
				return subTableClone_1;
			}
			else {
				subTableClone_1 = null;
				subTableClone_1ParentKey = value;
			}
		}

		PlannerDatabase localDatabase = Database;
		if(localDatabase != null) {
			subTableClone_1 = (ProjectIssue )((DataSetBase)(localDatabase)).TableOf(DataSetBase.RecordType.ProjectIssuesTable)[value];
			subTableClone_1ParentKey = value;
		}

		return subTableClone_1;
	}
}

/// <summary>
/// The child collection is created on first read and reused; CreateChildIssuesCollection is the
/// virtual hook that decides its type.
/// </summary>
public virtual IssueChildCollection ChildIssues {
	get {
		if(child != null) {
			return child;
		}

		else {
			child = CreateChildIssuesCollection ();
			return child;
		}
	}
}

protected virtual IssueChildCollection CreateChildIssuesCollection ()
{
	return new IssueChildCollection (this);
}

[PropertyMapping("Summary")]
public virtual IssueNameLevelCombo NameLevelExpansionCombo {
	// The getter builds a fresh combo on each read. In the setter, null sets Summary to an empty
	// string and IsExpanded to true; otherwise both values come from the combo.
	get { return new IssueNameLevelCombo (this); }
	set {
    	if(value != null) {
        	Summary = value.Name;
        	IsExpanded = value.IsExpanded;
    	}
    	else {
        	Summary = string.Empty;
        	IsExpanded = true;
      	}
	}
}

/// <summary>
/// Type code 9 is returned both here and by GetIssueRecordTypeCode; the two must stay equal.
/// </summary>
public override int RecordType {
	get { return 9; }
}

public static int GetIssueRecordTypeCode () {
	return 9;
}

public virtual IssueList Collection {
	get { return (IssueList)ParentCollection; }
	set { ParentCollection = value; }
}

public virtual PlannerDatabase Database {
	get { return (PlannerDatabase)DatabaseBase; }
}

/// <summary>
/// A new prioritizer is created on each read.
/// </summary>
public override IRecordPrioritizer RecordPrioritizer {
	get { return new IssuePrioritizer (); }
}

public override string RecordTypeDisplayName {
	get { return StringDecoder.DecodeString("\n(50?9.z\u0013))/?"); }
}

public override string RecordDisplayName {
	get { return NameLevelExpansionCombo.Name; }
}

public class IssueMarker {}

public partial class IssueParentState : ParentStateBase {
public IssueParentState (object id, ProjectIssue record) : base (id)
{
    SaveState (record);
}

public virtual void SaveState (ProjectIssue record)
{
    SaveParentState (record.ParentIssueId);
    ProjectId = record.ProjectId;
}

public virtual void RestoreState (ProjectIssue record)
{
    record.ParentIssueId = (Guid)RestoreParentState ();
    // ProjectId is written back along with the parent key, so both return to their saved values.
    record.ProjectId = ProjectId;
}

}

protected class IssuePrioritizer : RecordPrioritizerBase {
public IssuePrioritizer () {
}

/// <summary>
/// Two issues are related only when both are ProjectIssue and both their ProjectId and
/// ParentIssueId values are equal. For example, two top-level issues in one project with equal
/// ParentIssueId are related, but moving one under another issue makes them unrelated.
/// </summary>
public override bool AreRelated (RecordBase one, RecordBase two)
{
    ProjectIssue recordOne = (one as ProjectIssue);
    ProjectIssue recordTwo = (two as ProjectIssue);
    if(recordOne == null || recordTwo == null) {
        return false;
    }

    if(!recordOne.ProjectId.Equals (recordTwo.ProjectId)) {
        return false;
    }

    if(!recordOne.ParentIssueId.Equals (recordTwo.ParentIssueId)) {
        return false;
    }

    return true;
}

/// <summary>
/// Both criteria builders delegate to the issue after casting the record, so only ProjectIssue
/// arguments are accepted.
/// </summary>
protected override RecordSelectCriteria GetRelatedRecordCriteria (RecordBase record)
{
    return ((ProjectIssue)record).GetPrioritizationRelatedRecordCriteria ();
}

public override RecordSelectCriteria GetPrioritizationSelectCriteria (RecordBase record, bool anchored)
{
    return ((ProjectIssue)record).GetPrioritizationSelectCriteria (anchored);
}

}

public partial class IssueChildCollection : RecordCollectionBase {
/// <summary>
/// The owning issue supplies the database and becomes ParentKV.
/// </summary>
public IssueChildCollection (ProjectIssue baseDatabase) {
    DatabaseSource = baseDatabase.Database;
    ParentKV = baseDatabase;
}

public override RecordSelectCriteria GetSelectCriteria ()
{
	RecordSelectCriteria DynaClassFilter_criteria = new RecordSelectCriteria (true);

    DynaClassFilter_criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\u0013))/?\u0013>"), RecordFilterOperator.Equal, ParentKV.RecordId);

	return DynaClassFilter_criteria;
}

public override IRecordTable GetTable ()
{
	return DatabaseSource.TableOf(DataSetBase.RecordType.ProjectIssuesTable);
}

/// <summary>
/// Associating a record makes it a child of the owner by setting its ParentIssueId to the owner's
/// IssueId, then the collection's cache is invalidated.
/// </summary>
protected override void AssociateRecord (GridRecord record)
{
	ProjectIssue record_3_cast = (ProjectIssue)record;
	record_3_cast.ParentIssueId = ParentKV.IssueId;
	InvalidateCache ();
}

}
}
