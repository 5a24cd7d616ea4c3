using System;
using System.Data;
using System.Collections;
using Dalriza.Record;


public partial class RecordEntry : RecordBase {

	/// <summary>
	/// Initializes a new instance of the <see cref="RecordEntry"/> class.
	/// </summary>
	/// <param name="database"></param>
	public RecordEntry(DataSetBase database) : base() {
		database.TableOf(DataSetBase.RecordType.RecordViewCategoryCustomizationsTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(EntryId)) {
			
			EntryId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="RecordEntry"/> class as a copy of the given record
	/// </summary>
	/// <param name="sourceRecord"></param>
	/// <exception cref="ArgumentException">If <b>sourceRecord</b> is not associated with a database</exception>
	public RecordEntry(RecordEntry sourceRecord) : base() {
		PlannerDatabase database = sourceRecord.Database;
		if (database != null) {
			database.TableOf(DataSetBase.RecordType.RecordViewCategoryCustomizationsTable).DuplicateRecord(sourceRecord, this);
			if (!RecordBase.IsValidId(EntryId)) {
				
				EntryId = Guid.NewGuid();

			}
		} else {
			throw new ArgumentException("");
		}
	}

	/// <summary>
	/// Creates a new RecordEntry object based on a row in the database
	/// </summary>
	/// <remarks>
	/// Not intended to be called directly.  
	/// </remarks>
	/// <param name="dataRow"></param>
	public RecordEntry(DataRow dataRow) : base(dataRow) {
		if (!RecordBase.IsValidId(EntryId)) {
			
			EntryId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Creates a copy of the given record
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow() {
		RecordEntry newRecord = new RecordEntry((RecordEntry) this);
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
		this.CopyRelatedRecords((RecordEntry) newRecord, copiedObjects);
		return newRecord;
	}

	public static RecordEntry LoadById(DataSetBase database, Guid recordId) {
		return (RecordEntry) database.TableOf(DataSetBase.RecordType.RecordViewCategoryCustomizationsTable)[recordId];
	}
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria selectCriteria) {
		return database.TableOf(DataSetBase.RecordType.RecordViewCategoryCustomizationsTable).SelectBase(selectCriteria);
	}

	public static object ReadNullableValue(DataRow dataRow) {
		object value = dataRow[StringDecoder.DecodeString("\u001F4.(#\u0013>")];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	public static object ReadNullableVersionedValue(DataRow dataRow, DataRowVersion version) {
		object value = dataRow[StringDecoder.DecodeString("\u001F4.(#\u0013>"), version];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	/// <summary>
	/// Refresh the co-related data within this object instance.
	/// </summary>
	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck();
	}

	private void CopyRelatedRecords(RecordEntry newRecord, Hashtable copiedRelationships) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet dataSet = DataSet;
		if (dataSet != null) {
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.RecordViewCategoryCustomizationsTable));
			}
		}
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get {
			return EntryId;
		}
		set {
			EntryId = (Guid) value;
		}
	}

	public override int RecordType {
		get {
			return 73;
		}
	}

	public static int RecordTypeCode() {
		return 73;
	}

	public virtual RecordEntryCollection Collection {
		get {
			return (RecordEntryCollection) this.ParentCollection;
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
			return StringDecoder.DecodeString("");
		}
	}

	public override string RecordDisplayName {
		get {
			return string.Empty;
		}
	}

	public class RecordEntryMarker {
		public RecordEntryMarker() {
		}
	}
}
