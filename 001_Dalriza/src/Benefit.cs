/*
 * Represents one row of the goal benefits table, where benefits belong to a goal and form a tree
 * through a parent benefit id. Typed properties read fixed column indexes on the row and return
 * defaults for DBNull. MasterGoal and MasterParentBenefit look up the referenced rows lazily and
 * cache them against the key they were loaded for. Children builds, once per record, a collection
 * filtered to rows whose parent column matches this record's id. SaveParentState and
 * RestoreParentState carry the parent id and goal id through a BenefitState so both can be written
 * back later.
 */
using System;
using System.Data;
using System.Reflection;
using eflib = Dalriza;

/// <summary>
/// A single benefit.
/// </summary>
public partial class Benefit:
	RecordBase
{
	/* ----------------------------- Fields ----------------------------- */
	private ProjectGoal masterGoal;
	/// <summary>
	/// Key the cached masterGoal was loaded for; MasterGoal compares it with the current GoalId to
	/// decide whether the cache is still valid.
	/// </summary>
	private object masterGoalKey;
	private BenefitRecord masterParentBenefit;
	private object masterParentBenefitKey;
	/// <summary>
	/// Created on the first access to Children and kept for the record's lifetime.
	/// </summary>
	private BenefitChildren children;

	/* ----------------------------- Parent state ----------------------------- */
	public override object SaveParentState()
	{
		return new BenefitState(ParentBenefitId, this);
	}

	public override void RestoreParentState(object state)
	{
		// A state of any other type, or null, falls through to the base implementation instead of
		// being restored here.
		BenefitState benefitState = state as BenefitState;
		if (benefitState!=null) {
			benefitState.RestoreState(this);
			return;
		}
		base.RestoreParentState(state);
	}

	/* ----------------------------- Returns a row in this table ----------------------------- */
	public static BenefitRecord FindBenefit(DataSetBase database, Guid rowId)
	{
		return (BenefitRecord)database.TableOf(DataSetBase.RecordType.GoalBenefitsTable)[rowId];
	}

	public static BenefitRecord[] FindBenefits(DataSetBase database, eflib.Record.RecordSelectCriteria criteria)
	{
		return (BenefitRecord[])database.TableOf(DataSetBase.RecordType.GoalBenefitsTable).Select(criteria).ToArray(typeof(BenefitRecord));
	}

	public override PropertyInfo GetProperty(string propertyName)
	{
		PlannerDatabase database = this.Database;

		return database.TableOf(DataSetBase.RecordType.GoalBenefitsTable).GetPropertyInfo(propertyName);
	}

	public override PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		PlannerDatabase database = this.Database;

		return database.TableOf(DataSetBase.RecordType.GoalBenefitsTable).GetPropertyInfo(propertyNames);
	}

	/* ----------------------------- Common ----------------------------- */
	public static object GetBenefitIdValue(DataRow row)
	{
		object result = row[StringDecoder.DecodeString("\u0018?4?<3.\u0013>")];
		return ((result == DBNull.Value) ? null : result);
	}

	public static object GetBenefitIdValueForVersion(DataRow row, DataRowVersion version)
	{
		object result = row[StringDecoder.DecodeString("\u0018?4?<3.\u0013>"), version];
		return ((result == DBNull.Value) ? null : result);
	}

	/* ----------------------------- Expansion ----------------------------- */
	public override void SetExpansionState(bool expansionState)
	{
		IsExpanded = expansionState;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	/* ----------------------------- Prioritization ----------------------------- */
	public override int GetPriority()
	{
		return Priority;
	}

	public override bool GetPriorityCompleted()
	{
		return this.Received;
	}

	/* ----------------------------- Record (overrides) ----------------------------- */
	protected override void InitializeDatabaseTable()
	{
		DataSet ds = DataSet;

		if (ds!=null) {
			// The PlannerDatabase is taken from the DataSet's ExtendedProperties; when the
			// DataSet, the entry or the database is missing, no table is set. A value of another
			// type under that key would make the cast throw InvalidCastException.
			PlannerDatabase database = (PlannerDatabase)ds.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database!=null) 
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalBenefitsTable));
		}
	}

	/* ----------------------------- Protected members ----------------------------- */
	protected virtual eflib.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		// Builds criteria that match rows with this record's GoalId and ParentBenefitId values,
		// that is, benefits under the same goal and the same parent.
		eflib.Record.RecordSelectCriteria relatedRecordCriteria = new eflib.Record.RecordSelectCriteria(true);
		relatedRecordCriteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), GoalId);
		relatedRecordCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), StringDecoder.DecodeString("g"), ParentBenefitId);

		return relatedRecordCriteria;
	}

	/* ----------------------------- Public members ----------------------------- */
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId {
		get { return BenefitId; }
		// Setting RecordId writes BenefitId, so a null or non-Guid value throws when it is
		// unboxed.
		set { BenefitId = (Guid)value; }
	}

	public override object ParentId {
		get { return ParentBenefitId; }
	}

	[PropertyMapping("Priority")]
	[FieldMapping("Priority")]
	public virtual int Priority {
		get {
			object value = this[2];
			if (value is DBNull)
				return 100000;
			// A missing priority reads as 100000, and stored values are capped at that: a stored
			// 250000 reads as 100000 and a stored 7 reads as 7. Values below the cap, negatives
			// included, pass through unchanged.
			return Math.Min((int)value, 100000);
		}
		set { this[2] = value; }
	}

	[FieldMapping("Title")]
	[PropertyMapping("Title")]
	public virtual string Title {
		get {
			object value = this[3];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[3] = value; }
	}

	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description {
		get {
			object value = this[4];
			if (value is DBNull)
				return string.Empty;
			return (string)value;
		}
		set { this[4] = value; }
	}

	[FieldMapping("IsExpanded")]
	[PropertyMapping("IsExpanded")]
	public virtual bool IsExpanded {
		get {
			// A missing value reads as expanded, which matches what the NameLevelExpansionCombo
			// setter writes when it is given null.
			object value = this[6];
			if (value is DBNull)
				return true;
			return (bool)value;
		}
		set { this[6] = value; }
	}

	[PropertyMapping("Received")]
	[FieldMapping("Received")]
	public virtual bool Received {
		get {
			object value = this[7];
			if (value is DBNull)
				return false;
			return (bool)value;
		}
		set { this[7] = value; }
	}

	[FieldMapping("HasDateReceived")]
	public virtual bool HasDateReceived {
		get { return !(this[8] is DBNull); }
	}

	public virtual ProjectGoal MasterGoal {
		get {
			object key = GoalId;
			// The cached goal is reused only when the current GoalId is non-null and equal to the
			// key it was loaded with. Otherwise the cache is dropped and the row is looked up
			// again. With no database, the getter returns null.
			if (masterGoal!=null) {
				if (key!=null && key.Equals(masterGoalKey))
					return masterGoal;
				masterGoal = null;
				masterGoalKey = key;
			}
			PlannerDatabase database = Database;
			if (database!=null) {
				masterGoal = (ProjectGoal)database.TableOf(DataSetBase.RecordType.GoalsTable)[key];
				masterGoalKey = key;
			}
			return masterGoal;
		}
		set
		{
			// A null goal stores Guid.Empty rather than DBNull; the changed GoalId makes the next
			// MasterGoal read miss the cache and reload.
			GoalId = value != null ? value.GoalId : Guid.Empty;
		}
	}

	public virtual BenefitRecord MasterParentBenefit {
		get {
			object key = ParentBenefitId;
			// Same caching rule as MasterGoal, but keyed on ParentBenefitId and loaded from the
			// benefits table itself.
			if (masterParentBenefit!=null) {
				if (key!=null && key.Equals(masterParentBenefitKey))
					return masterParentBenefit;
				masterParentBenefit = null;
				masterParentBenefitKey = key;
			}
			PlannerDatabase database = Database;
			if (database!=null) {
				masterParentBenefit = (BenefitRecord)database.TableOf(DataSetBase.RecordType.GoalBenefitsTable)[key];
				masterParentBenefitKey = key;
			}
			return masterParentBenefit;
		}
	}

	public virtual BenefitChildren Children {
		get {
			if (children==null)
				children = CreateChildrenCollection();
			return children;
		}
	}

	protected virtual BenefitChildren CreateChildrenCollection()
	{
		return new BenefitChildren(this);
	}

	[PropertyMapping("Title")]
	public virtual BenefitRecord.BenefitExpansionCombo NameLevelExpansionCombo {
		// A new combo is built from this record on every read; the cast requires the instance to
		// be a BenefitRecord.
		get { return new BenefitRecord.BenefitExpansionCombo((BenefitRecord)this); }
		set {
			if (value!=null) {
				Title = value.Name;
				IsExpanded = value.IsExpanded;
				return;
			}
			// Null resets to the same defaults the getters return for DBNull: an empty title and
			// an expanded state.
			Title = string.Empty;
			IsExpanded = true;
		}
	}

	public override int RecordType {
		get { return 48; }
	}

	public static int IsDetailsEnabled()
	{
		return 48;
	}

	public virtual Achieve.ActionRecordCollection Collection {
		// The cast throws if ParentCollection is not an Achieve.ActionRecordCollection; null
		// passes through unchanged.
		get { return (Achieve.ActionRecordCollection)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}

	public virtual PlannerDatabase Database {
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public override IRecordPrioritizer RecordPrioritizer {
		// A new prioritizer is created on each read.
		get { return new BenefitPrioritizer(); }
	}

	/* ----------------------------- Nested types ----------------------------- */
	public class BenefitState:
		ParentStateBase
	{
		private Guid goalId;

		public BenefitState(object parentId, Benefit benefit):
			base(parentId)
		{
			SaveState(benefit);
		}

		public virtual void SaveState(Benefit benefit)
		{
			// Overwrites the parentId passed to the base constructor with the benefit's current
			// ParentBenefitId; SaveParentState passes that same value, so the two agree there.
			base.BaseParentState = benefit.ParentBenefitId;
			goalId = benefit.GoalId;
		}

		public virtual void RestoreState(Benefit benefit)
		{
			// BaseParentState must hold a Guid; unboxing null or any other type throws.
			benefit.ParentBenefitId = (Guid)base.BaseParentState;
			benefit.GoalId = goalId;
		}
	}

	/// <summary>
	/// A prioritization strategy for benefits.
	/// </summary>
	protected class BenefitPrioritizer:
		RecordPrioritizerBase
	{
		public BenefitPrioritizer()
		{
		}
	}

	/// <summary>
	/// The child benefits of a benefit.
	/// </summary>
	public partial class BenefitChildren:
		RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.GoalBenefitsTable); }
		public override eflib.Record.RecordSelectCriteria GetSelectCriteria() { return ownerCriteria; }
		private PlannerDatabase database;
		private Benefit owner;
		private eflib.Record.RecordSelectCriteria ownerCriteria;

		public BenefitChildren(Benefit owner)
		{
			database = owner.Database;
			this.owner = owner;
			ownerCriteria = new eflib.Record.RecordSelectCriteria(true);
			// The filter captures the owner's RecordId at construction. Because Children creates
			// this collection only once, a later change to the owner's id does not update the
			// filter.
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), StringDecoder.DecodeString("g"), this.owner.RecordId);
		}

		public BenefitRecord[] FindRelatedBenefitChildren(eflib.Record.RecordSelectCriteria criteria)
		{
			eflib.Record.RecordSelectCriteria combinedCriteria = new eflib.Record.RecordSelectCriteria(true);
			// The caller's criteria and the owner filter are both added to a new criteria object
			// rather than to either input.
			combinedCriteria.AddCriteria(criteria);
			combinedCriteria.AddCriteria(ownerCriteria);
			return (BenefitRecord[])database.TableOf(DataSetBase.RecordType.GoalBenefitsTable).Select(combinedCriteria).ToArray(typeof(BenefitRecord));
		}

		public void RemoveBenefitChild(BenefitRecord child)
		{
			// CheckCache runs before IndexOf so that the index refers to the collection's current
			// contents; a child that is not found is ignored.
			CheckCache();
			int index = IndexOf(child);
			if (index>=0)
				RemoveAt(index);
		}

		public bool ContainsBenefitChild(BenefitRecord child)
		{
			return IndexOf(child)>=0;
		}

		public void AddBenefitChild(BenefitRecord child)
		{
			AssociateRecord(child);
			// The cache is invalidated after AssociateRecord so that the next read reflects the
			// new child.
			InvalidateCache();
		}
	}
}

/// <summary>
/// A single benefit record.
/// </summary>
public partial class BenefitRecord:
	Benefit
{


	public BenefitRecord(DataRowView row):
		base(row)
	{
		this.InitializeComponent();
	}


	/// <summary>
	/// Intialize the new BenefitRecord.
	/// </summary>
	private void InitializeComponent()
	{
	}
}
