using System;
using System.Data;
using System.Collections;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

public partial class Dream2 : RecordBase 
{
	private ResultArea cachedResultArea;
	private object cachedResultAreaId;
	private GoalDream cachedMasterParentDream;
	private object cachedMasterParentDreamId;
	private ChildDreamCollection childDreamsCollection;
	private DreamImpactsCollection dreamImpactsCollection;
	private DreamTeamCollection dreamTeamCollection;

	#region 'Construction

	// New record constructor.
	public Dream2(DataSetBase db)
	{
		cachedResultArea = null;
		cachedMasterParentDream = null;
		db.Tables.Dream.InitializeNewRecord(this);
		if (!RecordBase.IsValidId(DreamId)) {
			DreamId = Guid.NewGuid();
		}
	}
	// ClonePrep constructor.
	public Dream2(Dream2 source)
	{
		cachedResultArea = null;
		cachedMasterParentDream = null;
		DataSetBase db = (DataSetBase)source.Database;
		if (db != null) {
			db.Tables.Dream.CopyRecord(source, this);
			if (!RecordBase.IsValidId(DreamId)) {
				DreamId = Guid.NewGuid();
			}
		} else {
			throw new ArgumentException(StringDecoder.DecodeString(""));
		}
	}
	
	// Populate from database constructor.
	public Dream2(DataRow dataRow) : base(dataRow) 
	{
		cachedResultArea = null;
		cachedMasterParentDream = null;
		if (!RecordBase.IsValidId(DreamId)) {
			DreamId = Guid.NewGuid();
		}
	}
	#endregion

	#region 'Overrides

	public override RecordBase CopyShallow()
	{
		// (the constructor indirectly generates new record id)
		GoalDream clone = new GoalDream((GoalDream)this);
		return clone;
	}
	public override RecordBase CopyDeep(Hashtable map)
	{
		if (map == null) map = new Hashtable();
		RecordBase clone = this.CopyShallow();
		DeepCopyingHelper((GoalDream)clone, map);
		return clone;
	}

	public override void PerformSearch(
		ISearchCriteria context, ArrayList results, 
		string type, string typeName, string location, 
		object parentObject, object execObject, object execArgObject)
	{
		if (type == null) type = RecordDisplayName;
		typeName = RecordTypeDisplayName;
		if (execObject == null) execObject = this;
		if (parentObject == null) parentObject = this;

		base.PerformSearch(
			context, results, type, typeName, location, parentObject, execObject, execArgObject);
	}
	#endregion
	
	#region 'Parent State Helper
	
	// This class is used to save the full state of a dream
	// that has been temporarily moved to a new parent.  Use SaveParentState() and
	// RestoreParentState().
	//
	// PLEASE NOTE:  even though this object stores the state for restoration
	// by the associated Restore... routine, this object itself is *not*
	// restored to its former state simply by calling a Restore... routine.
	// (The restore routine restores the associated Dream2 object, not
	// this state-saving object).
	public class DatabaseRecord : ParentStateBase
	{
		private Guid savedResultAreaId;

		public DatabaseRecord(object savedParentId, Dream2 owner) : base(savedParentId)
		{
			SaveState(owner);
		}

		// The following methods are needed to save and restore the complete
		// state of an object instance.
		public virtual void SaveState(Dream2 instance)
		{
			base.SaveState(instance.ParentDreamId);		// base class handles this
			savedResultAreaId = instance.ResultAreaId;
		}
		public virtual void RestoreState(Dream2 instance)
		{
			instance.ParentDreamId = (Guid)base.GetSavedParentId();	// set internally, not by base class
			instance.ResultAreaId  = savedResultAreaId;
		}
	}	// end of helper class

	// Called by hierarchical management pages.
	public override object SaveParentState()
	{
		DatabaseRecord helper = new DatabaseRecord(ParentDreamId, this);
		return helper;
	}
	public override void RestoreParentState(object savedArgs)
	{
		DatabaseRecord helper = savedArgs as DatabaseRecord;
		if (helper != null) {
			helper.RestoreState(this);
		} else {
			base.RestoreParentState(savedArgs);
		}
	}
	#endregion

	#region 'Static Methods

    public static GoalDream GetDreamById(DataSetBase db, Guid dreamId)
	{
		return db.Tables.Dream.SelectByPrimaryKey(dreamId);
	}
    public static ArrayList SelectDreams(DataSetBase db, Dalriza.Record.RecordSelectCriteria criteria)
	{
		return db.Tables.Dream.Select(criteria);
	}
    public static object GetColumnValueOrNull(System.Data.DataRow record)
	{
		object result = record[StringDecoder.DecodeString("\u001E(?;7\u0013>")];
		return (result is System.DBNull) ? null : result;
	}
	public static object GetColumnValueOrNullForVersion(System.Data.DataRow record, System.Data.DataRowVersion version)
	{
		object result = record[StringDecoder.DecodeString("\u001E(?;7\u0013>"), version];
		return (result is System.DBNull) ? null : result;
	}
	#endregion

	#region 'Helper Methods

	public override bool HasPotentialParentInCollection()
	{
		return RecordBase.IsValidId(ParentDreamId);
	}

	// Called by copy/clone helpers.
	private void DeepCopyingHelper(GoalDream clone, Hashtable map)
	{
		DataSetBase db = (DataSetBase)this.Database;
		if (db != null) {

			// Select the related records and point their parent pointers at the clone.
			Dalriza.Record.RecordSelectCriteria criteria;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (GoalDream dream in db.Tables.Dream.Select(criteria)) {
				GoalDream item = (GoalDream)base.GetDeepCopyRecordFromMap(dream, StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), map);
				if (item != null) item.MasterParentDream = clone;
			}
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (DreamImpactItem impact in db.Tables.DreamImpact.Select(criteria)) {
				DreamImpactItem item = (DreamImpactItem)base.GetDeepCopyRecordFromMap(impact, StringDecoder.DecodeString("\u001E(?;7\u0013>"), map);
				if (item != null) item.MasterDream = clone;
			}
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (DreamTeamRole role in db.Tables.DreamTeam.Select(criteria)) {
				DreamTeamRole item = (DreamTeamRole)base.GetDeepCopyRecordFromMap(role, StringDecoder.DecodeString("\u001E(?;7\u0013>"), map);
				if (item != null) item.Dream = clone;
			}
		}
	}
			
	// Method is overriden to provide the extra foriegn key search keys so that
	// one can search all tables that may be related to this table
	protected override void DeepSearchHelper(
		ISearchCriteria context, string method, 
		object parentObject, object execObject)
	{
		DataSetBase db = (DataSetBase)this.Database;
		if (db != null)
		{
			// Search another specific table
			if (context.ContinueSearch && 
				db.IsNotTopSearchableTable(db.Tables.Dream))
			{
				// Select all dependent rows
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"),
					RecordFilterOperator.Equal,
					RecordId);
			
				// Perform the search
				db.Tables.Dream.Search(criteria,
					context, method,
					this, parentObject, execObject);
			}

			
			// Search another specific table
			if (context.ContinueSearch && 
				db.IsNotTopSearchableTable(db.Tables.DreamImpact))
			{
				// Select all dependent rows
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"),
					RecordFilterOperator.Equal,
					RecordId);
			
				// Perform the search
				db.Tables.DreamImpact.Search(criteria,
					context, method,
					this, parentObject, execObject);
			}

			
			// Search another specific table
			if (context.ContinueSearch && 
				db.IsNotTopSearchableTable(db.Tables.DreamTeam))
			{
				// Select all dependent rows
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"),
					RecordFilterOperator.Equal,
					RecordId);
			
				// Perform the search
				db.Tables.DreamTeam.Search(criteria,
					context, method,
					this, parentObject, execObject);
			}
		}
	}

	#endregion
        
	#region 'MetaData Methods

    // Determines whether the dream should be shown as expanded or not.
    public override void SetExpansionState(bool newState)         {  IsExpanded = newState;    }
    public override bool GetExpansionState()                      {  return IsExpanded;        }
	public override void PropagateValues(RecordBase fromMe)
	{
		Dream2 source = fromMe as Dream2;
		if (source == null) return;
		if (!ResultAreaId.Equals(source.ResultAreaId))
			ResultAreaId = source.ResultAreaId;
	}
	public override void PropagateRelatedProperties(RecordBase fromMe)
	{
		if (fromMe != null) {
			ResultAreaId = ((Dream2)fromMe).ResultAreaId;
		}
	}
    public override int GetPriority()                             {  return Priority;          }
    public override bool GetPriorityCompleted()                   {  return IsCompleted;       }
	public override ArrayList GetChildRecords()
	{
		if (this.DatabaseTable != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"),
				RecordFilterOperator.Equal,
				DreamId);
			return this.DatabaseTable.SelectBase(criteria);
		}
		return base.GetChildRecords();
	}

	protected override void InitializeDatabaseTable() 
	{
        DataSet ds = this.DataSet;
		if (ds != null) 
		{
			PlannerDatabase db = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (db != null) {
				this.SetDatabaseTable(((DataSetBase)db).Tables.Dream);
			}
		}
	}

	#region 'Data Relationships

	protected override void ParentChanged()
	{
		base.ParentChanged();
		Dream2 parentRecord = (Dream2)this.ParentRecord;
		if (parentRecord != null) {
			PropagateValues(parentRecord);
		}
	}
	// Our prioritization criteria is based on having the same ResultAreaId and ParentDreamId.
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"),	RecordFilterOperator.Equal,	this.ResultAreaId);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"),	RecordFilterOperator.Equal,	this.ParentDreamId);
		return criteria;
	}
	// The full scope covers the whole result area, otherwise only the siblings;
	// completed items are left out either way.
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool fullScope)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, this.ResultAreaId);
		if (!fullScope) {
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, this.ParentDreamId);
		}
		criteria.AddFilter(StringDecoder.DecodeString("\u0013)\u001957*6?.?>"), 
			RecordFilterOperator.Equal, false);
		return criteria;
	}

	#endregion

	#endregion

	#region 'Properties
	
	public virtual GoalDream ParentDream
	{
		get {
			RecordBase parent = null;
			if (this.HasPotentialParentInCollection()) {
				if (Collection != null) {
					parent = Collection.GetParentRecord(this);
				}
				DataSetBase db = (DataSetBase)Database;
				if (parent == null && db != null) {
					parent = db.Tables.Dream.SelectByPrimaryKey(ParentId);
				}
			}
			return (GoalDream)parent;
		}
		set { 
			SetParent(value); 
		} 
	}
    public override RecordBase ParentRecord 
	{
		get { return ParentDream; }
	}
    public override object ParentId { get { return ParentDreamId; } }

	[PropertyMapping("Status")]
	public virtual int StatusAsint
	{
		get { return (int)Status; }
		set { Status = (DreamGoalStatus)value; }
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
				cachedResultArea = ((DataSetBase)Database).Tables.ResultArea.SelectByPrimaryKey        (current);
				cachedResultAreaId = current;
			}
			return cachedResultArea;
		}
	}
    public virtual GoalDream MasterParentDream
    {
        get {
			Guid current = ParentDreamId;
			if (cachedMasterParentDream != null) {
				if (current.Equals(cachedMasterParentDreamId)) {
					return cachedMasterParentDream;
				} else {
					cachedMasterParentDream    = null;
					cachedMasterParentDreamId = current;
				}
			}
			if (Database != null) {
				cachedMasterParentDream = ((DataSetBase)Database).Tables.Dream.SelectByPrimaryKey(current);
				cachedMasterParentDreamId = current;
			}
			return cachedMasterParentDream;
		}
		set {
			ParentDreamId = (value != null) ? value.DreamId : Guid.Empty;
		}
    }
	public virtual ChildDreamCollection ChildDreams
	{
		get {
			if (childDreamsCollection == null) {
				childDreamsCollection = CreateChildDreamsCollection();
			}
			return childDreamsCollection;
		}
	}
	protected virtual ChildDreamCollection CreateChildDreamsCollection()
	{
		return new ChildDreamCollection(this);
	}
	public virtual DreamImpactsCollection DreamImpacts
	{
		get {
			if (dreamImpactsCollection == null) {
				dreamImpactsCollection = CreateDreamImpactsCollection();
			}
			return dreamImpactsCollection;
		}
	}
	protected virtual DreamImpactsCollection CreateDreamImpactsCollection()
	{
		return new DreamImpactsCollection(this);
	}
	public virtual DreamTeamCollection DreamTeam
	{
		get {
			if (dreamTeamCollection == null) {
				dreamTeamCollection = CreateDreamTeamCollection();
			}
			return dreamTeamCollection;
		}
	}
	protected virtual DreamTeamCollection CreateDreamTeamCollection()
	{
		return new DreamTeamCollection(this);
	}
	[PropertyMapping("Title")]
	public virtual DreamNameExpansionCombo NameLevelExpansionCombo
	{
		get {
			return new DreamNameExpansionCombo(this);
		}
		set {
			if (value != null) {
				Title		= value.Name;
				IsExpanded	= value.IsExpanded;				
			} else {
				Title		= String.Empty;
				IsExpanded	= true;	
			}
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
		return 30;
	}

	public virtual GoalDreamCollection Collection
	{
		get { return (GoalDreamCollection)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}

	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public override string RecordTypeDisplayName
	{
		get { return StringDecoder.DecodeString("\u001E(?;7"); }
	}

	public override string RecordDisplayName
	{
		get { return NameLevelExpansionCombo.Name; }
	}
	#endregion
	
	#region 'Prioritization 
    // A derived class should override this and return a class designed to prioritize
    // the derived class instantiations.
    public override IRecordPrioritizer RecordPrioritizer { 
		get 
		{
			DreamPrioritizer prioritizer = new DreamPrioritizer();
			return prioritizer;
		}
	}

	// Helper class returned by RecordPrioritizer property.
	// The prioritizer for dreams.
	protected class DreamPrioritizer : RecordPrioritizerBase 
	{

		public DreamPrioritizer() {}

		// Two dreams are related only if they share the result area and the parent dream.
		public override bool AreRelated(RecordBase r1, RecordBase r2) 
		{
			Dream2 p1 = r1 as Dream2;
			Dream2 p2 = r2 as Dream2;
			if (p1 == null || p2 == null) return false;

			if (!p1.ResultAreaId.Equals(p2.ResultAreaId)) return false;
			if (!p1.ParentDreamId.Equals(p2.ParentDreamId)) return false;

            return true;                        
        }

        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase r1)
        {
			return ((Dream2)r1).GetPrioritizationRelatedRecordCriteria();
        }

		public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase r1, bool isFullScope)
		{
			return ((Dream2)r1).GetPrioritizationSelectCriteria(isFullScope);
		}
	}
	#endregion
}
