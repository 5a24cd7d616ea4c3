/*
 * ResultAreaBase is the record-layer base for a row of the ResultAreasTable, where result areas
 * form a tree through ParentResultAreaId and each area belongs to a category. The constructors
 * bind the record and guarantee an id. Lookups of parent, category and label go through small
 * id-keyed caches. Child tables for tasks, child areas, wishes, dream impacts and principles are
 * reached through lazy collections, deep search and deep-copy rewiring. Prioritization treats
 * areas as siblings only when they share both category and parent, and a parent change pushes the
 * parent's category down to the child.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using Dalriza.Record;

public partial class ResultAreaBase : RecordBase
{
	//The default constructor adds the record to its table and makes sure it has a ResultAreaId
	//so that the record is sufficiently initialized for insertion into the database.
	public ResultAreaBase(DataSetBase database)
	{
		// The four relation caches are cleared before the record is bound, so the first read of
		// Category, MasterParentResultArea or LabelDataRecord goes to the table. A fresh Guid is
		// given only when InitializeRecord left ResultAreaId invalid.
		categoryCache = null;
		masterParentCache = null;
		labelDataCache = null;
		resourceCache = null;
		database.TableOf(DataSetBase.RecordType.ResultAreasTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(ResultAreaId))
			ResultAreaId = Guid.NewGuid();
	}

	//The copy constructor makes a copy of the record for duplication purposes.
	public ResultAreaBase(ResultAreaBase result_area)
	{
		categoryCache = null;
		masterParentCache = null;
		labelDataCache = null;
		resourceCache = null;
		// Duplication goes through the source's database, and a source with no database throws
		// ArgumentException, so a copy is never left unbound.
		PlannerDatabase database = (PlannerDatabase) result_area.Database;
		if (database != null) {
			database.TableOf(DataSetBase.RecordType.ResultAreasTable).DuplicateRecord(result_area, this);
			if (!RecordBase.IsValidId(ResultAreaId))
			ResultAreaId = Guid.NewGuid();
		} else
			throw new ArgumentException(StringDecoder.DecodeString("d\x0099t\x03da\xa2cw\u078c\uf8b8ta\x0befcT\xfd"));
	}

	//The DataRow constructor must accomodate the normal methods of DataSet population.
	public ResultAreaBase(DataRow data_row) : base(data_row)
	{
		categoryCache = null;
		masterParentCache = null;
		labelDataCache = null;
		resourceCache = null;
		// A row loaded from a DataSet keeps its stored id, and only a row without a valid
		// ResultAreaId gets a new Guid.
		if (!RecordBase.IsValidId(ResultAreaId))
			ResultAreaId = Guid.NewGuid();
	}

	public override RecordBase CopyShallow()
	{
		// The cast to ResultArea means calling this on a ResultAreaBase that is not a ResultArea
		// throws InvalidCastException.
		ResultArea new_record = new ResultArea((ResultArea) this);
		return new_record;
	}

	public override RecordBase CopyDeep(Hashtable duplicate_hash_table)
	{
		// CopyShallow first builds the new record, then FinishCopyDeep repoints already copied
		// children at it. A null table is replaced by an empty one, in which no copies are found,
		// so nothing is repointed.
		if (duplicate_hash_table == null)
			duplicate_hash_table = new Hashtable();
		RecordBase return_value = CopyShallow();
		FinishCopyDeep((ResultArea) return_value, duplicate_hash_table);
		return return_value;
	}

	public override void PerformSearch(ISearchCriteria search_handler, ArrayList work_area, string prefix, string parent_prefix, string expand_context, object root_record, object parent_record, object passback)
	{
		// A caller-supplied prefix is kept, parent_prefix is always replaced with the type display
		// name, and root and parent default to this record when the search starts here.
		if (prefix == null) {
			prefix = RecordDisplayName;
		}
		parent_prefix = RecordTypeDisplayName;
		if (parent_record == null)
			parent_record = this;
		if (root_record == null)
			root_record = this;
		base.PerformSearch(search_handler, work_area, prefix, parent_prefix, expand_context, root_record, parent_record, passback);
	}

	public override object SaveParentState()
	{
		// The snapshot holds both the parent id and the category id. RestoreState can therefore
		// undo a move that also changed the category through ParentChanged.
		return new ParentStateSnapshot(ParentResultAreaId, this);
	}


	public class ParentStateSnapshot : ParentStateBase
	{
		private Guid savedCategoryId;

		public ParentStateSnapshot(object id_value, ResultAreaBase result_area) : base(id_value)
		{
			SaveState(result_area);
		}

		public virtual void SaveState(ResultAreaBase result_area)
		{
			// SaveState overwrites IdValue with the current parent id, the same value the
			// constructor passed to the base, and keeps CategoryId beside it.
			base.IdValue = result_area.ParentResultAreaId;
			savedCategoryId = result_area.CategoryId;
		}

		public virtual void RestoreState(ResultAreaBase result_area)
		{
			// IdValue is unboxed to Guid, which holds because SaveState always stores
			// ParentResultAreaId there.
			result_area.ParentResultAreaId = (Guid) base.IdValue;
			result_area.CategoryId = savedCategoryId;
		}
	}

	public static ResultArea FindResultArea(DataSetBase database, Guid id)
	{
		return (ResultArea)database.TableOf(DataSetBase.RecordType.ResultAreasTable)[id];
	}

	public static ArrayList SelectResultAreas(DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf(DataSetBase.RecordType.ResultAreasTable).Select(criteria);
	}

	public static object GetColumnValue(DataRow record)
	{
		object return_value = record[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")];
		// DBNull is turned into null so callers test a single value for a missing column.
		if (return_value is DBNull)
			return null;
		return return_value;
	}

	public static object GetVersionedColumnValue(DataRow record, DataRowVersion version)
	{
		object return_value = record[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), version];
		if (return_value is DBNull)
			return null;
		return return_value;
	}

	public override bool HasPotentialParentInCollection()
	{
		// Only a valid ParentResultAreaId counts as a possible parent, so a top-level area answers
		// false and ParentResultArea then returns null without any lookup.
		return RecordBase.IsValidId(ParentResultAreaId);
	}

	/// <summary>The copy made in this deep copy of a record that points at the result area; null when the record was not copied.</summary>
	private RecordBase FindMatchingResultArea(RecordBase original, string referenceField, Hashtable duplicate_hash_table)
	{
		// The copy is found by the original's RecordId. A null table, a null id, an id that was
		// not copied, or a stored value that is not a RecordBase all give null.
		object id = original.RecordId;
		if (duplicate_hash_table == null || id == null || !duplicate_hash_table.ContainsKey(id))
			return null;
		return duplicate_hash_table[id] as RecordBase;
	}

	private void FinishCopyDeep(ResultArea new_record, Hashtable duplicate_hash_table)
	{
		PlannerDatabase database = Database;
		// Without a database nothing is rewired. Otherwise each child table is searched for
		// original records that point at this area's RecordId.
		if (database != null) {
			RecordSelectCriteria rsc;
			//Put original child records in their duplicate record's context.
			rsc = new RecordSelectCriteria(true);
			rsc.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (TaskRecord task in database.TableOf(DataSetBase.RecordType.TasksTable).Select(rsc)) {
				TaskRecord related_task = (TaskRecord) FindMatchingResultArea(task, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), duplicate_hash_table);
				if (related_task != null)
					related_task.ResultAreaId = new_record.ResultAreaId;
			}
			rsc = new RecordSelectCriteria(true);
			rsc.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
			// Child result areas are selected through a different filter column than the other
			// tables. Their copies get new_record as parent through MasterParentResultArea, which
			// also sets ParentResultAreaId and fills the parent cache.
			foreach (ResultArea child_result_area in database.TableOf(DataSetBase.RecordType.ResultAreasTable).Select(rsc)) {
				ResultArea related_result_area = (ResultArea) FindMatchingResultArea(child_result_area, StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>"), duplicate_hash_table);
				if (related_result_area != null)
					related_result_area.MasterParentResultArea = new_record;
			}
			rsc = new RecordSelectCriteria(true);
			rsc.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (DreamEditData dream_data in database.TableOf(DataSetBase.RecordType.WishesTable).Select(rsc)) {
				DreamEditData related_dream_data = (DreamEditData) FindMatchingResultArea(dream_data, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), duplicate_hash_table);
				if (related_dream_data != null)
					related_dream_data.ResultAreaId = new_record.ResultAreaId;
			}
			rsc = new RecordSelectCriteria(true);
			rsc.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (DreamImpactItem impact_item in database.TableOf(DataSetBase.RecordType.DreamImpactsTable).Select(rsc)) {
				DreamImpactItem related_impact_item = (DreamImpactItem) FindMatchingResultArea(impact_item, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), duplicate_hash_table);
				if (related_impact_item != null)
					related_impact_item.ResultAreaId = new_record.ResultAreaId;
			}
			rsc = new RecordSelectCriteria(true);
			rsc.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (Principle principle in database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).Select(rsc)) {
				Principle related_principle = (Principle) FindMatchingResultArea(principle, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), duplicate_hash_table);
				if (related_principle != null)
					related_principle.ResultAreaId = new_record.ResultAreaId;
			}
			// With a valid LabelDataId the label record is deep copied as well, and new_record is
			// pointed at that copy. An area without a label copies none.
			if (RecordBase.IsValidId(LabelDataId)) {
				RecordBase label = LabelDataRecord;
				label = label.CopyDeep(duplicate_hash_table);
				new_record.LabelDataId = (Guid) label.RecordId;
			}
		}
	}

	protected override void DeepSearchHelper(ISearchCriteria search_handler, string parent_prefix, object root_record, object parent_record)
	{
		PlannerDatabase database = Database;
		if (database != null) {
			// Each child table is searched only while search_handler.ContinueSearch holds and
			// IsNotTopSearchableTable is true for that table, so once the handler stops, the
			// remaining tables are skipped. The order is tasks, child areas, wishes, dream
			// impacts, then principles.
			if (search_handler.ContinueSearch && database.IsNotTopSearchableTable(database.TableOf(DataSetBase.RecordType.TasksTable))) {
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
				database.TableOf(DataSetBase.RecordType.TasksTable).Search(criteria, search_handler, parent_prefix, this, root_record, parent_record);
			}
			if (search_handler.ContinueSearch && database.IsNotTopSearchableTable(database.TableOf(DataSetBase.RecordType.ResultAreasTable))) {
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				// Child areas are selected by a different column than the one used for the other
				// four tables.
				criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
				database.TableOf(DataSetBase.RecordType.ResultAreasTable).Search(criteria, search_handler, parent_prefix, this, root_record, parent_record);
			}
			if (search_handler.ContinueSearch && database.IsNotTopSearchableTable(database.TableOf(DataSetBase.RecordType.WishesTable))) {
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
				database.TableOf(DataSetBase.RecordType.WishesTable).Search(criteria, search_handler, parent_prefix, this, root_record, parent_record);
			}
			if (search_handler.ContinueSearch && database.IsNotTopSearchableTable(database.TableOf(DataSetBase.RecordType.DreamImpactsTable))) {
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
				database.TableOf(DataSetBase.RecordType.DreamImpactsTable).Search(criteria, search_handler, parent_prefix, this, root_record, parent_record);
			}
			if (search_handler.ContinueSearch && database.IsNotTopSearchableTable(database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable))) {
				RecordSelectCriteria criteria = new RecordSelectCriteria(true);
				criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, RecordId);
				database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).Search(criteria, search_handler, parent_prefix, this, root_record, parent_record);
			}
		}
	}

	public override void SetExpansionState(bool expansion_state)
	{
		// The tree's expansion state is stored directly in IsExpanded, and GetExpansionState reads
		// it back.
		IsExpanded = expansion_state;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	public override void PropagateValues(RecordBase record)
	{
		ResultAreaBase from_record = record as ResultAreaBase;
		if (from_record == null)
			return;
		// A source that is not a ResultAreaBase is ignored. CategoryId is written only when it
		// differs, so an area already in the parent's category sees no write.
		if (!CategoryId.Equals(from_record.CategoryId))
			CategoryId = from_record.CategoryId;
	}

	public override void PropagateRelatedProperties(RecordBase record)
	{
		// Unlike PropagateValues, this casts without a check, so a record of another type throws
		// InvalidCastException. It also writes CategoryId even when the value is equal, and
		// ignores null.
		if (record != null)
			CategoryId = ((ResultAreaBase) record).CategoryId;
	}

	public override int GetPriority()
	{
		return Priority;
	}

	public override ArrayList GetChildRecords()
	{
		// The children are the areas whose parent column equals this ResultAreaId. Without a
		// DatabaseTable the base class answers instead.
		if (DatabaseTable != null) {
			RecordSelectCriteria rsc = new RecordSelectCriteria(true);
			rsc.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
			return DatabaseTable.SelectBase(rsc);
		} else
			return base.GetChildRecords();
	}


	protected override void ParentChanged()
	{
		// After base processing, the area takes its new parent's category, while an area that
		// loses its parent keeps its category. For example, moving area A under area B, which has
		// category X, sets A's CategoryId to X.
		base.ParentChanged();
		ResultAreaBase parent = (ResultAreaBase) ParentRecord;
		if (parent != null)
			PropagateValues(parent);
	}

	//GetPrioritizationRelatedRecordCriteria returns the criteria to select all related prioritized
	//records, that is all records of the same category under the same parent result area.
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria records_select_criteria = new RecordSelectCriteria(true);
		records_select_criteria.AddFilter(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), RecordFilterOperator.Equal, CategoryId);
		records_select_criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ParentResultAreaId);
		return records_select_criteria;
	}

	//GetPrioritizationSelectCriteria returnes the correctly filtered selection criteria object for from_to priority settings.
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool parent_based)
	{
		// The category filter is always applied. When parent_based is true the parent filter is
		// dropped, which widens the set to every area in the category regardless of parent.
		RecordSelectCriteria records_select_criteria = new RecordSelectCriteria(true);
		records_select_criteria.AddFilter(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), RecordFilterOperator.Equal, CategoryId);
		if (!parent_based)
			records_select_criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ParentResultAreaId);
		return records_select_criteria;
	}

	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			// A new prioritizer is returned on each get, and it holds no state of its own.
			ResultAreaPrioritizer new_record = new ResultAreaPrioritizer();
			return new_record;
		}
	}

	protected class ResultAreaPrioritizer : RecordPrioritizerBase
	{
		public ResultAreaPrioritizer()
		{}

		public override bool AreRelated(RecordBase from_record, RecordBase to_record)
		{
			// Two areas are related only when both are ResultAreaBase with equal CategoryId and
			// equal ParentResultAreaId. This matches the two filters of
			// GetPrioritizationRelatedRecordCriteria, so an area with the same category but a
			// different parent gives false.
			ResultAreaBase from_result_area = from_record as ResultAreaBase;
			ResultAreaBase to_result_area = to_record as ResultAreaBase;
			if (from_result_area == null || to_result_area == null)
				return false;
			if (!from_result_area.CategoryId.Equals(to_result_area.CategoryId))
				return false;
			if (!from_result_area.ParentResultAreaId.Equals(to_result_area.ParentResultAreaId))
				return false;
			return true;
		}

		protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
		{
			// The record is cast to ResultAreaBase, so a record of another type throws
			// InvalidCastException here.
			return ((ResultAreaBase) record).GetPrioritizationRelatedRecordCriteria();
		}

		public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool to_parent_id)
		{
			return ((ResultAreaBase) record).GetPrioritizationSelectCriteria(to_parent_id);
		}
	}

	public virtual ResultArea ParentResultArea
	{
		get
		{
			RecordBase return_value = null;
			// With a possible parent, the owning collection is asked first. If there is no
			// collection or it returns null, the table is read by ParentId, which is
			// ParentResultAreaId. Otherwise the result is null.
			if (HasPotentialParentInCollection()) {
				if (Collection != null)
					return_value = (RecordBase) ((RecordQueryBase) Collection).GetParentRecord(this);
				DataSetBase database = Database;
				if (return_value == null && database != null)
					return_value = (RecordBase)database.TableOf(DataSetBase.RecordType.ResultAreasTable)[ParentId];
			}
			return (ResultArea) return_value;
		}
		set
		{
			// The setter goes through SetParent instead of writing ParentResultAreaId directly.
			SetParent(value);
		}
	}

	public override RecordBase ParentRecord
	{
		get
		{
			return ParentResultArea;
		}
	}

	public override object ParentId
	{
		get
		{
			return ParentResultAreaId;
		}
	}

	//Category identifies the related record Category using the local CategoryId value
	private object categoryCacheKey = null;
	private Category categoryCache = null;
	public virtual Category Category
	{
		get
		{
			object relationship_id = CategoryId;
			// The cached category is returned only while CategoryId equals the cache key, and a
			// changed id drops the cache so the table is read again. A null cache, from a first
			// read or an id missing from the table, means every get does a lookup. Without a
			// database the result is null.
			if (categoryCache != null) {
				if (relationship_id != null && relationship_id.Equals(categoryCacheKey))
					return categoryCache;
				else {
					categoryCache = null;
					categoryCacheKey = relationship_id;
				}
			}
			PlannerDatabase database = Database;
			if (database != null) {
				categoryCache = (Category)database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable)[relationship_id];
				categoryCacheKey = relationship_id;
			}
			return categoryCache;
		}
		set
		{
			// Setting null clears the cache but leaves CategoryId as it was. The next get then
			// looks up the old id again and can return the old category.
			if (value != null)
				CategoryId = value.CategoryId;
			categoryCache = value;
			categoryCacheKey = CategoryId;
		}
	}

	//MasterParentResultArea identifies the related record MasterParentResultArea using the local ParentResultAreaId value
	private object masterParentCacheKey = null;
	private ResultArea masterParentCache = null;
	public virtual ResultArea MasterParentResultArea
	{
		get
		{
			object relationship_id = ParentResultAreaId;
			// The caching here works as for Category, keyed on ParentResultAreaId. Unlike
			// ParentResultArea, it never asks the owning collection and skips the
			// HasPotentialParentInCollection check.
			if (masterParentCache != null) {
				if (relationship_id != null && relationship_id.Equals(masterParentCacheKey))
					return masterParentCache;
				else {
					masterParentCache = null;
					masterParentCacheKey = relationship_id;
				}
			}
			PlannerDatabase database = Database;
			if (database != null) {
				masterParentCache = (ResultArea)database.TableOf(DataSetBase.RecordType.ResultAreasTable)[relationship_id];
				masterParentCacheKey = relationship_id;
			}
			return masterParentCache;
		}
		set
		{
			if (value != null)
				ParentResultAreaId = value.ResultAreaId;
			masterParentCache = value;
			masterParentCacheKey = ParentResultAreaId;
		}
	}

	//LabelDataRecord identifies the related record Label using the local LabelDataId value
	private object labelDataCacheKey = null;
	private ColorStyle labelDataCache = null;
	public virtual ColorStyle LabelDataRecord
	{
		get
		{
			// The caching works as for Category, keyed on LabelDataId. The setter stores
			// value.RecordId as a Guid, so a label whose RecordId is not a Guid throws
			// InvalidCastException.
			object relationship_id = LabelDataId;
			if (labelDataCache != null) {
				if (relationship_id != null && relationship_id.Equals(labelDataCacheKey))
					return labelDataCache;
				else {
					labelDataCache = null;
					labelDataCacheKey = relationship_id;
				}
			}

			PlannerDatabase database = Database;
			if (database != null) {
				labelDataCache = (ColorStyle)database.TableOf(DataSetBase.RecordType.LabelDataTable)[relationship_id];
				labelDataCacheKey = relationship_id;
			}
			return labelDataCache;
		}
		set
		{
			if (value != null)
				LabelDataId = (Guid) value.RecordId;
			labelDataCache = value;
			labelDataCacheKey = LabelDataId;
		}
	}

	//DefaultResource identifies the related record Resource using the local DefaultResourceId value
	private object resourceCacheKey = null;
	private Resource2 resourceCache = null;

	//public and private Projects implement HasMany
	private ProjectCollection projectsCollection = null;

	public virtual ProjectCollection Projects
	{
		get
		{
			// The collection is built on first access and then reused. The virtual factory lets a
			// subclass supply its own collection type, and the other child collections below
			// follow the same pattern.
			if (projectsCollection == null)
				projectsCollection = CreateProjectsCollection();
			return projectsCollection;
		}
	}

	protected virtual ProjectCollection CreateProjectsCollection()
	{
		return new ProjectCollection(this);
	}

	//public and private Tasks implement HasMany
	private TasksCollection tasksCollection = null;

	public virtual TasksCollection Tasks
	{
		get
		{
			if (tasksCollection == null)
				tasksCollection = CreateTasksCollection();
			return tasksCollection;
		}
	}

	protected virtual TasksCollection CreateTasksCollection()
	{
		return new TasksCollection(this);
	}

	//public and private ChildResultAreas implement HasMany
	private ChildResultAreaCollection childResultAreasCollection = null;

	public virtual ChildResultAreaCollection ChildResultAreas
	{
		get
		{
			if (childResultAreasCollection == null)
				childResultAreasCollection = CreateChildResultAreasCollection();
			return childResultAreasCollection;
		}
	}

	protected virtual ChildResultAreaCollection CreateChildResultAreasCollection()
	{
		return new ChildResultAreaCollection(this);
	}

	//public and private Wishes implement HasMany
	private WishCollection wishesCollection = null;

	public virtual WishCollection Wishes
	{
		get
		{
			if (wishesCollection == null)
				wishesCollection = CreateWishesCollection();
			return wishesCollection;
		}
	}

	protected virtual WishCollection CreateWishesCollection()
	{
		return new WishCollection(this);
	}

	//public and private Dreams implement HasMany
	private DreamCollection dreamsCollection = null;

	public virtual DreamCollection Dreams
	{
		get
		{
			if (dreamsCollection == null)
				dreamsCollection = CreateDreamsCollection();
			return dreamsCollection;
		}
	}

	protected virtual DreamCollection CreateDreamsCollection()
	{
		return new DreamCollection(this);
	}

	//public and private GuidingPrinciples implement HasMany
	private GuidingPrincipleCollection guidingPrinciplesCollection = null;

	public virtual GuidingPrincipleCollection GuidingPrinciples
	{
		get
		{
			if (guidingPrinciplesCollection == null)
				guidingPrinciplesCollection = CreateGuidingPrinciplesCollection();
			return guidingPrinciplesCollection;
		}
	}

	protected virtual GuidingPrincipleCollection CreateGuidingPrinciplesCollection()
	{
		return new GuidingPrincipleCollection(this);
	}



	[System.Runtime.CompilerServices.SpecialName]
	public static int RecordTypeCode() {
		// Result area records report type code 28, distinct from the 27 used by CategoryBase.
		return 28;
	}



	public override string RecordTypeDisplayName
	{
		get {
			return StringDecoder.DecodeString("\u0008?)/6.z\u001B(?;");
		}
	}

	//RecordDisplayName is used as a default value for search results.
	public override string RecordDisplayName
	{
		get
		{
			// The default search-result name comes from the Name of NameLevelExpansionCombo.
			return NameLevelExpansionCombo.Name;
		}
	}

	public class ResultAreaProxy
	{
	}
}
