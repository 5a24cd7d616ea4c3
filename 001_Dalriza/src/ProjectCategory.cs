/*
 * Wraps one row of the project-categories table as a typed record and gives it a GUID key on each
 * construction path that finishes without throwing. A record can be built in three ways: from a
 * database as a new row, from another record by duplicating it within that record's database, or
 * from an existing DataRow; CopyShallow and CopyDeep are built on the copy constructor. Static
 * helpers look categories up by key or by criteria, and read one column of a row with DBNull
 * turned into null. MasterProject resolves ProjectId against the projects table and caches the
 * result in subTableClone until ProjectId changes.
 */
using System;
using System.Collections;
using System.Data;
using Dalriza.Record;
public partial class ProjectCategory : RecordBase {
/// <summary>
/// The categories table initializes the record first, and a new GUID is assigned only if that setup
/// left CategoryId unset, so a key supplied during initialization is kept.
/// </summary>
public ProjectCategory (DataSetBase baseDatabase)
{
	// Clearing the cached project makes the first MasterProject read go to the projects table.
	subTableClone = null;
	baseDatabase.TableOf(DataSetBase.RecordType.ProjectCategoriesTable).InitializeRecord(this);
	if(!RecordBase.IsSet(CategoryId)) {
		CategoryId = Guid.NewGuid();
	}
}

public ProjectCategory (ProjectCategory original)
{
	subTableClone = null;
	PlannerDatabase localDatabase = original.Database;
	// Duplication needs the original's database to find the right table; an original with no
	// database throws ArgumentException instead of producing an unattached copy.
	if(localDatabase != null) {
		((DataSetBase)(localDatabase)).TableOf(DataSetBase.RecordType.ProjectCategoriesTable).DuplicateRecord(original, this);
	if(!RecordBase.IsSet(CategoryId)) {
		CategoryId = Guid.NewGuid();
	}
	}
	else {
		throw new ArgumentException(StringDecoder.DecodeString("两英帰菔丕华占敭信敯旴敩映普慴汬瑥敯业栠扩汣⁥景\u202a潴慤慤茠牛野卯"));
	}
}

public ProjectCategory (DataRow row) : base (row)
{
	subTableClone = null;
	if(!RecordBase.IsSet(CategoryId)) {
		CategoryId = Guid.NewGuid();
	}
}

public override RecordBase CopyShallow ()
{
	ProjectCategory clone = new ProjectCategory ((ProjectCategory)this);
	return clone;
}

public override RecordBase CopyDeep (Hashtable visitedNodes)
{
	// A null visited-node table is replaced, so callers may start a deep copy without one; the
	// table is then handed on to CopyChildRecords.
	if (visitedNodes == null) {
		visitedNodes = new Hashtable ();
	}

	RecordBase clone = CopyShallow ();
    CopyChildRecords ((ProjectCategory )clone, visitedNodes);	
	return clone;
}

public static ProjectCategory LoadCategory (DataSetBase baseDatabase, Guid id)
{
	return (ProjectCategory )((DataSetBase)(baseDatabase)).TableOf(DataSetBase.RecordType.ProjectCategoriesTable)[id];
}

public static ArrayList FindCategories (DataSetBase baseDatabase, RecordSelectCriteria selectCriteria)
{
	return ((DataSetBase)(baseDatabase)).TableOf(DataSetBase.RecordType.ProjectCategoriesTable).Select(selectCriteria);
}

/// <summary>
/// Reads one fixed column from the row and maps DBNull to null, so callers can use a plain null
/// check.
/// </summary>
public static object GetValueOrNull (DataRow row)
{
	object value = row[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")];
	if(value is DBNull) {
		return null;
	}
	else {
		return value;
	}
}

/// <summary>
/// Same as GetValueOrNull, but reads the requested row version, for example DataRowVersion.Original
/// to see the value before uncommitted edits.
/// </summary>
public static object GetVersionedValueOrNull (DataRow row, DataRowVersion version)
{
	object value = row[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"),version];
	if(value is DBNull) {
		return null;
	}
	else {
		return value;
	}
}

void CopyChildRecords (ProjectCategory record, Hashtable visitedNodes) {
    
}
protected override void InitializeDatabaseTable ()
{
	DataSet localDataSet = DataSet;
	if(localDataSet != null) {
		// The owning PlannerDatabase is found in the DataSet's ExtendedProperties; with no DataSet
		// or no entry there, the table is left unset.
		PlannerDatabase database = (PlannerDatabase)localDataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
		if(database != null) {
			SetDatabaseTable (((DataSetBase)(database)).TableOf(DataSetBase.RecordType.ProjectCategoriesTable));
		}
	}
}

[RecurringCalendarEvent("RecordId")]
public override object RecordId {
	get { return CategoryId; }
	set { CategoryId = (Guid)value; }
}

public virtual Project3 MasterProject {
	get {
		object value = ProjectId;
		// The cached project is reused only while ProjectId still equals the key it was fetched
		// for; otherwise the cache is dropped and the project is looked up again. For example,
		// after ProjectId changes from A to B, project A is discarded and the table is indexed
		// with B. Without a database the result is null unless the cached project still matches.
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
			subTableClone = (Project3)((DataSetBase)(localDatabase)).TableOf(DataSetBase.RecordType.ProjectsTable)[value];
			subTableCloneParentKey = value;
		}

		return subTableClone;
	}
}

/// <summary>
/// Type code 10 is returned both here and by GetCategoryRecordTypeCode; the two must stay equal.
/// </summary>
public override int RecordType {
	get { return 10; }
}

public static int GetCategoryRecordTypeCode () {
	return 10;
}

public virtual CategoryCollection2 Collection {
	get { return (CategoryCollection2)ParentCollection; }
	set { ParentCollection = value; }
}

public virtual PlannerDatabase Database {
	get { return (PlannerDatabase)DatabaseBase; }
}

public override string RecordTypeDisplayName {
	get { return StringDecoder.DecodeString("ा潣敵敭瑮"); }
}

public override string RecordDisplayName {
	get { return string.Empty; }
}

public class CategoryMarker {}
}
