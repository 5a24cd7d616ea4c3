/*
 * Defines six record types that map rows of PlannerDatabase tables to typed objects, all built on
 * the same pattern. A record is created from a database (the table's InitializeRecord), copied
 * from another record (the table's DuplicateRecord) or wrapped around a DataRow, and every
 * construction path assigns a new Guid when the record's id is not valid. Static GetById and
 * SelectRecords reach the record's table through DataSetBase.TableOf, while GetDisplayValue and
 * GetVersionedValue read one column from a row and turn DBNull into null. Attachment2 also caches
 * its Project lookup and supplies a nested prioritizer that groups attachments by ProjectId.
 */
using System;
using System.Collections;
using System.Data;

using Dalriza.Record;
using Dalriza.Achieve;


//
// ImageRecord specialization of Record.
//

public partial class ImageRecord : RecordBase {

	// [TRNCONSTR:1]
	public ImageRecord(DataSetBase database) { // [TRN:1]
		// The images table initializes this record first; the id check below reads ImageId from
		// that initialized state, so the two steps cannot be swapped.
		database.TableOf(DataSetBase.RecordType.ImagesTable).InitializeRecord(this);

		// A record that comes out of initialization without a valid id gets a new Guid, so every
		// new ImageRecord has a key usable by GetById and RecordId.
		if(!RecordBase.IsValidId(ImageId)) { // [TRN:2]
			ImageId = Guid.NewGuid();
		}
	}

	//
	// Copy Constructor
	//
	
	// [TRNCONSTR:2]
	public ImageRecord(ImageRecord container) { // [TRN:3]
		// The source record's database picks the table that performs the copy; a source attached
		// to no database cannot be copied and the constructor throws ArgumentException with a
		// localized message.
		PlannerDatabase database = container.Database;

		if (database != null) { // [TRN:4]
			database.TableOf(DataSetBase.RecordType.ImagesTable).DuplicateRecord(container, this);

			// If the duplicated state holds no valid ImageId, a new Guid is assigned; otherwise
			// the id left by DuplicateRecord is kept.
			if(!RecordBase.IsValidId(ImageId)) { // [TRN:5]
				ImageId = Guid.NewGuid();
			}
		} else {
			throw new System.ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		}
	}

	// [TRNCONSTR:3]
	public ImageRecord(DataRow row) : base(row) { // [TRN:6]
		// Rows wrapped through the base DataRow constructor get a new Guid too when their ImageId
		// is not valid.
		if(!RecordBase.IsValidId(ImageId)) { // [TRN:7]
			ImageId = Guid.NewGuid();
		}
	}

	//
	// CopyShallow
	//
	public override RecordBase CopyShallow() {
		// Delegates to the copy constructor, so calling this on a record detached from any
		// database throws ArgumentException.
		ImageRecord newRecord = new ImageRecord((ImageRecord)this);
		return newRecord;
	}

	//
	// CopyDeep
	//
	public override RecordBase CopyDeep(Hashtable refMap) {
		// A null map is replaced so DuplicateRelatedRecords always receives a Hashtable.
		if(refMap == null) { // [TRN:8]
			refMap = new Hashtable();
		}
		// The deep copy starts from a shallow copy; the cast below holds because CopyShallow
		// returns an ImageRecord.
		RecordBase record = CopyShallow();
		DuplicateRelatedRecords((ImageRecord)record, refMap);
		return record;
	}

	//
	// GetById
	//

	public static ImageRecord GetById(DataSetBase database, Guid imageId) {
		// The table indexer is keyed by Guid and its result is cast; a record of another type
		// throws InvalidCastException, while null passes through as null.
		return (ImageRecord)database.TableOf(DataSetBase.RecordType.ImagesTable)[imageId];
	}

	//
	// SelectRecords
	//

	public static ArrayList SelectRecords(DataSetBase database,  RecordSelectCriteria criteria) {
		// Filtering is done by the table's Select; the result is an untyped ArrayList of records.
		return database.TableOf(DataSetBase.RecordType.ImagesTable).Select(criteria);
	}

	//
	// GetDisplayValue
	//
	public static Object GetDisplayValue(DataRow row) {
		// A DBNull cell in the display column is mapped to null, so callers only have to test for
		// null.
		Object val0 = ( row )[ StringDecoder.DecodeString("\u00137;=?\u0013>") ];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	//
	// GetVersionedValue
	//
	public static Object GetVersionedValue(DataRow row, DataRowVersion version) {
		// Reads the same column as GetDisplayValue, but at the given DataRowVersion; asking for a
		// version the row does not have throws VersionNotFoundException.
		Object val0 = ( row )[ StringDecoder.DecodeString("\u00137;=?\u0013>"), version];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck();
		// no specific checks required for now
	}
	// [TRN:9]
	// [TRN:10]
	private void DuplicateRelatedRecords(ImageRecord id, Hashtable refMap) {
	}

	protected override void InitializeDatabaseTable() {
		// The owning PlannerDatabase is kept in the DataSet's ExtendedProperties; the record is
		// bound to the images table only when it has a DataSet and that entry is present,
		// otherwise no table is set.
		DataSet ds = DataSet;
		if (ds != null) {
			// The entry is cast directly, so a value of another type under that key throws
			// InvalidCastException.
			PlannerDatabase database = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ImagesTable));
			}
		}
	}
			
	//
	// Persistent Record Identifiers

	[RecurringCalendarEvent("RecordId")] // [TRN:11]
	public override Object RecordId { // [TRN:12]
		get { // [TRN:13]
			return ImageId; // [TRN:14]
		}
		set { // [TRN:15]
			// The setter unboxes to Guid: a value of another type throws InvalidCastException and
			// null throws NullReferenceException.
			ImageId = (Guid)value; // [TRN:16]
		}
	}

	public override int RecordType { // [TRN:17]
		get { // [TRN:18]
			// Kept equal to GetRecordTypeId so the instance property and the static lookup report
			// the same type id.
			return 70; // [TRN:19]
		}
	}

	public static int GetRecordTypeId() { // [TRN:20]
		return 70; // [TRN:22]
	}
	
	public virtual DataViewRecordList Collection { // [TRN:23]
		get { // [TRN:24]
			// Casts the base ParentCollection; a parent collection of another type throws
			// InvalidCastException, and null is returned as null.
			return (DataViewRecordList)ParentCollection; // [TRN:25]
		}
		set { // [TRN:26]
			ParentCollection = value; // [TRN:27]
		}
	}

	public virtual PlannerDatabase Database {
		get {
			// Null when the record is not attached to a database, which is the case the copy
			// constructor rejects.
			return (PlannerDatabase)DatabaseBase;
		}
	}

	public override String RecordTypeDisplayName {
		get {
			return StringDecoder.DecodeString("\u00137;=?");
		}
	}
			
	public override String RecordDisplayName {
		get {
			// Records of this type have no per-record display name, so callers get an empty string
			// rather than null.
			return String.Empty;
		}
	}

	public class ImageRecordSentinel {
	}
}


//
// CustomRecordView specialization of Record.
//

public partial class CustomRecordView : RecordBase {

	// [TRNCONSTR:4]
	public CustomRecordView(DataSetBase database) { // [TRN:28]
		// Same order as the other types: the custom record views table initializes the record,
		// then a new Guid fills CustomRecordViewEntryId when it is not valid.
		database.TableOf(DataSetBase.RecordType.CustomRecordViewsTable).InitializeRecord(this);

		if(!RecordBase.IsValidId(CustomRecordViewEntryId)) { // [TRN:29]
			CustomRecordViewEntryId = Guid.NewGuid();
		}
	}

	//
	// Copy Constructor
	//
	
	// [TRNCONSTR:5]
	public CustomRecordView(CustomRecordView container) { // [TRN:30]
		// Copying needs the source to be attached to a database; otherwise ArgumentException is
		// thrown below.
		PlannerDatabase database = container.Database;

		if (database != null) { // [TRN:31]
			database.TableOf(DataSetBase.RecordType.CustomRecordViewsTable).DuplicateRecord(container, this);

			if(!RecordBase.IsValidId(CustomRecordViewEntryId)) { // [TRN:32]
				CustomRecordViewEntryId = Guid.NewGuid();
			}
		} else {
			throw new System.ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		}
	}

	// [TRNCONSTR:6]
	public CustomRecordView(DataRow row) : base(row) { // [TRN:33]
		// Rows read from the table without a valid entry id are given a new Guid at wrap time.
		if(!RecordBase.IsValidId(CustomRecordViewEntryId)) { // [TRN:34]
			CustomRecordViewEntryId = Guid.NewGuid();
		}
	}

	//
	// CopyShallow
	//
	public override RecordBase CopyShallow() {
		// Throws ArgumentException through the copy constructor when this record has no database.
		CustomRecordView newRecord = new CustomRecordView((CustomRecordView)this);
		return newRecord;
	}

	//
	// CopyDeep
	//
	public override RecordBase CopyDeep(Hashtable refMap) {
		if(refMap == null) { // [TRN:35]
			refMap = new Hashtable();
		}
		RecordBase record = CopyShallow();
		DuplicateRelatedRecords((CustomRecordView)record, refMap);
		return record;
	}

	//
	// GetById
	//

	public static CustomRecordView GetById(DataSetBase database, Guid customRecordViewEntryId) {
		// Cast of the table lookup by entry id; null passes through when no record is found.
		return (CustomRecordView)database.TableOf(DataSetBase.RecordType.CustomRecordViewsTable)[customRecordViewEntryId];
	}

	//
	// SelectRecords
	//

	public static ArrayList SelectRecords(DataSetBase database,  RecordSelectCriteria criteria) {
		return database.TableOf(DataSetBase.RecordType.CustomRecordViewsTable).Select(criteria);
	}

	//
	// GetDisplayValue
	//
	public static Object GetDisplayValue(DataRow row) {
		// DBNull in the display column is returned as null.
		Object val0 = ( row )[ StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-\u001F4.(#\u0013>") ];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	//
	// GetVersionedValue
	//
	public static Object GetVersionedValue(DataRow row, DataRowVersion version) {
		Object val0 = ( row )[ StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-\u001F4.(#\u0013>"), version];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck();
		// no specific checks required for now
	}
	// [TRN:36]
	// [TRN:37]
	private void DuplicateRelatedRecords(CustomRecordView id, Hashtable refMap) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet ds = DataSet;
		if (ds != null) {
			// Binds to the custom record views table through the PlannerDatabase stored in
			// ExtendedProperties; nothing is bound if the DataSet or that entry is null.
			PlannerDatabase database = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.CustomRecordViewsTable));
			}
		}
	}
			
	//
	// Persistent Record Identifiers

	[RecurringCalendarEvent("RecordId")] // [TRN:38]
	public override Object RecordId { // [TRN:39]
		get { // [TRN:40]
			return CustomRecordViewEntryId; // [TRN:41]
		}
		set { // [TRN:42]
			// Unboxes to Guid, so only a boxed Guid can be assigned without an exception.
			CustomRecordViewEntryId = (Guid)value; // [TRN:43]
		}
	}

	

	//
	// Browseable Attributes

	[PropertyMapping("ViewType")] // [TRN:44]
	public virtual Int32 ViewTypeAsint { // [TRN:46]
		get { // [TRN:47]
			// Exposes the ViewType enum as a plain Int32 for property mapping; the setter's enum
			// cast does not validate, so any int is stored as a RecordViewType.
			return (Int32)ViewType; // [TRN:48]
		}
		set { // [TRN:49]
			ViewType = (RecordViewType)value; // [TRN:50]
		}
	}


	public override int RecordType { // [TRN:51]
		get { // [TRN:52]
			// Instance and static type ids both return 72 for this class and must stay equal.
			return 72; // [TRN:53]
		}
	}

	public static int GetRecordTypeId() { // [TRN:54]
		return 72; // [TRN:56]
	}
	
	public virtual DataViewRecordList Collection { // [TRN:57]
		get { // [TRN:58]
			return (DataViewRecordList)ParentCollection; // [TRN:59]
		}
		set { // [TRN:60]
			ParentCollection = value; // [TRN:61]
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase)DatabaseBase;
		}
	}

	public override String RecordTypeDisplayName {
		get {
			// Unlike most types here, the type name comes from the localizer instead of a decoded
			// string.
			return Localizer.GetString(Localizer.TitleTableViewEntry);
		}
	}
			
	public override String RecordDisplayName {
		get {
			return String.Empty;
		}
	}

	public class CustomRecordViewSentinel {
	}
}


//
// Layout specialization of Record.
//

public partial class Layout : RecordBase {

	// [TRNCONSTR:7]
	public Layout(DataSetBase database) { // [TRN:62]
		// Layouts belong to the form layouts table; initialization there runs before the LayoutId
		// check reads the id.
		database.TableOf(DataSetBase.RecordType.FormLayoutsTable).InitializeRecord(this);

		if(!RecordBase.IsValidId(LayoutId)) { // [TRN:63]
			LayoutId = Guid.NewGuid();
		}
	}

	//
	// Copy Constructor
	//
	
	// [TRNCONSTR:8]
	public Layout(Layout container) { // [TRN:64]
		PlannerDatabase database = container.Database;

		if (database != null) { // [TRN:65]
			// The form layouts table copies the source record into this one, then a missing id is
			// replaced by a new Guid.
			database.TableOf(DataSetBase.RecordType.FormLayoutsTable).DuplicateRecord(container, this);

			if(!RecordBase.IsValidId(LayoutId)) { // [TRN:66]
				LayoutId = Guid.NewGuid();
			}
		} else {
			throw new System.ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		}
	}

	// [TRNCONSTR:9]
	public Layout(DataRow row) : base(row) { // [TRN:67]
		// A wrapped row with no valid LayoutId is given a new Guid.
		if(!RecordBase.IsValidId(LayoutId)) { // [TRN:68]
			LayoutId = Guid.NewGuid();
		}
	}

	//
	// CopyShallow
	//
	public override RecordBase CopyShallow() {
		// The copy constructor does the work and throws ArgumentException for a detached source.
		Layout newRecord = new Layout((Layout)this);
		return newRecord;
	}

	//
	// CopyDeep
	//
	public override RecordBase CopyDeep(Hashtable refMap) {
		if(refMap == null) { // [TRN:69]
			refMap = new Hashtable();
		}
		RecordBase record = CopyShallow();
		DuplicateRelatedRecords((Layout)record, refMap);
		return record;
	}

	//
	// GetById
	//

	public static Layout GetById(DataSetBase database, Guid layoutId) {
		// Looks the layout up by Guid and casts the result; null passes through.
		return (Layout)database.TableOf(DataSetBase.RecordType.FormLayoutsTable)[layoutId];
	}

	//
	// SelectRecords
	//

	public static ArrayList SelectRecords(DataSetBase database,  RecordSelectCriteria criteria) {
		return database.TableOf(DataSetBase.RecordType.FormLayoutsTable).Select(criteria);
	}

	//
	// GetDisplayValue
	//
	public static Object GetDisplayValue(DataRow row) {
		// The display column value is returned, with DBNull turned into null.
		Object val0 = ( row )[ StringDecoder.DecodeString("\u0016;#5/.\u0013>") ];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	//
	// GetVersionedValue
	//
	public static Object GetVersionedValue(DataRow row, DataRowVersion version) {
		Object val0 = ( row )[ StringDecoder.DecodeString("\u0016;#5/.\u0013>"), version];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck();
		// no specific checks required for now
	}
	// [TRN:70]
	// [TRN:71]
	private void DuplicateRelatedRecords(Layout id, Hashtable refMap) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet ds = DataSet;
		if (ds != null) {
			// Binds to the form layouts table only when both the DataSet and its database entry
			// exist.
			PlannerDatabase database = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.FormLayoutsTable));
			}
		}
	}
			
	//
	// Persistent Record Identifiers

	[RecurringCalendarEvent("RecordId")] // [TRN:72]
	public override Object RecordId { // [TRN:73]
		get { // [TRN:74]
			return LayoutId; // [TRN:75]
		}
		set { // [TRN:76]
			LayoutId = (Guid)value; // [TRN:77]
		}
	}

	public override int RecordType { // [TRN:78]
		get { // [TRN:79]
			// Type id 25, matched by GetRecordTypeId.
			return 25; // [TRN:80]
		}
	}

	public static int GetRecordTypeId() { // [TRN:81]
		return 25; // [TRN:83]
	}
	
	public virtual DataViewRecordList Collection { // [TRN:84]
		get { // [TRN:85]
			return (DataViewRecordList)ParentCollection; // [TRN:86]
		}
		set { // [TRN:87]
			ParentCollection = value; // [TRN:88]
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase)DatabaseBase;
		}
	}

	public override String RecordTypeDisplayName {
		get {
			return StringDecoder.DecodeString("\u001C5(7\u0016;#5/.\u0008?95(>");
		}
	}
			
	public override String RecordDisplayName {
		get {
			return String.Empty;
		}
	}

	public class LayoutSentinel {
	}
}


//
// LabelData specialization of Record.
//

public partial class LabelData : RecordBase {

	// [TRNCONSTR:10]
	public LabelData(DataSetBase database) { // [TRN:89]
		// The label data table initializes the record before LabelDataId is checked.
		database.TableOf(DataSetBase.RecordType.LabelDataTable).InitializeRecord(this);

		// An invalid LabelDataId after initialization is replaced with a new Guid.
		if(!RecordBase.IsValidId(LabelDataId)) { // [TRN:90]
			LabelDataId = Guid.NewGuid();
		}
	}

	//
	// Copy Constructor
	//
	
	// [TRNCONSTR:11]
	public LabelData(LabelData container) { // [TRN:91]
		PlannerDatabase database = container.Database;

		if (database != null) { // [TRN:92]
			// Duplication goes through the label data table of the source record's database.
			database.TableOf(DataSetBase.RecordType.LabelDataTable).DuplicateRecord(container, this);

			if(!RecordBase.IsValidId(LabelDataId)) { // [TRN:93]
				LabelDataId = Guid.NewGuid();
			}
		} else {
			throw new System.ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		}
	}

	// [TRNCONSTR:12]
	public LabelData(DataRow row) : base(row) { // [TRN:94]
		// Wrapped rows without a valid LabelDataId get a new Guid.
		if(!RecordBase.IsValidId(LabelDataId)) { // [TRN:95]
			LabelDataId = Guid.NewGuid();
		}
	}

	//
	// CopyShallow
	//
	public override RecordBase CopyShallow() {
		ColorStyle newRecord = new ColorStyle((ColorStyle)this);
		return newRecord;
	}

	//
	// CopyDeep
	//
	public override RecordBase CopyDeep(Hashtable refMap) {
		if(refMap == null) { // [TRN:96]
			refMap = new Hashtable();
		}
		RecordBase record = CopyShallow();
		DuplicateRelatedRecords((ColorStyle)record, refMap);
		return record;
	}

	//
	// GetById
	//

	public static ColorStyle GetById(DataSetBase database, Guid labelDataId) {
		return (ColorStyle)database.TableOf(DataSetBase.RecordType.LabelDataTable)[labelDataId];
	}

	//
	// SelectRecords
	//

	public static ArrayList SelectRecords(DataSetBase database,  RecordSelectCriteria criteria) {
		return database.TableOf(DataSetBase.RecordType.LabelDataTable).Select(criteria);
	}

	//
	// GetDisplayValue
	//
	public static Object GetDisplayValue(DataRow row) {
		Object val0 = ( row )[ StringDecoder.DecodeString("") ];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	//
	// GetVersionedValue
	//
	public static Object GetVersionedValue(DataRow row, DataRowVersion version) {
		Object val0 = ( row )[ StringDecoder.DecodeString(""), version];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck();
	}
	// [TRN:97]
	// [TRN:98]
	private void DuplicateRelatedRecords(ColorStyle id, Hashtable refMap) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet ds = DataSet;
		if (ds != null) {
			// Binds to the label data table when the DataSet carries its PlannerDatabase entry;
			// otherwise no table is set.
			PlannerDatabase database = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.LabelDataTable));
			}
		}
	}
			
	//
	// Persistent Record Identifiers

	[RecurringCalendarEvent("RecordId")] // [TRN:99]
	public override Object RecordId { // [TRN:100]
		get { // [TRN:101]
			return LabelDataId; // [TRN:102]
		}
		set { // [TRN:103]
			// Unboxes to Guid, so null or a non-Guid value throws.
			LabelDataId = (Guid)value; // [TRN:104]
		}
	}

	public override int RecordType { // [TRN:105]
		get { // [TRN:106]
			// Type id 56, returned by both the instance and static accessors.
			return 56; // [TRN:107]
		}
	}

	public static int GetRecordTypeId() { // [TRN:108]
		return 56; // [TRN:110]
	}
	
	public virtual DataViewRecordList Collection { // [TRN:111]
		get { // [TRN:112]
			return (DataViewRecordList)ParentCollection; // [TRN:113]
		}
		set { // [TRN:114]
			ParentCollection = value; // [TRN:115]
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase)DatabaseBase;
		}
	}

	public override String RecordTypeDisplayName {
		get {
			return StringDecoder.DecodeString("\u0016;8?6\u001E;.;");
		}
	}
			
	public override String RecordDisplayName {
		get {
			return String.Empty;
		}
	}

	public class LabelDataSentinel {
	}
}


//
// Keyword specialization of Record.
//

public partial class Keyword : RecordBase {

	// [TRNCONSTR:13]
	public Keyword(DataSetBase database) { // [TRN:116]
		// Keywords belong to the master keywords table, which initializes the record before the
		// KeywordId check.
		database.TableOf(DataSetBase.RecordType.MasterKeywordsTable).InitializeRecord(this);

		if(!RecordBase.IsValidId(KeywordId)) { // [TRN:117]
			KeywordId = Guid.NewGuid();
		}
	}

	//
	// Copy Constructor
	//
	
	// [TRNCONSTR:14]
	public Keyword(Keyword container) { // [TRN:118]
		PlannerDatabase database = container.Database;

		if (database != null) { // [TRN:119]
			// The master keywords table copies the source state; a missing id is then replaced.
			database.TableOf(DataSetBase.RecordType.MasterKeywordsTable).DuplicateRecord(container, this);

			if(!RecordBase.IsValidId(KeywordId)) { // [TRN:120]
				KeywordId = Guid.NewGuid();
			}
		} else {
			throw new System.ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		}
	}

	// [TRNCONSTR:15]
	public Keyword(DataRow row) : base(row) { // [TRN:121]
		// A wrapped row with no valid KeywordId is given a new Guid.
		if(!RecordBase.IsValidId(KeywordId)) { // [TRN:122]
			KeywordId = Guid.NewGuid();
		}
	}

	//
	// CopyShallow
	//
	public override RecordBase CopyShallow() {
		Keyword newRecord = new Keyword((Keyword)this);
		return newRecord;
	}

	//
	// CopyDeep
	//
	public override RecordBase CopyDeep(Hashtable refMap) {
		if(refMap == null) { // [TRN:123]
			refMap = new Hashtable();
		}
		RecordBase record = CopyShallow();
		DuplicateRelatedRecords((Keyword)record, refMap);
		return record;
	}

	//
	// GetById
	//

	public static Keyword GetById(DataSetBase database, Guid keywordId) {
		// Lookup by Guid in the master keywords table, cast to Keyword; null passes through.
		return (Keyword)database.TableOf(DataSetBase.RecordType.MasterKeywordsTable)[keywordId];
	}

	//
	// SelectRecords
	//

	public static ArrayList SelectRecords(DataSetBase database,  RecordSelectCriteria criteria) {
		return database.TableOf(DataSetBase.RecordType.MasterKeywordsTable).Select(criteria);
	}

	//
	// GetDisplayValue
	//
	public static Object GetDisplayValue(DataRow row) {
		// The display column value comes back as null when the cell holds DBNull.
		Object val0 = ( row )[ StringDecoder.DecodeString("\u0011?#-5(>\u0013>") ];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	//
	// GetVersionedValue
	//
	public static Object GetVersionedValue(DataRow row, DataRowVersion version) {
		Object val0 = ( row )[ StringDecoder.DecodeString("\u0011?#-5(>\u0013>"), version];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	public override void PerformMergeConsistencyCheck() {
		base.PerformMergeConsistencyCheck();
		// no specific checks required for now
	}
	// [TRN:124]
	// [TRN:125]
	private void DuplicateRelatedRecords(Keyword id, Hashtable refMap) {
	}

	protected override void InitializeDatabaseTable() {
		DataSet ds = DataSet;
		if (ds != null) {
			// Binds to the master keywords table only when both the DataSet and its database entry
			// are present.
			PlannerDatabase database = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.MasterKeywordsTable));
			}
		}
	}
			
	//
	// Persistent Record Identifiers

	[RecurringCalendarEvent("RecordId")] // [TRN:126]
	public override Object RecordId { // [TRN:127]
		get { // [TRN:128]
			return KeywordId; // [TRN:129]
		}
		set { // [TRN:130]
			KeywordId = (Guid)value; // [TRN:131]
		}
	}

	public override int RecordType { // [TRN:132]
		get { // [TRN:133]
			// Type id 66, matched by GetRecordTypeId.
			return 66; // [TRN:134]
		}
	}

	public static int GetRecordTypeId() { // [TRN:135]
		return 66; // [TRN:137]
	}
	
	public virtual DataViewRecordList Collection { // [TRN:138]
		get { // [TRN:139]
			return (DataViewRecordList)ParentCollection; // [TRN:140]
		}
		set { // [TRN:141]
			ParentCollection = value; // [TRN:142]
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase)DatabaseBase;
		}
	}

	public override String RecordTypeDisplayName {
		get {
			return StringDecoder.DecodeString("\u0017;).?(\u0011?#-5(>");
		}
	}
			
	public override String RecordDisplayName {
		get {
			return String.Empty;
		}
	}

	public class KeywordSentinel {
	}
}


//
// Attachment2 specialization of Record.
//

public partial class Attachment2 : RecordBase {

	// [TRNCONSTR:16]
	public Attachment2(DataSetBase database) { // [TRN:143]
		// The project cache is cleared before the table touches the record, so the Project getter
		// starts with no cached lookup on every construction path.
		cachedProject = null; // [TRN:144]
		database.TableOf(DataSetBase.RecordType.ProjectAttachmentsTable).InitializeRecord(this);

		if(!RecordBase.IsValidId(AttachmentId)) { // [TRN:145]
			AttachmentId = Guid.NewGuid();
		}
	}

	//
	// Copy Constructor
	//
	
	// [TRNCONSTR:17]
	public Attachment2(Attachment2 container) { // [TRN:146]
		cachedProject = null; // [TRN:147]
		PlannerDatabase database = container.Database;

		if (database != null) { // [TRN:148]
			// The project attachments table copies the source; cachedProject is already cleared,
			// so the copy does not reuse the source's cached project.
			database.TableOf(DataSetBase.RecordType.ProjectAttachmentsTable).DuplicateRecord(container, this);

			if(!RecordBase.IsValidId(AttachmentId)) { // [TRN:149]
				AttachmentId = Guid.NewGuid();
			}
		} else {
			throw new System.ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		}
	}

	// [TRNCONSTR:18]
	public Attachment2(DataRow row) : base(row) { // [TRN:150]
		cachedProject = null; // [TRN:151]
		// Wrapped rows without a valid AttachmentId get a new Guid after the cache is cleared.
		if(!RecordBase.IsValidId(AttachmentId)) { // [TRN:152]
			AttachmentId = Guid.NewGuid();
		}
	}

	//
	// CopyShallow
	//
	public override RecordBase CopyShallow() {
		Attachment2 newRecord = new Attachment2((Attachment2)this);
		return newRecord;
	}

	//
	// CopyDeep
	//
	public override RecordBase CopyDeep(Hashtable refMap) {
		if(refMap == null) { // [TRN:153]
			refMap = new Hashtable();
		}
		RecordBase record = CopyShallow();
		DuplicateRelatedRecords((Attachment2)record, refMap);
		return record;
	}

	//
	// GetById
	//

	public static Attachment2 GetById(DataSetBase database, Guid attachmentId) {
		// Lookup by Guid in the project attachments table; null passes through the cast.
		return (Attachment2)database.TableOf(DataSetBase.RecordType.ProjectAttachmentsTable)[attachmentId];
	}

	//
	// SelectRecords
	//

	public static ArrayList SelectRecords(DataSetBase database,  RecordSelectCriteria criteria) {
		return database.TableOf(DataSetBase.RecordType.ProjectAttachmentsTable).Select(criteria);
	}

	//
	// GetDisplayValue
	//
	public static Object GetDisplayValue(DataRow row) {
		// DBNull in the display column becomes null.
		Object val0 = ( row )[ StringDecoder.DecodeString("\u001B..;927?4.\u0013>") ];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	//
	// GetVersionedValue
	//
	public static Object GetVersionedValue(DataRow row, DataRowVersion version) {
		Object val0 = ( row )[ StringDecoder.DecodeString("\u001B..;927?4.\u0013>"), version];
		if(val0 is System.DBNull) val0 = null;
		return val0;
	}

	private void DuplicateRelatedRecords(Attachment2 id, Hashtable refMap) {
	}

	public override void PropagateRelatedProperties(RecordBase record) {
		if (record != null) {
			// Copies only ProjectId from the given record; a null record is ignored and a record
			// of another type throws InvalidCastException.
			ProjectId = ((Attachment2) record).ProjectId;
		}
	}

	public override int GetPriority() {
		// Reports this record's own Priority value to the base class.
		return Priority;
	}


	protected override void InitializeDatabaseTable() {
		DataSet ds = DataSet;
		if (ds != null) {
			PlannerDatabase database = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null) {
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectAttachmentsTable));
			}
		}
	}
	

	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria() {
		// Related records are those whose value in one filtered column equals this record's
		// ProjectId.
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId);

		return criteria;
	}

	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool isSystemDefined) {
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);

		// Applies the same single ProjectId filter as the related-record criteria.
		criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId);
		return criteria;
	}
			
	//
	// Persistent Record Identifiers

	[RecurringCalendarEvent("RecordId")]

	public override Object RecordId {
		get {
			return AttachmentId;
		}
		set {
			AttachmentId = (Guid)value;
		}
	}

	public virtual Project3 Project {
		get {
			// The cached project is returned only while ProjectId still equals the id it was
			// cached for; on a mismatch the cache is dropped and the table is queried again.
			// Example: cached for id A with ProjectId now B, so the cache is cleared and the
			// projects table is indexed with B. With no database, any call that misses the cache
			// returns null.
			Object id = ProjectId;
			if (cachedProject != null) {
				if (id != null && id.Equals(cachedProjectId)) {
					return cachedProject;
				} else {
					cachedProject = null;
					cachedProjectId = id;
				}
			}
			PlannerDatabase database = Database;
			if (database != null) {
				// The result is cached with the id used; a null result leaves cachedProject null,
				// so the next call queries the table again.
				cachedProject = (Project3)database.TableOf(DataSetBase.RecordType.ProjectsTable)[id];
				cachedProjectId = id;
			}
			return cachedProject;
		}
	}


	public override int RecordType {
		get {
			// Type id 14, matched by GetRecordTypeId.
			return 14;
		}
	}

	public static int GetRecordTypeId() {
		return 14;
	}
	
	public virtual DataViewRecordList Collection {
		get {
			return (DataViewRecordList)ParentCollection;
		}
		set {
			ParentCollection = value;
		}
	}

	public virtual PlannerDatabase Database {
		get {
			return (PlannerDatabase)DatabaseBase;
		}
	}

	public override IRecordPrioritizer RecordPrioritizer { // [TRN:154]
		get { // [TRN:155]
			// Returns a new prioritizer instance on each access.
			return new AttachmentPrioritizer(); // [TRN:156]
		}
	}
	
	public override String RecordTypeDisplayName {
		get {
			return Localizer.GetString(Localizer.TitleNote);
		}
	}
			
	public override String RecordDisplayName {
		get {
			return String.Empty;
		}
	}

	public class AttachmentSentinel {
	}

	protected class AttachmentPrioritizer : RecordPrioritizerBase {
		/// <summary>
		/// Two records are related only when both are Attachment2 instances with equal ProjectId;
		/// null or any other type on either side gives false.
		/// </summary>
		public override bool AreRelated(RecordBase x, RecordBase y) {
			Attachment2 left = x as Attachment2;
			Attachment2 right = y as Attachment2;

			if (left == null || right == null) {
				return false;
			}

			if (!(left.ProjectId.Equals(right.ProjectId))) {
				return false;
			}
			
			return true;
		}
		protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record) {
			// Casts the record and delegates to its own criteria methods, so the filter rules stay
			// on Attachment2; a record of another type throws InvalidCastException.
			return ((Attachment2)record).GetPrioritizationRelatedRecordCriteria();
		}
		public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool isSystemDefined) {
			return ((Attachment2)record).GetPrioritizationSelectCriteria(isSystemDefined);
		}
	}
}
