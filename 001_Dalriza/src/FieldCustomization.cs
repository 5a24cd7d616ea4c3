using System;
using System.Data;
using System.Collections;
using Dalriza.Record;


public partial class FieldCustomization : RecordBase {

	private ViewCustomization recordViewCustomization = null;
	private object recordViewCustomizationKey;

	/// <summary>
	/// Initializes a new instance of the <see cref="FieldCustomization"/> class.
	/// </summary>
	/// <param name="database"></param>
	public FieldCustomization(DataSetBase database) : base() {
		database.GetTables().GetFieldCustomizationTable().AddRecord(this);
		if (!RecordBase.IsValidId(EntryId)) {
			
			EntryId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="FieldCustomization"/> class as a copy of the given record
	/// </summary>
	/// <param name="sourceRecord"></param>
	/// <exception cref="ArgumentException">If <b>sourceRecord</b> is not associated with a database</exception>
	public FieldCustomization(FieldCustomization sourceRecord) : base() {
		PlannerDatabase database = sourceRecord.Database;
		if (database != null) {
			database.GetTables().GetFieldCustomizationTable().CopyRecord(sourceRecord, this);
			if (!RecordBase.IsValidId(EntryId)) {
				
				EntryId = Guid.NewGuid();

			}
		} else {
			throw new ArgumentException("");
		}
	}

	/// <summary>
	/// Creates a new FieldCustomization object based on a row in the database
	/// </summary>
	/// <remarks>
	/// Not intended to be called directly.  
	/// </remarks>
	/// <param name="dataRow"></param>
	public FieldCustomization(DataRow dataRow) : base(dataRow) {
		if (!RecordBase.IsValidId(EntryId)) {
			
			EntryId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Creates a copy of the given record
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow() {
		FieldCustomization newRecord = new FieldCustomization((FieldCustomization) this);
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
		this.CopyRelatedRecords((FieldCustomization) newRecord, copiedObjects);
		return newRecord;
	}

	public static FieldCustomization LoadById(DataSetBase database, Guid recordId) {
		return (FieldCustomization) database.GetTables().GetFieldCustomizationTable().FindRecord(recordId);
	}
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria selectCriteria) {
		return database.GetTables().GetFieldCustomizationTable().SelectRecords(selectCriteria);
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

	private void CopyRelatedRecords(FieldCustomization newRecord, Hashtable copiedRelationships) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet dataSet = DataSet;
		if (dataSet != null) {
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.GetTables().GetFieldCustomizationTable());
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

	public virtual ViewCustomization RecordViewCustomization {
		get {
			object key = RecordViewCustomizationEntryId;
			if (recordViewCustomization != null) {
				if (key != null && key.Equals(recordViewCustomizationKey)) {
					return recordViewCustomization;
				}
				recordViewCustomization = null;
				recordViewCustomizationKey = key;
			}
			PlannerDatabase database = Database;
			if (database != null) {
				recordViewCustomization = database.GetTables().GetViewCustomizationTable().FindRecord(key);
				recordViewCustomizationKey = key;
			}
			return recordViewCustomization;
		}
	}

	public override int RecordType {
		get {
			return 68;
		}
	}

	public static int RecordTypeCode() {
		return 68;
	}

	public virtual FieldCustomizationList Collection {
		get {
			return (FieldCustomizationList) this.ParentCollection;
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
			return StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C3?6>\u0019/).573 ;.354");
		}
	}

	public override string RecordDisplayName {
		get {
			return string.Empty;
		}
	}

	public class FieldCustomizationMarker {
		public FieldCustomizationMarker() {
		}
	}
}
