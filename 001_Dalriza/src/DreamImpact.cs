/*
 * Record for one dream impact row. Each constructor that completes leaves ImpactId holding a valid
 * id, assigning a new Guid otherwise. MasterDream and ResultArea fetch the related dream and
 * result area from the owning database by the current DreamId and ResultAreaId. Each caches its
 * result together with the id it came from, so a changed id triggers a new lookup. Static helpers
 * select impacts and read one column with DBNull mapped to null.
 */
using System;
using System.Collections;
using System.Data;
using Dalriza.Record;

public partial class DreamImpact : RecordBase 
{
	/// <summary>
	/// Dream last fetched by MasterDream, paired with cachedMasterDreamId, the DreamId it was
	/// fetched for; a mismatch forces a new lookup.
	/// </summary>
	private GoalDream cachedMasterDream;
	private object cachedMasterDreamId;
	private ResultArea cachedResultArea;
	private object cachedResultAreaId;

	#region 'Construction

	// New record constructor.
	public DreamImpact(DataSetBase db)
	{
		cachedMasterDream = null;
		cachedResultArea = null;
		// Table initialization runs first so any ImpactId it sets is kept; only an id that is not
		// valid is replaced with a new Guid.
		db.TableOf(DataSetBase.RecordType.DreamImpactsTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(ImpactId)) {
			ImpactId = Guid.NewGuid();
		}
	}
	// ClonePrep constructor.
	public DreamImpact(DreamImpact source)
	{
		cachedMasterDream = null;
		cachedResultArea = null;
		DataSetBase db = (DataSetBase)source.Database;
		if (db != null) {
			// Copies the source's column values into this record; if the copied ImpactId is not
			// valid, a new Guid is assigned below.
			db.TableOf(DataSetBase.RecordType.DreamImpactsTable).DuplicateRecord(source, this);
			if (!RecordBase.IsValidId(ImpactId)) {
				ImpactId = Guid.NewGuid();
			}
		} else {
			// A source that is not attached to a database cannot be duplicated, so
			// ArgumentException is thrown.
			throw new ArgumentException(StringDecoder.DecodeString(""));
		}
	}
	
	// Populate from database constructor.
	public DreamImpact(DataRow dataRow) : base(dataRow) 
	{
		cachedMasterDream = null;
		cachedResultArea = null;
		if (!RecordBase.IsValidId(ImpactId)) {
			ImpactId = Guid.NewGuid();
		}
	}
	#endregion

	#region 'Overrides

	/// <summary>
	/// Builds a DreamImpactItem through its ClonePrep constructor, which duplicates this record's
	/// columns; the cast requires this instance to be a DreamImpactItem.
	/// </summary>
	public override RecordBase CopyShallow()
	{
		// (the constructor indirectly generates new record id)
		DreamImpactItem clone = new DreamImpactItem((DreamImpactItem)this);
		return clone;
	}
	public override RecordBase CopyDeep(Hashtable map)
	{
		// A null map is replaced by an empty Hashtable so the helper always receives one; the
		// clone returned is the shallow copy passed through DeepCopyingHelper.
		if (map == null) map = new Hashtable();
		RecordBase clone = this.CopyShallow();
		DeepCopyingHelper((DreamImpactItem)clone, map);
		return clone;
	}

	public override void PerformSearch(
		ISearchCriteria context, ArrayList results, 
		string type, string typeName, string location, 
		object parentObject, object execObject, object execArgObject)
	{
		// Caller values win for type, execObject and parentObject, which default to the display
		// name and this; typeName is always replaced by RecordTypeDisplayName.
		if (type == null) type = RecordDisplayName;
		typeName = RecordTypeDisplayName;
		if (execObject == null) execObject = this;
		if (parentObject == null) parentObject = this;

		base.PerformSearch(
			context, results, type, typeName, location, parentObject, execObject, execArgObject);
	}
	#endregion

	#region 'Static Methods

    public static DreamImpactItem GetImpactById(DataSetBase db, Guid impactId)
	{
		return (DreamImpactItem)db.TableOf(DataSetBase.RecordType.DreamImpactsTable)[impactId];
	}
    public static ArrayList SelectImpacts(DataSetBase db, Dalriza.Record.RecordSelectCriteria criteria)
	{
		return db.TableOf(DataSetBase.RecordType.DreamImpactsTable).Select(criteria);
	}
    public static object GetColumnValueOrNull(System.Data.DataRow record)
	{
		object result = record[StringDecoder.DecodeString("\u00137*;9.\u0013>")];
		// DBNull maps to null, so callers test a single value for missing data.
		return (result is System.DBNull) ? null : result;
	}
	public static object GetColumnValueOrNullForVersion(System.Data.DataRow record, System.Data.DataRowVersion version)
	{
		object result = record[StringDecoder.DecodeString("\u00137*;9.\u0013>"), version];
		return (result is System.DBNull) ? null : result;
	}
	#endregion

	#region 'Helper Methods

	// Called by copy/clone helpers.
	private void DeepCopyingHelper(DreamImpactItem clone, Hashtable map)
	{
	}
	#endregion
        
	#region 'MetaData Methods

	protected override void InitializeDatabaseTable() 
	{
        DataSet ds = this.DataSet;
		if (ds != null) 
		{
			// The PlannerDatabase is found in the DataSet's ExtendedProperties; without a DataSet
			// or that entry, no table is set.
			PlannerDatabase db = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (db != null) {
				this.SetDatabaseTable(((DataSetBase)db).TableOf(DataSetBase.RecordType.DreamImpactsTable));
			}
		}
	}

	#endregion

	#region 'Properties
	
    public virtual GoalDream MasterDream
    {
        get {
			Guid current = DreamId;
			// A cache hit needs a cached dream whose id still equals DreamId; for example, DreamId
			// changed from A to B drops A and looks up B. A null lookup result is not cached, so
			// it is retried on every get, and without a Database the getter returns null.
			if (cachedMasterDream != null) {
				if (current.Equals(cachedMasterDreamId)) {
					return cachedMasterDream;
				} else {
					cachedMasterDream    = null;
					cachedMasterDreamId = current;
				}
			}
			if (Database != null) {
				cachedMasterDream = (GoalDream)((DataSetBase)Database).TableOf(DataSetBase.RecordType.DreamsTable)[current];
				cachedMasterDreamId = current;
			}
			return cachedMasterDream;
		}
		set {
			// Stores only the id; null becomes Guid.Empty, and the next get sees the new id and
			// refetches.
			DreamId = (value != null) ? value.DreamId : Guid.Empty;
		}
    }
	public virtual ResultArea ResultArea
	{
		get {
			Guid current = ResultAreaId;
			if (cachedResultArea != null) {
				if (current.Equals(cachedResultAreaId)) {
					return cachedResultArea;
				} else {
					cachedResultArea    = null;
					cachedResultAreaId = current;
				}
			}
			if (Database != null) {
				cachedResultArea = (ResultArea)((DataSetBase)Database).TableOf(DataSetBase.RecordType.ResultAreasTable)[current];
				cachedResultAreaId = current;
			}
			return cachedResultArea;
		}
	}
	
	#endregion

	#region 'Properties Overriden
	
	// Overriden to allow this record type to be obtained from its collection.
	public override int RecordType
	{
		get { return GetRecordTypeCode(); }
	}
	
	// may be called whether or not an instantiation is valid or not.
	public static int GetRecordTypeCode()
	{
		return 31;
	}

	public virtual ImpactCollection Collection
	{
		get { return (ImpactCollection)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}

	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public override string RecordTypeDisplayName
	{
		get { return StringDecoder.DecodeString(""); }
	}

	public override string RecordDisplayName
	{
		get { return string.Empty; }
	}
	#endregion
}
