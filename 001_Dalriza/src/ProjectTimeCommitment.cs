using System;
using System.Data;
using System.Collections;
using Dalriza;
using Dalriza.Record;


public partial class ProjectTimeCommitment : RecordBase {

	private Project3 project = null;
	private object projectKey;
	private Resource2 resource = null;
	private object resourceKey;

	/// <summary>
	/// Initializes a new instance of the <see cref="ProjectTimeCommitment"/> class.
	/// </summary>
	/// <param name="database"></param>
	public ProjectTimeCommitment(DataSetBase database) : base() {
		database.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(ProjectTimeCommitmentId)) {
			
			ProjectTimeCommitmentId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ProjectTimeCommitment"/> class as a copy of the given record
	/// </summary>
	/// <param name="sourceRecord"></param>
	/// <exception cref="ArgumentException">If <b>sourceRecord</b> is not associated with a database</exception>
	public ProjectTimeCommitment(ProjectTimeCommitment sourceRecord) : base() {
		PlannerDatabase database = sourceRecord.Database;
		if (database != null) {
			database.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable).DuplicateRecord(sourceRecord, this);
			if (!RecordBase.IsValidId(ProjectTimeCommitmentId)) {
				
				ProjectTimeCommitmentId = Guid.NewGuid();

			}
		} else {
			throw new ArgumentException("");
		}
	}

	/// <summary>
	/// Creates a new ProjectTimeCommitment object based on a row in the database
	/// </summary>
	/// <remarks>
	/// Not intended to be called directly.  
	/// </remarks>
	/// <param name="dataRow"></param>
	public ProjectTimeCommitment(DataRow dataRow) : base(dataRow) {
		if (!RecordBase.IsValidId(ProjectTimeCommitmentId)) {
			
			ProjectTimeCommitmentId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Creates a copy of the given record
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow() {
		ProjectTimeCommitment newRecord = new ProjectTimeCommitment((ProjectTimeCommitment) this);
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
		this.CopyRelatedRecords((ProjectTimeCommitment) newRecord, copiedObjects);
		return newRecord;
	}

	public static ProjectTimeCommitment LoadById(DataSetBase database, Guid recordId) {
		return (ProjectTimeCommitment) database.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable)[recordId];
	}
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria selectCriteria) {
		return database.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable).Select(selectCriteria);
	}

	public static object ReadNullableValue(DataRow dataRow) {
		object value = dataRow[StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>")];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	public static object ReadNullableVersionedValue(DataRow dataRow, DataRowVersion version) {
		object value = dataRow[StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>"), version];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	private void CopyRelatedRecords(ProjectTimeCommitment newRecord, Hashtable copiedRelationships) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet dataSet = DataSet;
		if (dataSet != null) {
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectTimeCommitmentsTable));
			}
		}
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get {
			return ProjectTimeCommitmentId;
		}
		set {
			ProjectTimeCommitmentId = (Guid) value;
		}
	}

	public virtual TimeDurationUnits TimeCommitmentUnits {
		get {
			object value = this[StringDecoder.DecodeString("\u000E37?\u00195773.7?4.\u000F43.)")];
			if (value is DBNull) {
				return (TimeDurationUnits) 1;
			}
			return (TimeDurationUnits) (byte) value;
		}
		set {
			this[StringDecoder.DecodeString("\u000E37?\u00195773.7?4.\u000F43.)")] = (byte) value;
		}
	}

	public virtual Project3 Project {
		get {
			object key = ProjectId;
			if (project != null) {
				if (key != null && key.Equals(projectKey)) {
					return project;
				}
				project = null;
				projectKey = key;
			}
			PlannerDatabase database = Database;
			if (database != null) {
				project = (Project3) database.TableOf(DataSetBase.RecordType.ProjectsTable)[key];
				projectKey = key;
			}
			return project;
		}
	}

	public virtual Resource2 Resource {
		get {
			object key = ResourceId;
			if (resource != null) {
				if (key != null && key.Equals(resourceKey)) {
					return resource;
				}
				resource = null;
				resourceKey = key;
			}
			PlannerDatabase database = Database;
			if (database != null) {
				resource = (Resource2) database.TableOf(DataSetBase.RecordType.WorkResourcesTable)[key];
				resourceKey = key;
			}
			return resource;
		}
	}

	public override int RecordType {
		get {
			return 16;
		}
	}

	public static int RecordTypeCode() {
		return 16;
	}

	public virtual ProjectCommitmentCollection Collection {
		get {
			return (ProjectCommitmentCollection) this.ParentCollection;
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
			return StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.");
		}
	}

	public override string RecordDisplayName {
		get {
			return string.Empty;
		}
	}

	public class ProjectTimeCommitmentMarker {
		public ProjectTimeCommitmentMarker() {
		}
	}
}
