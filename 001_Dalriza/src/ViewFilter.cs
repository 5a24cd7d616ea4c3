using System;
using System.Data;
using System.Collections;
using Dalriza.Record;


public partial class ViewFilter : RecordBase {

	private RecordView recordView = null;
	private object recordViewKey;

	/// <summary>
	/// Initializes a new instance of the <see cref="ViewFilter"/> class.
	/// </summary>
	/// <param name="database"></param>
	public ViewFilter(DataSetBase database) : base() {
		database.TableOf(DataSetBase.RecordType.RecordViewFilterCustomizationsTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(FilterId)) {
			
			FilterId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ViewFilter"/> class as a copy of the given record
	/// </summary>
	/// <param name="sourceRecord"></param>
	/// <exception cref="ArgumentException">If <b>sourceRecord</b> is not associated with a database</exception>
	public ViewFilter(ViewFilter sourceRecord) : base() {
		PlannerDatabase database = sourceRecord.Database;
		if (database != null) {
			database.TableOf(DataSetBase.RecordType.RecordViewFilterCustomizationsTable).DuplicateRecord(sourceRecord, this);
			if (!RecordBase.IsValidId(FilterId)) {
				
				FilterId = Guid.NewGuid();

			}
		} else {
			throw new ArgumentException("");
		}
	}

	/// <summary>
	/// Creates a new ViewFilter object based on a row in the database
	/// </summary>
	/// <remarks>
	/// Not intended to be called directly.  
	/// </remarks>
	/// <param name="dataRow"></param>
	public ViewFilter(DataRow dataRow) : base(dataRow) {
		if (!RecordBase.IsValidId(FilterId)) {
			
			FilterId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Creates a copy of the given record
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow() {
		ViewFilter newRecord = new ViewFilter((ViewFilter) this);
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
		this.CopyRelatedRecords((ViewFilter) newRecord, copiedObjects);
		return newRecord;
	}

	public static ViewFilter LoadById(DataSetBase database, Guid recordId) {
		return (ViewFilter) database.TableOf(DataSetBase.RecordType.RecordViewFilterCustomizationsTable)[recordId];
	}
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria selectCriteria) {
		return database.TableOf(DataSetBase.RecordType.RecordViewFilterCustomizationsTable).SelectBase(selectCriteria);
	}

	public static object ReadNullableValue(DataRow dataRow) {
		object value = dataRow[StringDecoder.DecodeString("\u001C36.?(\u0013>")];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	public static object ReadNullableVersionedValue(DataRow dataRow, DataRowVersion version) {
		object value = dataRow[StringDecoder.DecodeString("\u001C36.?(\u0013>"), version];
		if (value is DBNull) {
			return null;
		}
		return value;
	}

	private void CopyRelatedRecords(ViewFilter newRecord, Hashtable copiedRelationships) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet dataSet = DataSet;
		if (dataSet != null) {
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.RecordViewFilterCustomizationsTable));
			}
		}
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get {
			return FilterId;
		}
		set {
			FilterId = (Guid) value;
		}
	}

	[PropertyMapping("LogicalOperator")]
	public virtual int LogicalOperatorAsint {
		get {
			return (int) LogicalOperator;
		}
		set {
			LogicalOperator = (Dalriza.Record.RecordGridFilters.RGFilterLogicalOperator) value;
		}
	}

	public virtual RecordView RecordView {
		get {
			object key = RecordViewId;
			if (recordView != null) {
				if (key != null && key.Equals(recordViewKey)) {
					return recordView;
				}
				recordView = null;
				recordViewKey = key;
			}
			PlannerDatabase database = Database;
			if (database != null) {
				recordView = (RecordView) database.TableOf(DataSetBase.RecordType.RecordViewCustomizationsTable)[key];
				recordViewKey = key;
			}
			return recordView;
		}
	}

	public override int RecordType {
		get {
			return 71;
		}
	}

	public static int RecordTypeCode() {
		return 71;
	}

	public virtual ViewFilterCollection Collection {
		get {
			return (ViewFilterCollection) this.ParentCollection;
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

	public class ViewFilterMarker {
		public ViewFilterMarker() {
		}
	}
}
