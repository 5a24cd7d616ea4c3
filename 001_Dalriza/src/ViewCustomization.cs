using System;
using System.Data;
using System.Collections;
using Dalriza.Record;


public partial class ViewCustomization : RecordBase {

	private ViewCustomization.FieldCustomizationCollection fieldCustomizations;
	private ViewCustomization.RecordViewFilterCollection recordViewFilters;

	/// <summary>
	/// Initializes a new instance of the <see cref="ViewCustomization"/> class.
	/// </summary>
	/// <param name="database"></param>
	public ViewCustomization(DataSetBase database) : base() {
		database.GetTables().GetViewCustomizationTable().AddRecord(this);
		if (!RecordBase.IsValidId(EntryId)) {
			
			EntryId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ViewCustomization"/> class as a copy of the given record
	/// </summary>
	/// <param name="sourceRecord"></param>
	/// <exception cref="ArgumentException">If <b>sourceRecord</b> is not associated with a database</exception>
	public ViewCustomization(ViewCustomization sourceRecord) : base() {
		PlannerDatabase database = sourceRecord.Database;
		if (database != null) {
			database.GetTables().GetViewCustomizationTable().CopyRecord(sourceRecord, this);
			if (!RecordBase.IsValidId(EntryId)) {
				
				EntryId = Guid.NewGuid();

			}
		} else {
			throw new ArgumentException("");
		}
	}

	/// <summary>
	/// Creates a new ViewCustomization object based on a row in the database
	/// </summary>
	/// <remarks>
	/// Not intended to be called directly.  
	/// </remarks>
	/// <param name="dataRow"></param>
	public ViewCustomization(DataRow dataRow) : base(dataRow) {
		if (!RecordBase.IsValidId(EntryId)) {
			
			EntryId = Guid.NewGuid();

		}
	}

	/// <summary>
	/// Creates a copy of the given record
	/// </summary>
	/// <returns></returns>
	public override RecordBase CopyShallow() {
		ViewCustomization newRecord = new ViewCustomization((ViewCustomization) this);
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
		this.CopyRelatedRecords((ViewCustomization) newRecord, copiedObjects);
		return newRecord;
	}

	public static ViewCustomization LoadById(DataSetBase database, Guid recordId) {
		return (ViewCustomization) database.GetTables().GetViewCustomizationTable().FindRecord(recordId);
	}
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria selectCriteria) {
		return database.GetTables().GetViewCustomizationTable().SelectRecords(selectCriteria);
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

	/// <summary>
	/// Copies the one-to-many related records of this record that are not yet reflected in the Hashtable 
	/// that contains the already copied relations between records, and attaches the copies to the new record.
	/// </summary>
	/// <param name="newItem"></param>
	/// <param name="copiedRelationships"></param>
	private void CopyRelatedRecords(ViewCustomization newItem, Hashtable copiedRelationships) {
		PlannerDatabase database = this.Database;
		FieldCustomization fieldCopy;
		if (database != null) {
			// Create an object to find the related records
			RecordSelectCriteria fieldCriteria = new RecordSelectCriteria(true);
			fieldCriteria.AddFilter("RecordViewCustomizationEntryId", RecordFilterOperator.Equal, this.RecordId);
			foreach(FieldCustomization obj in database.GetTables().GetFieldCustomizationTable().SelectRecords(fieldCriteria)) {
				fieldCopy = (FieldCustomization) this.CopyRelatedRecord(obj, "RecordViewCustomizationEntryId", copiedRelationships);
				if (fieldCopy != null) {
					fieldCopy.RecordViewCustomization = newItem;
				}
			}
			ViewFilter filterCopy;
			RecordSelectCriteria filterCriteria = new RecordSelectCriteria(true);
			filterCriteria.AddFilter("RecordViewId", RecordFilterOperator.Equal, this.RecordId);
			foreach(ViewFilter filter in database.GetTables().GetViewFilterTable().SelectRecords(filterCriteria)) {
				filterCopy = (ViewFilter) this.CopyRelatedRecord(filter, "RecordViewId", copiedRelationships);
				if (filterCopy != null) {
					filterCopy.RecordView = newItem;
				}
			}
		}
	}

	protected override void InitializeDatabaseTable() {
		DataSet dataSet = DataSet;
		if (dataSet != null) {
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.GetTables().GetViewCustomizationTable());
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

	/// <summary>
	/// Returns the collection of related FieldCustomizations records 
	/// </summary>
	/// <returns></returns>
	public virtual ViewCustomization.FieldCustomizationCollection FieldCustomizations {
		get {
			if (fieldCustomizations == null) {
				fieldCustomizations =(ViewCustomization.FieldCustomizationCollection) this.CreateFieldCustomizationsCollection();
			}
			return fieldCustomizations;
		}
	}
	protected virtual ViewCustomization.FieldCustomizationCollection CreateFieldCustomizationsCollection() {
		return new ViewCustomization.FieldCustomizationCollection(this);
	}

	/// <summary>
	/// Returns the collection of related RecordViewFilters records 
	/// </summary>
	/// <returns></returns>
	public virtual ViewCustomization.RecordViewFilterCollection RecordViewFilters {
		get {
			if (recordViewFilters == null) {
				recordViewFilters = this.CreateRecordViewFiltersCollection();
			}
			return recordViewFilters;
		}
	}
	protected virtual ViewCustomization.RecordViewFilterCollection CreateRecordViewFiltersCollection() {
		return new ViewCustomization.RecordViewFilterCollection(this);
	}

	public override int RecordType {
		get {
			return 67;
		}
	}

	public static int RecordTypeCode() {
		return 67;
	}

	public virtual ViewCustomizationCollection Collection {
		get {
			return (ViewCustomizationCollection) this.ParentCollection;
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
			return StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354");
		}
	}

	public override string RecordDisplayName {
		get {
			return string.Empty;
		}
	}

	public class ViewCustomizationMarker {
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewCustomizationMarker"/> class.
		/// </summary>
		public ViewCustomizationMarker() {

		}
	}

	public class FieldCustomizationCollection : RecordCollectionBase {
		private ViewCustomization owner;

		public FieldCustomizationCollection(ViewCustomization owner) {
			this.database = owner.Database;
			this.owner = owner;
		}
		public override RecordSelectCriteria GetSelectCriteria() {
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter("RecordViewCustomizationEntryId", RecordFilterOperator.Equal, this.owner.RecordId);
			return criteria;
		}
		public override IRecordTable GetTable() {
			return this.database.GetTables().GetFieldCustomizationTable();
		}
		protected override void AssociateRecord(GridRecord newRecord) {
			FieldCustomization relRecord = (FieldCustomization) newRecord;
			relRecord.RecordViewCustomizationEntryId = owner.EntryId;
			this.InvalidateCache();
		}
	}

	public class RecordViewFilterCollection : RecordCollectionBase {
		private ViewCustomization owner;

		public RecordViewFilterCollection(ViewCustomization owner) {
			this.database = owner.Database;
			this.owner = owner;
		}
		public override RecordSelectCriteria GetSelectCriteria() {
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter("RecordViewId", RecordFilterOperator.Equal, this.owner.RecordId);
			return criteria;
		}
		public override IRecordTable GetTable() {
			return this.database.GetTables().GetViewFilterTable();
		}
		protected override void AssociateRecord(GridRecord newRecord) {
			ViewFilter relRecord = (ViewFilter) newRecord;
			relRecord.RecordViewId = owner.EntryId;
			this.InvalidateCache();
		}
	}
}
