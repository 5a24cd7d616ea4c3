/*
 * Wraps a row of the project-contacts table as a record that can sit in a tree, where
 * ParentProjectContactId links a contact to its parent contact. Each construction path ensures
 * AssociationId holds a GUID. CopyDeep copies the record, then copies each child and relinks it
 * under the copy. When the parent changes, ProjectId is pulled from the new parent.
 * ProjectContactParentState saves and restores the parent key and ProjectId together.
 * ProjectContactChildCollection selects rows by a fixed column matched against its owner's
 * RecordId, and sets ParentProjectContactId to the owner's AssociationId on each record associated
 * with it.
 */
using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
public partial class ProjectContact : RecordBase {
/// <summary>
/// Table initialization runs before the key check, so a key set during initialization is kept and
/// only an unset AssociationId gets a new GUID.
/// </summary>
public ProjectContact (DataSetBase baseDatabase)
{
	project = null;
	contact = null;
	masterParentProjectContact = null;
	baseDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable).InitializeRecord(this);
	if(!RecordBase.IsSet(AssociationId)) {
		AssociationId = Guid.NewGuid();
	}
}

public ProjectContact (ProjectContact original)
{
	project = null;
	contact = null;
	masterParentProjectContact = null;
	PlannerDatabase localDatabase = original.Database;
	// Duplication goes through the contacts table of the original's database, so the original must
	// belong to a database; otherwise ArgumentException is thrown and nothing is copied.
	if(localDatabase != null) {
		localDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable).DuplicateRecord(original, this);
	if(!RecordBase.IsSet(AssociationId)) {
		AssociationId = Guid.NewGuid();
	}
	}
	else {
		throw new ArgumentException(StringDecoder.DecodeString("两英帰菔丕华占敭信敯旴敩映普慴汬瑥敯业栠扩汣⁥景\u202a潴慤慤茠牛野卯"));
	}
}

public ProjectContact (DataRow row) : base (row)
{
	project = null;
	contact = null;
	masterParentProjectContact = null;
	if(!RecordBase.IsSet(AssociationId)) {
		AssociationId = Guid.NewGuid();
	}
}

public override RecordBase CopyShallow ()
{
	ProjectContact clone = new ProjectContact ((ProjectContact)this);
	return clone;
}

public override RecordBase CopyDeep (Hashtable visitedNodes)
{
	// One visited-node table is passed through the whole child recursion; a null argument starts a
	// fresh one.
	if (visitedNodes == null) {
		visitedNodes = new Hashtable ();
	}

	RecordBase clone = CopyShallow ();
    CopyChildRecords ((ProjectContact )clone, visitedNodes);	
	return clone;
}


public override object SaveParentState()
{
	// The snapshot holds ParentProjectContactId as its id and also captures ProjectId, so
	// RestoreParentState can put both back.
	return new ProjectContactParentState (ParentProjectContactId, this);
}

public override void RestoreParentState(object parentState)
{
	// Only snapshots of this record's own state type are restored here; any other object,
	// including null, goes to the base implementation.
	ProjectContactParentState idState = (parentState as ProjectContactParentState);
	if (idState != null) {
		idState.RestoreState(this);
	}
	else {
		base.RestoreParentState(parentState);
	}
}

public static ProjectContact LoadProjectContact (DataSetBase baseDatabase, Guid id)
{
	return (ProjectContact )baseDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable)[id];
}

public static ArrayList FindProjectContacts (DataSetBase baseDatabase, RecordSelectCriteria selectCriteria)
{
	return baseDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable).Select(selectCriteria);
}

public static object GetValueOrNull (DataRow row)
{
	object value = row[StringDecoder.DecodeString("\u001B))593;.354\u0013>")];
	if(value is DBNull) {
		return null;
	}
	else {
		return value;
	}
}

public static object GetVersionedValueOrNull (DataRow row, DataRowVersion version)
{
	object value = row[StringDecoder.DecodeString("\u001B))593;.354\u0013>"),version];
	if(value is DBNull) {
		return null;
	}
	else {
		return value;
	}
}

public override bool HasPotentialParentInCollection()
{
    // A contact counts as having a parent only when ParentProjectContactId is set;
    // ParentProjectContact relies on this to return null for top-level contacts.
    return RecordBase.IsSet(ParentProjectContactId);
}

/// <summary>
/// Selects rows whose fixed filter column equals this record's RecordId and deep-copies each one
/// through the base helper, using the same visited-node table. Each non-null copy is then pointed
/// at record's AssociationId, and a null result is skipped. Nothing is copied when this record has
/// no database.
/// </summary>
void CopyChildRecords (ProjectContact record, Hashtable visitedNodes) {
    PlannerDatabase localDatabase = Database;
    if(localDatabase != null) {
        RecordSelectCriteria criteria = new RecordSelectCriteria (true);
        criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), RecordFilterOperator.Equal, RecordId);
        foreach(ProjectContact child in localDatabase.TableOf(DataSetBase.RecordType.ProjectContactsTable).Select(criteria)) {
            ProjectContact newChild = (ProjectContact)base.CopyDeep (child, StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), visitedNodes);
            if(newChild != null) {
                newChild.ParentProjectContactId = record.AssociationId;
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
/// ProjectId is copied from the prototype only when it differs, so an unchanged value is not
/// reassigned; a null prototype or one that is not a contact is ignored.
/// </summary>
public override void PropagateValues (RecordBase prototypalRecord)
{
	ProjectContact localPrototypalRecord = prototypalRecord as ProjectContact;
	if(localPrototypalRecord == null) {
		return;
	}
    if(!ProjectId.Equals (localPrototypalRecord.ProjectId)) {
         ProjectId = localPrototypalRecord.ProjectId;
    }

}

public override ArrayList GetChildRecords()
{
    // With a table, children are the rows whose fixed filter column equals AssociationId; without
    // one, the base result is returned.
    if(DatabaseTable != null) {
        RecordSelectCriteria criteria = new RecordSelectCriteria( true );
        criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), RecordFilterOperator.Equal, AssociationId );
        return DatabaseTable.SelectBase( criteria );
    }
    return base.GetChildRecords();
}


/// <summary>
/// After the base handling, a non-null new parent pushes its ProjectId down, so a contact moved
/// under another contact follows that parent's project. The cast holds because ParentRecord returns
/// ParentProjectContact.
/// </summary>
protected override void ParentChanged()
{
	base.ParentChanged();
	ProjectContact parent = (ProjectContact)ParentRecord;
    if(parent != null) {
        PropagateValues (parent);
    }
}


public virtual ProjectContact ParentProjectContact {
	get { return HasPotentialParentInCollection() ? MasterParentProjectContact : null; }
	// Assigning a parent goes through SetParent rather than writing the key directly.
	set { SetParent (value); }
}

public override RecordBase ParentRecord {
	get { return ParentProjectContact; }
}





public virtual ProjectContactChildCollection ChildProjectContacts {
	get {
		// The collection is created on first read and then reused;
		// CreateChildProjectContactsCollection is the virtual hook that decides its type.
		if(child != null) {
			return child;
		}

		else {
			child = CreateChildProjectContactsCollection ();
			return child;
		}
	}
}

protected virtual ProjectContactChildCollection CreateChildProjectContactsCollection ()
{
	return new ProjectContactChildCollection (this);
}



public static int GetContactRecordTypeCode () {
	return 13;
}



public override string RecordTypeDisplayName {
	get { return StringDecoder.DecodeString("慰瑓粥捥瑔歲捯瑮"); }
}

public override string RecordDisplayName {
	get { return NameLevelExpansionCombo.Name; }
}


public partial class ProjectContactParentState : ParentStateBase {
/// <summary>
/// The base constructor receives the id, then SaveState captures the parent key and ProjectId from
/// the record.
/// </summary>
public ProjectContactParentState (object id, ProjectContact record) : base (id)
{
    SaveState (record);
}

public virtual void SaveState (ProjectContact record)
{
    SaveParentState (record.ParentProjectContactId);
    ProjectId = record.ProjectId;
}

public virtual void RestoreState (ProjectContact record)
{
    // The restored parent key is cast to Guid before being written back, and ProjectId is restored
    // after it.
    record.ParentProjectContactId = (Guid)RestoreParentState ();
    record.ProjectId = ProjectId;
}

}

public partial class ProjectContactChildCollection : RecordCollectionBase {
/// <summary>
/// baseDatabase here is the owning contact: the collection reads rows from that contact's database
/// and keeps the contact as ParentKV for filtering and linking.
/// </summary>
public ProjectContactChildCollection (ProjectContact baseDatabase) {
    DatabaseSource = baseDatabase.Database;
    ParentKV = baseDatabase;
}

/// <summary>
/// The criteria are rebuilt on each call, so they always use ParentKV's current RecordId.
/// </summary>
public override RecordSelectCriteria GetSelectCriteria ()
{
	RecordSelectCriteria DynaClassFilter_criteria = new RecordSelectCriteria (true);

    DynaClassFilter_criteria.AddFilter (StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), RecordFilterOperator.Equal, ParentKV.RecordId);

	return DynaClassFilter_criteria;
}

public override IRecordTable GetTable ()
{
	return DatabaseSource.TableOf(DataSetBase.RecordType.ProjectContactsTable);
}

/// <summary>
/// Adding a record makes it a child of the owner by setting its parent key to the owner's
/// AssociationId, then the collection's cache is invalidated.
/// </summary>
protected override void AssociateRecord (GridRecord record)
{
	ProjectContact record_3_cast = (ProjectContact)record;
	record_3_cast.ParentProjectContactId = ParentKV.AssociationId;
	InvalidateCache ();
}

}

}
