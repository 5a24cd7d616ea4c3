using System;
using System.Data;
using System.Collections;
using Dalriza.Record;


public partial class ProjectAssociation : RecordBase {

	private Project3 masterProject = null;
	private object masterProjectKey;

	/// <summary>
	/// Initializes a new instance of the <see cref="ProjectAssociation"/> class.
	/// </summary>
	/// <param name="database"></param>
	public ProjectAssociation(DataSetBase database) : base() {
		database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(AssociationId)) {
			
			AssociationId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ProjectAssociation"/> class as a copy of the given record
	/// </summary>
	/// <param name="sourceRecord"></param>
	/// <exception cref="ArgumentException">If <b>sourceRecord</b> is not associated with a database</exception>
	public ProjectAssociation(ProjectAssociation sourceRecord) : base() {
		PlannerDatabase database = sourceRecord.Database;
		if (database != null) {
			database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).DuplicateRecord(sourceRecord, this);
			if (!RecordBase.IsValidId(AssociationId)) {
				
				AssociationId = Guid.NewGuid();

			}
		} else {
			throw new ArgumentException("");
		}
	}

	/// <summary>
	/// Creates a new ProjectAssociation object based on a row in the database
	/// </summary>
	/// <remarks>
	/// Not intended to be called directly.  
	/// </remarks>
	/// <param name="dataRow"></param>
	public ProjectAssociation(DataRow dataRow) : base(dataRow) {
		if (!RecordBase.IsValidId(AssociationId)) {
			
			AssociationId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Creates a copy of the given record
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow() {
		ScheduledPeriod newRecord = new ScheduledPeriod((ScheduledPeriod) this);
		return newRecord;
	}
	
	/// <summary>
	/// Creates a copy of the given record and everything that it contains including all associated records from all linked sets,
	/// and the records that those records are associated with, etc (all the way down to "one level from a leaf")
	/// </summary>
	/// <param name="copiedObjects"></param>
	/// <returns></returns>
	public override RecordBase CopyDeep(Hashtable copiedObjects) {
		if (copiedObjects == null) {
			copiedObjects = new Hashtable();
		}
		RecordBase newRecord  = this.CopyShallow();
		this.CopyRelatedRecords((ScheduledPeriod) newRecord, copiedObjects);
		return newRecord;
	}

	public static ScheduledPeriod LoadById(DataSetBase database, Guid recordId) {
		return (ScheduledPeriod) database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable)[recordId];
	}
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria selectCriteria) {
		return database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).Select(selectCriteria);
	}

	public static object ReadNullableValue(DataRow dataRow) {
		object value = dataRow[StringDecoder.DecodeString("\u001B))593;.354\u0013>")];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	public static object ReadNullableVersionedValue(DataRow dataRow, DataRowVersion version) {
		object value = dataRow[StringDecoder.DecodeString("\u001B))593;.354\u0013>"), version];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	private void CopyRelatedRecords(ScheduledPeriod newRecord, Hashtable copiedRelationships) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet dataSet = DataSet;
		if (dataSet != null) {
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable));
			}
		}
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get {
			return AssociationId;
		}
		set {
			AssociationId = (Guid) value;
		}
	}

	public virtual Project3 MasterProject {
		get {
			object key = ProjectId;
			if (masterProject != null) {
				if (key != null && key.Equals(masterProjectKey)) {
					return masterProject;
				}
				masterProject = null;
				masterProjectKey = key;
			}
			PlannerDatabase database = Database;
			if (database != null) {
				masterProject = (Project3)database.TableOf(DataSetBase.RecordType.ProjectsTable)[key];
				masterProjectKey = key;
			}
			return masterProject;
		}
	}

	public override int RecordType {
		get {
			return 7;
		}
	}

	public static int RecordTypeCode() {
		return 7;
	}

	public virtual DataViewRecordList Collection {
		get {
			return (DataViewRecordList) this.ParentCollection;
		}
		set {
			this.ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase) DatabaseBase;
		}
	}

	public override string RecordTypeDisplayName {
		get {
			return StringDecoder.DecodeString("\n(50?9.\r5(1\u0008?)5/(9?\u001B))3=47?4.");
		}
	}

	public override string RecordDisplayName {
		get {
			return string.Empty;
		}
	}

	public class ProjectAssociationMarker {
		public ProjectAssociationMarker() {
		}
	}
}
