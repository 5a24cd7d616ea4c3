using System;
using System.Data;
using System.Collections;
using Dalriza.Record;


public partial class ResourceAvailability : RecordBase {

	private Resource2 masterResource = null;
	private object masterResourceKey;

	/// <summary>
	/// Initializes a new instance of the <see cref="ResourceAvailability"/> class.
	/// </summary>
	/// <param name="database"></param>
	public ResourceAvailability(DataSetBase database) : base() {
		database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(AvailabilityId)) {
			
			AvailabilityId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ResourceAvailability"/> class as a copy of the given record
	/// </summary>
	/// <param name="sourceRecord"></param>
	/// <exception cref="ArgumentException">If <b>sourceRecord</b> is not associated with a database</exception>
	public ResourceAvailability(ResourceAvailability sourceRecord) : base() {
		PlannerDatabase database = sourceRecord.Database;
		if (database != null) {
			database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable).DuplicateRecord(sourceRecord, this);
			if (!RecordBase.IsValidId(AvailabilityId)) {
				
				AvailabilityId = Guid.NewGuid();

			}
		} else {
			throw new ArgumentException("");
		}
	}

	/// <summary>
	/// Creates a new ResourceAvailability object based on a row in the database
	/// </summary>
	/// <remarks>
	/// Not intended to be called directly.  
	/// </remarks>
	/// <param name="dataRow"></param>
	public ResourceAvailability(DataRow dataRow) : base(dataRow) {
		if (!RecordBase.IsValidId(AvailabilityId)) {
			
			AvailabilityId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Creates a copy of the given record
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow() {
		TaskDataRow newRecord = new TaskDataRow((TaskDataRow) this);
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
		this.CopyRelatedRecords((TaskDataRow) newRecord, copiedObjects);
		return newRecord;
	}

	public static TaskDataRow LoadById(DataSetBase database, Guid recordId) {
		return (TaskDataRow) database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable)[recordId];
	}
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria selectCriteria) {
		return database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable).Select(selectCriteria);
	}

	public static object ReadNullableValue(DataRow dataRow) {
		object value = dataRow[StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>")];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	public static object ReadNullableVersionedValue(DataRow dataRow, DataRowVersion version) {
		object value = dataRow[StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>"), version];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	private void CopyRelatedRecords(TaskDataRow newRecord, Hashtable copiedRelationships) {
	}


	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get {
			return AvailabilityId;
		}
		set {
			AvailabilityId = (Guid) value;
		}
	}


	public override int RecordType {
		get {
			return 18;
		}
	}

	public static int RecordTypeCode() {
		return 18;
	}

	public virtual ResourceAvailabilityCollection Collection {
		get {
			return (ResourceAvailabilityCollection) this.ParentCollection;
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
			return StringDecoder.DecodeString("\u0008?)5/(9?\u001B,;36;8363.#");
		}
	}

	public override string RecordDisplayName {
		get {
			return string.Empty;
		}
	}

	public class ResourceAvailabilityMarker {
		public ResourceAvailabilityMarker() {
		}
	}
}
