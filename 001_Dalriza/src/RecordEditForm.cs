/*
 * Defines result-area records, which form a tree through ParentResultAreaId and belong to a
 * category through CategoryId, and the category records that group them, all backed by DataRows in
 * a planner dataset. Related records are found by id through getters that cache the fetched record
 * together with the id it was fetched for. They are also exposed through lazily built collections
 * that select by a foreign-key column and write that key when a record is added. A deep copy
 * passes one Hashtable through every nested copy and re-points each copied child at the new area.
 * When an area's parent changes, the parent's CategoryId is pushed down to it, and the prioritizer
 * treats areas as related only when they share both category and parent.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;

public partial class ResultAreaBase : RecordBase
{
    /// <summary>
    /// Each cached record is paired with the id it was fetched for, so a getter can tell when the
    /// id column has changed since the last fetch.
    /// </summary>
    private Category cachedCategory = null;
    private object cachedCategoryId;
    private ResultArea cachedParentResultArea = null;
    private object cachedParentResultAreaId;
    private ColorStyle cachedLabelDataRecord = null;
    private object cachedLabelDataId;
    private Resource2 cachedDefaultResource = null;
    private object cachedDefaultResourceId;
    /// <summary>
    /// The collection fields start null and are filled on first access by the matching property,
    /// then reused for the life of the record.
    /// </summary>
    private ProjectsCollection projects;
    private TasksCollection tasks;
    private ChildResultAreasCollection childResultAreas;
    private WishesCollection wishes;
    private DreamsCollection dreams;
    private GuidingPrinciplesCollection guidingPrinciples;

    /// <summary>
    /// After the database call, a fresh Guid is assigned only when ResultAreaId is still unset, so
    /// a new area always has an id before anything else uses it.
    /// </summary>
    public ResultAreaBase(DataSetBase database) : base()
    {
        database.a().a().a(this);

        if (RecordBase.IsSet(ResultAreaId) == false) {
            ResultAreaId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// The original must belong to a database; otherwise an ArgumentException is thrown and nothing
    /// is copied. The copy gets a new Guid only when the copy step left ResultAreaId unset.
    /// </summary>
    public ResultAreaBase(ResultAreaBase original) : base()
    {
        PlannerDatabase database = original.Database;
        if (database != null)
        {
            ((DataSetBase) database).a().a().a(original, this);

            if (RecordBase.IsSet(ResultAreaId) == false) {
                ResultAreaId = Guid.NewGuid();
            }
        }

        else
            throw new ArgumentException(StringDecoder.DecodeString("eA\u0012Vbo\t\u000f@}}\u001aZ("));
    }

    /// <summary>
    /// Rows loaded without an id also get a fresh Guid, so RecordId is set however the record is
    /// built.
    /// </summary>
    public ResultAreaBase(DataRow dataRow) : base(dataRow)
    {
        if (RecordBase.IsSet(ResultAreaId) == false) {
            ResultAreaId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// The casts assume the runtime type is ResultArea; any other subclass of ResultAreaBase would
    /// throw InvalidCastException here.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        return new ResultArea((ResultArea) this);
    }

    /// <summary>
    /// A null table is replaced so top-level callers can pass null. The same table then goes to
    /// every nested copy, so all copies made in one deep copy share it.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable copies)
    {
        if (copies == null)
            copies = new Hashtable();

        RecordBase instance = CopyShallow();
        CopyRelatedRecords((ResultArea) instance, copies);

        return instance;
    }

    /// <summary>
    /// The memento captures both the parent id and the category id, because a parent change also
    /// changes the category through PropagateValues.
    /// </summary>
    public override object SaveParentState()
    {
        return new ParentStateMemento(ParentResultAreaId, this);
    }

    public override void RestoreParentState(object parentState)
    {
        // Only mementos made by SaveParentState are restored here; any other state object is
        // handed to the base implementation unchanged.
        var state = parentState as ParentStateMemento;
        if (state != null)
            state.RestoreState(this);
        else
            base.RestoreParentState(parentState);
    }

    /// <summary>
    /// The as cast returns null when no record is found or the record found is not a ResultArea, so
    /// callers must check for null.
    /// </summary>
    public static ResultArea GetResultAreaById(DataSetBase database, Guid ids)
    {
        return database.a().a().a(ids) as ResultArea;
    }

    public static ArrayList GetResultAreasByCriteria(DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria)
    {
        return database.a().a().a(criteria);
    }

    /// <summary>
    /// Reads the column that the Projects, Tasks, Wishes, Dreams and GuidingPrinciples collections
    /// filter on, and maps DBNull to null so callers need to test only one empty value.
    /// </summary>
    public static object GetColumnValue(DataRow dataRow)
    {
        object obj = dataRow[StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>")];
        return (Convert.IsDBNull(obj)) ? null : obj;
    }

    /// <summary>
    /// Same as GetColumnValue but for a chosen row version; for example, DataRowVersion.Original
    /// gives the value before uncommitted edits.
    /// </summary>
    public static object GetColumnValueByVersion(DataRow dataRow, DataRowVersion dataRowVersion)
    {
        object obj = dataRow[StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), dataRowVersion];
        return (Convert.IsDBNull(obj)) ? null : obj;
    }

    #region General Public Methods

    /// <summary>
    /// An area counts as having a possible parent only when its ParentResultAreaId is set. Whether
    /// that parent record actually exists is not checked here.
    /// </summary>
    public override bool HasPotentialParentInCollection()
    {
        return RecordBase.IsSet(ParentResultAreaId);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Does nothing when the source area is not in a database. Each block selects records whose key
    /// column equals this area's RecordId, copies each through base.CopyDeep with the shared table,
    /// and points the copy at the new instance. A null result from base.CopyDeep leaves that record
    /// unlinked.
    /// </summary>
    private void CopyRelatedRecords(ResultArea instance, Hashtable copies)
    {
        PlannerDatabase database = Database;
        if (database != null)
        {
            var criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
            TaskRecord referenceCheck;
            foreach (TaskRecord task in ((DataSetBase)database).a().a().a(criteria))
            {
                referenceCheck = (TaskRecord) base.CopyDeep(task, StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), copies);
                if (referenceCheck != null)
                    referenceCheck.DirectResultArea = instance;
            }

            ResultArea childArea;
            ResultAreaWish foundRecord;
            ImpactSummary criterion;
            RootGuidingPrinciple reference;
            {
                criteria = new Dalriza.Record.RecordSelectCriteria(true);
                // This query uses the parent column, the same one ChildResultAreasCollection and
                // GetChildRecords filter on, so it selects direct child areas. The other four
                // queries use the column the Projects collection uses.
                criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
                foreach (ResultArea child in ((DataSetBase)database).a().a().a(criteria))
                {
                    childArea = (ResultArea) base.CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\b?)/6.\u001B(?;\u0013>"), copies);
                    if (childArea != null)
                        childArea.ParentResultArea = instance;
                }
                criteria = new Dalriza.Record.RecordSelectCriteria(true);
                criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
                foreach (ResultAreaWish wish in ((DataSetBase)database).a().a().a(criteria))
                {
                    foundRecord = (ResultAreaWish) base.CopyDeep(wish, StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), copies);
                    if (foundRecord != null)
                        foundRecord.ResultArea = instance;
                }
                criteria = new Dalriza.Record.RecordSelectCriteria(true);
                criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
                foreach (ImpactSummary summary in ((DataSetBase)database).a().a().a(criteria))
                {
                    criterion = (ImpactSummary) base.CopyDeep(summary, StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), copies);
                    if (criterion != null)
                        criterion.ResultArea = instance;
                }
                criteria = new Dalriza.Record.RecordSelectCriteria(true);
                criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, RecordId);
                foreach (RootGuidingPrinciple principle in ((DataSetBase)database).a().a().a(criteria))
                {
                    reference = (RootGuidingPrinciple) base.CopyDeep(principle, StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), copies);
                    if (reference != null)
                        reference.ResultArea = instance;
                }

                // recursively copy any label
                RecordBase label;
                // The style is copied only when LabelDataId is set. The instance then takes the
                // copied style's id, so it refers to the copy rather than to the source area's
                // style.
                if (RecordBase.IsSet(LabelDataId))
                {
                    label = LabelDataRecord;
                    label = label.CopyDeep(copies);
                    instance.LabelDataId = (Guid) label.RecordId;
                }
            }
        }
    }

    public override void SetExpansionState(bool on)
    {
        IsExpanded = on;
    }

    public override bool GetExpansionState()
    {
        return IsExpanded;
    }

    /// <summary>
    /// A parent that is not a ResultAreaBase is ignored. CategoryId is written only when it
    /// differs, so an equal value never causes a write.
    /// </summary>
    public override void PropagateValues(RecordBase parent)
    {
        ResultAreaBase parentObject = parent as ResultAreaBase;
        if (parentObject == null) return;

        if (CategoryId.Equals(parentObject.CategoryId) == false)
            CategoryId = parentObject.CategoryId;
    }

    /// <summary>
    /// The argument must be a ResultAreaBase or null; any other record type throws
    /// InvalidCastException on the cast.
    /// </summary>
    public override void PropagateRelatedProperties(RecordBase on)
    {
        if (on != null)
            CategoryId = ((ResultAreaBase) on).CategoryId;
    }

    public override int GetPriority()
    {
        return Priority;
    }

    /// <summary>
    /// Children are the areas whose parent column equals this area's id. Without a table the base
    /// result is returned instead.
    /// </summary>
    public override ArrayList GetChildRecords()
    {
        if (DatabaseTable != null) {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ResultAreaId);

            return DatabaseTable.SelectBase(criteria);
        }

        return base.GetChildRecords();
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// The PlannerDatabase is looked up in the DataSet's ExtendedProperties under a fixed key. If
    /// the DataSet or that entry is missing, no table is set.
    /// </summary>
    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet dataSet = DataSet;
        if (dataSet != null) {
            PlannerDatabase db = (PlannerDatabase) ((Hashtable) dataSet.ExtendedProperties)[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null)
                SetDatabaseTable(((DataSetBase) db).a().a());
        }
    }

    protected override void ParentChanged()
    {
        // The base handling runs first, and only then is the category copied down from the new
        // parent, so a parent set to null keeps the current category.
        base.ParentChanged();
		ResultAreaBase parent = (ResultAreaBase) ParentRecord;
        if (parent != null)
            PropagateValues(parent);
    }

    /// <summary>
    /// Records are related when they share both category and parent, which is the same test
    /// ResultAreaPrioritizer.AreRelated applies. The two must stay in step.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, CategoryId);
        criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentResultAreaId);
        return criteria;
    }

    /// <summary>
    /// With reGetAll true the parent filter is dropped, so every area in the category is selected,
    /// not only the siblings under one parent.
    /// </summary>
    protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(bool reGetAll)
    {
        Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, CategoryId);
        if (reGetAll == false)
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, ParentResultAreaId);
        return criteria;
    }

    #endregion

    #region General Public Properties

    /// <summary>
    /// RecordId is ResultAreaId boxed as object. The setter throws InvalidCastException for
    /// anything that is not a Guid.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId {
        get { return ResultAreaId; }
        set { ResultAreaId = (Guid) value; }
    }

    /// <summary>
    /// Reads go through the cached MasterParentResultArea lookup, and writes go through SetParent.
    /// </summary>
    public virtual ResultArea ParentResultArea {
        get { return MasterParentResultArea; }
        set { SetParent(value); }
    }

    public override RecordBase ParentRecord {
        get { return ParentResultArea; }
    }

    public override object ParentId {
        get { return ParentResultAreaId; }
    }

    /// <summary>
    /// Returns the cached record while its id still matches CategoryId, and otherwise drops it and
    /// fetches again. For example, after CategoryId changes from X to Y, the next read sees that Y
    /// does not equal the cached X and fetches Y. A fetch that finds nothing leaves the cache null,
    /// so later reads query again, and with no database the result is null.
    /// </summary>
    public virtual Category Category {
        get {
            object oCategoryId = CategoryId;
            if (cachedCategory != null) {
                if (oCategoryId != null && oCategoryId.Equals(cachedCategoryId)) {
                    return cachedCategory;
                }
                cachedCategory = null;
                cachedCategoryId = oCategoryId;
            }
            var database = Database;
            if (database != null) {
                cachedCategory = ((DataSetBase) database).a().a().a(oCategoryId) as Category;
                cachedCategoryId = oCategoryId;
            }
            return cachedCategory;
        }
    }

    /// <summary>
    /// Same cache-and-check pattern as Category, keyed on ParentResultAreaId.
    /// </summary>
    public virtual ResultArea MasterParentResultArea {
        get
        {
            object oParentResultAreaId = ParentResultAreaId;
            if (cachedParentResultArea != null) {
                if (oParentResultAreaId != null && oParentResultAreaId.Equals(cachedParentResultAreaId)) {
                    return cachedParentResultArea;
                }
                cachedParentResultArea = null;
                cachedParentResultAreaId = oParentResultAreaId;
            }
            var database = Database;
            if (database != null) {
                cachedParentResultArea = ((DataSetBase) database).a().a().a(oParentResultAreaId) as ResultArea;
                cachedParentResultAreaId = oParentResultAreaId;
            }
            return cachedParentResultArea;
        }
    }

    /// <summary>
    /// Same cache-and-check pattern, keyed on LabelDataId.
    /// </summary>
    public virtual ColorStyle LabelDataRecord {
        get {
            object oLabelDataId = LabelDataId;
            if (cachedLabelDataRecord != null) {
                if (oLabelDataId != null && oLabelDataId.Equals(cachedLabelDataId)) {
                    return cachedLabelDataRecord;
                }
                cachedLabelDataRecord = null;
                cachedLabelDataId = oLabelDataId;
            }
            var database = Database;
            if (database != null) {
                cachedLabelDataRecord = ((DataSetBase) database).a().a().a(oLabelDataId) as ColorStyle;
                cachedLabelDataId = oLabelDataId;
            }
            return cachedLabelDataRecord;
        }
        // A null value stores Guid.Empty. The cached style is then dropped on the next read,
        // because the ids no longer match.
        set { LabelDataId = (value != null) ? (Guid) value.RecordId : Guid.Empty; }
    }

    /// <summary>
    /// Same cache-and-check pattern, keyed on DefaultResourceId. This property has no setter, so
    /// the id must be changed directly.
    /// </summary>
    public virtual Resource2 DefaultResource {
        get {
            object oDefaultResourceId = DefaultResourceId;
            if (cachedDefaultResource != null) {
                if (oDefaultResourceId != null && oDefaultResourceId.Equals(cachedDefaultResourceId)) {
                    return cachedDefaultResource;
                }
                cachedDefaultResource = null;
                cachedDefaultResourceId = oDefaultResourceId;
            }
            var database = Database;
            if (database != null) {
                cachedDefaultResource = ((DataSetBase) database).a().a().a(oDefaultResourceId) as Resource2;
                cachedDefaultResourceId = oDefaultResourceId;
            }
            return cachedDefaultResource;
        }

    }

    /// <summary>
    /// Each collection property creates its collection once through a virtual factory and returns
    /// the same instance from then on.
    /// </summary>
    public virtual ProjectsCollection Projects {
        get
        {
            if (projects == null)
                projects = CreateProjectsCollection();
            return projects;
        }
    }

    /// <summary>
    /// Subclasses can override the factory to supply another collection. The factory is called only
    /// on the first access.
    /// </summary>
    protected virtual ProjectsCollection CreateProjectsCollection()
    {
        return new ProjectsCollection(this);
    }

    public virtual TasksCollection Tasks {
        get
        {
            if (tasks == null)
                tasks = CreateTasksCollection();
            return tasks;
        }
    }

    protected virtual TasksCollection CreateTasksCollection()
    {
        return new TasksCollection(this);
    }

    public virtual ChildResultAreasCollection ChildResultAreas {
        get
        {
            if (childResultAreas == null)
                childResultAreas = CreateChildResultAreasCollection();
            return childResultAreas;
        }
    }

    protected virtual ChildResultAreasCollection CreateChildResultAreasCollection()
    {
        return new ChildResultAreasCollection(this);
    }

    public virtual WishesCollection Wishes {
        get
        {
            if (wishes == null)
                wishes = CreateWishesCollection();
            return wishes;
        }
    }

    protected virtual WishesCollection CreateWishesCollection()
    {
        return new WishesCollection(this);
    }

    public virtual DreamsCollection Dreams {
        get
        {
            if (dreams == null)
                dreams = CreateDreamsCollection();
            return dreams;
        }
    }

    protected virtual DreamsCollection CreateDreamsCollection()
    {
        return new DreamsCollection(this);
    }

    public virtual GuidingPrinciplesCollection GuidingPrinciples {
        get
        {
            if (guidingPrinciples == null)
                guidingPrinciples = CreateGuidingPrinciplesCollection();
            return guidingPrinciples;
        }
    }

    protected virtual GuidingPrinciplesCollection CreateGuidingPrinciplesCollection()
    {
        return new GuidingPrinciplesCollection(this);
    }

    /// <summary>
    /// The getter builds a new combo on every read. Setting null resets the name to an empty string
    /// and marks the area expanded.
    /// </summary>
    [PropertyMapping("Name")]
    public virtual ExpansionCombo NameLevelExpansionCombo {
        get { return new ExpansionCombo(this); }
        set {
            if (value != null) {
                Name = value.Name;
                IsExpanded = value.IsExpanded;
            } else {
                Name = string.Empty;
                IsExpanded = true;
            }                
        }
    }

    /// <summary>
    /// This constant must equal the one returned by the static GetRecordTypeCode, because both
    /// report the type of the same record.
    /// </summary>
    public override int RecordType {
        get { return 28; }
    }

    public static int GetRecordTypeCode()
    {
        return 28;
    }

    public virtual ResultAreaCollection Collection {
        get { return (ResultAreaCollection) ParentCollection; }
        set { ParentCollection = value; }
    }

    public virtual PlannerDatabase Database {
        get { return (PlannerDatabase) DatabaseBase; }
    }

    /// <summary>
    /// A new stateless prioritizer is returned on each read. Its criteria come back from the record
    /// through the virtual methods above.
    /// </summary>
    public override IRecordPrioritizer RecordPrioritizer {
        get { return new ResultAreaPrioritizer(); }
    }

    public override string RecordTypeDisplayName {
        get { return StringDecoder.DecodeString("\b?)/6.z\u001B(?;"); }
    }

    /// <summary>
    /// The display name is the Name held by a newly built combo.
    /// </summary>
    public override string RecordDisplayName {
        get { return NameLevelExpansionCombo.Name; }
    }

    #endregion

    #region Nested Types

    public class ResultAreaBaseMarker {}

    /// <summary>
    /// Holds the state needed to undo a reparent: the parent id, through the base class, plus the
    /// category id.
    /// </summary>
    public class ParentStateMemento : ParentStateBase
    {
        private Guid categoryId;

        public ParentStateMemento(object parentId, ResultAreaBase parentRecord) : base(parentId)
        {
            SaveState(parentRecord);
        }

        public virtual void SaveState(ResultAreaBase parentRecord)
        {
            base.a(parentRecord.ParentResultAreaId);
            categoryId = parentRecord.CategoryId;
        }

        /// <summary>
        /// Writes the parent id back first and then the category. The cast requires that the saved
        /// parent id is a Guid.
        /// </summary>
        public virtual void RestoreState(ResultAreaBase parentRecord)
        {
            parentRecord.ParentResultAreaId = (Guid) base.a();
            parentRecord.CategoryId = categoryId;
        }
    }

    /// <summary>
    /// Groups areas for prioritizing. Both records must be ResultAreaBase, and any other type is
    /// never related.
    /// </summary>
    protected class ResultAreaPrioritizer : RecordPrioritizerBase
    {
        public override bool AreRelated(RecordBase first, RecordBase second)
        {
            ResultAreaBase firstArea = first as ResultAreaBase;
            ResultAreaBase secondArea = second as ResultAreaBase;
            if (firstArea == null || secondArea == null)
                return false;
            // For example, two areas in the same category but under different parents fail the
            // second test and are not related.
            if (firstArea.CategoryId.Equals(secondArea.CategoryId) == false)
                return false;
            if (firstArea.ParentResultAreaId.Equals(secondArea.ParentResultAreaId) == false)
                return false;
            return true;
        }

        protected override Dalriza.Record.RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
        {
            return ((ResultAreaBase) record).GetPrioritizationRelatedRecordCriteria();
        }

        public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool reGetAll)
        {
            return ((ResultAreaBase) record).GetPrioritizationSelectCriteria(reGetAll);
        }
    }

    /// <summary>
    /// Each collection takes its owner's Database when it is constructed, selects records by the
    /// owner's RecordId, and writes the owner's id into any record that is associated with it.
    /// </summary>
    public class ProjectsCollection : RecordCollectionBase
    {
        private ResultAreaBase resultArea;

        public ProjectsCollection(ResultAreaBase owner)
        {
            this.a = owner.Database;
            resultArea = owner;
        }

        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
        {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, resultArea.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return this.a.a().a();
        }

        /// <summary>
        /// The record must be a Project3, or the cast throws. InvalidateCache runs after the key is
        /// written, so the next read queries again and includes the record.
        /// </summary>
        protected override void AssociateRecord(GridRecord record)
        {
            Project3 project = (Project3) record;
            project.ResultAreaId = resultArea.ResultAreaId;

            InvalidateCache();
        }
    }

    public class TasksCollection : RecordCollectionBase
    {
        private ResultAreaBase resultArea;

        public TasksCollection(ResultAreaBase owner)
        {
            this.a = owner.Database;
            resultArea = owner;
        }

        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
        {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, resultArea.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return this.a.a().a();
        }

        protected override void AssociateRecord(GridRecord record)
        {
            TaskRecord task = (TaskRecord) record;
            task.ResultAreaId = resultArea.ResultAreaId;

            InvalidateCache();
        }
    }

    /// <summary>
    /// Unlike its sibling collections, this one filters on the parent column, so it holds direct
    /// child areas.
    /// </summary>
    public class ChildResultAreasCollection : RecordCollectionBase
    {
        private ResultAreaBase resultArea;

        public ChildResultAreasCollection(ResultAreaBase owner)
        {
            this.a = owner.Database;
            resultArea = owner;
        }

        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
        {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, resultArea.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return this.a.a().a();
        }

        protected override void AssociateRecord(GridRecord record)
        {
            ResultArea child = (ResultArea) record;
            child.ParentResultAreaId = resultArea.ResultAreaId;

            InvalidateCache();
        }
    }

    public class WishesCollection : RecordCollectionBase
    {
        private ResultAreaBase resultArea;

        public WishesCollection(ResultAreaBase owner)
        {
            this.a = owner.Database;
            resultArea = owner;
        }

        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
        {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, resultArea.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return this.a.a().a();
        }

        protected override void AssociateRecord(GridRecord record)
        {
            ResultAreaWish wish = (ResultAreaWish) record;
            wish.ResultAreaId = resultArea.ResultAreaId;

            InvalidateCache();
        }
    }

    public class DreamsCollection : RecordCollectionBase
    {
        private ResultAreaBase resultArea;

        public DreamsCollection(ResultAreaBase owner)
        {
            this.a = owner.Database;
            resultArea = owner;
        }

        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
        {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, resultArea.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return this.a.a().a();
        }

        protected override void AssociateRecord(GridRecord record)
        {
            DreamGoal dream = (DreamGoal) record;
            dream.ResultAreaId = resultArea.ResultAreaId;

            InvalidateCache();
        }
    }

    public class GuidingPrinciplesCollection : RecordCollectionBase
    {
        private ResultAreaBase resultArea;

        public GuidingPrinciplesCollection(ResultAreaBase owner)
        {
            this.a = owner.Database;
            resultArea = owner;
        }

        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
        {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\b?)/6.\u001B(?;\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, resultArea.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return this.a.a().a();
        }

        protected override void AssociateRecord(GridRecord record)
        {
            RootGuidingPrinciple principle = (RootGuidingPrinciple) record;
            principle.ResultAreaId = resultArea.ResultAreaId;

            InvalidateCache();
        }
    }

    #endregion
}

/// <summary>
/// Concrete result area that adds display and form details, tree walks, label and resource
/// fallbacks, and a clamped Importance.
/// </summary>
[ColumnName("Name")]
public class ResultArea : ResultAreaBase, IInformationFormHost {
    public ResultArea(PlannerDatabase database) : base(database) {
        InitializeResultArea();
    }

    public ResultArea(ResultArea original) : base(original) {
        InitializeResultArea();
    }

    public ResultArea(DataRow dataRow) : base(dataRow) {
    }

    private void InitializeResultArea()
    {
    }

    #region IDisplayForm Members

    public bool CanDisplayInMainForm {
        get { return true; }
    }

    /// <summary>
    /// A fixed view container id, returned whatever the record's state.
    /// </summary>
    public int FindDisplayViewContainerId {
        get { return 15; }
    }

    #endregion

    #region IInformationForm Members

    public bool CanOpenInformationForm {
        get { return true; }
    }

    /// <summary>
    /// The form is keyed by the record's id and opens as a RecordDetailForm with a fixed view id.
    /// </summary>
    public void GetInformationFormDetails(out object objKey, out int viewId, out Type formType)
    {
        objKey = RecordId;
        viewId = 40;
        formType = typeof (RecordDetailForm);
    }

    #endregion

    #region General Public Methods

    /// <summary>
    /// Adds items in pre-order: this area first, then top-level projects with their tasks, then
    /// tasks with no project, then each child area's subtree. Tasks that belong to a project are
    /// skipped here, because CollectWithTasks on a project is left to handle them.
    /// </summary>
    public void CollectDescendants(ArrayList on)
    {
        on.Add(this);
        foreach (Project3 child in Projects) {
            if (child.HasParent == false)
                child.CollectWithTasks(on);
        }

        foreach (TaskRecord task in Tasks) {
            if (RecordBase.IsSet(task.ProjectId) == false)
                on.Add(task);
        }

        foreach (ResultArea area in ChildResultAreas)
            area.CollectDescendants(on);
    }

    /// <summary>
    /// HasLabel is checked first because reading LabelDataRecord with no label would create and
    /// assign a default style. The transparent brush is cloned so the caller can dispose it.
    /// </summary>
    public Brush GetLabelBrush()
    {
        if (HasLabel)
            return LabelDataRecord.CreateBrush();
        return (Brush) Brushes.Transparent.Clone();
    }

    /// <summary>
    /// When DefaultResourceId is unset, the category's default resource is used instead. If the
    /// area has no category, the unset value is returned.
    /// </summary>
    public Guid GetEffectiveResourceId()
    {
        if (RecordBase.IsSet(DefaultResourceId) == false) {
            Category category = Category;
            if (category != null)
                return category.GetResourceIdentifier();
        }

        return DefaultResourceId;
    }

    /// <summary>
    /// Walks up the tree until the id list contains an ancestor's id, or, at the root, the
    /// category's id. Results are memoized by id, and false is stored too. For example, if the list
    /// holds category C and area A is under B in C, then A asks B, B asks C, C returns true, and
    /// both B and A are cached as true.
    /// </summary>
    public bool IsRelatedToRecords(ArrayList on, Hashtable hashtable)
    {
        Guid oRecordId = ResultAreaId;
        object lookupResult = hashtable != null ? hashtable[oRecordId] : null;
        if (lookupResult != null) return (bool) lookupResult;
        if (on.Contains(oRecordId)) {
            if (hashtable != null) hashtable[oRecordId] = true;
            return true;
        }

        ResultArea parent = ParentResultArea;
        bool appliesThisOrDown = false;
        if (parent != null)
            appliesThisOrDown = parent.IsRelatedToRecords(on, hashtable);
        else {
            Category category = Category;
            if (category != null)
                appliesThisOrDown = category.ContainsRecordId(on, hashtable);
        }

        if (hashtable != null)
            hashtable[oRecordId] = appliesThisOrDown;
        return appliesThisOrDown;
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Every change recorded by the base also stamps ModifiedDate with the current local time.
    /// </summary>
    protected override void OnRecordChanged()
    {
        base.OnRecordChanged();
        ModifiedDate = DateTime.Now;
    }

    #endregion


    #region General Public Properties

    public override ResultArea ParentResultArea {
        get { return MasterParentResultArea; }
        set { SetParent(value); }
    }

    /// <summary>
    /// Importance is clamped to the range 0 to 100 on both read and write; for example, 150 is
    /// stored as 100 and -5 as 0.
    /// </summary>
    public override int Importance {
        get { return Math.Max(0, Math.Min(100, base.Importance)); }
        set { base.Importance = Math.Max(0, Math.Min(100, value)); }
    }

    /// <summary>
    /// Hides the static GetRecordTypeCode. It recurses through MasterParentResultArea and formats
    /// each parent's result together with this area's Name, so a root area returns just its Name.
    /// </summary>
    public new string GetRecordTypeCode()
    {
        ResultArea parent = MasterParentResultArea;
        if (parent != null)
            return string.Format(StringDecoder.DecodeString("@,\n\u001Ddq\n%\u000bo\r}"), parent.GetRecordTypeCode(), StringDecoder.DecodeString("\u0006"),
                Name);
        return Name;
    }

    public virtual bool HasLabel {
        get { return RecordBase.IsSet(LabelDataId); }
    }

    /// <summary>
    /// Reading this property has a side effect: when no style is found, a default style is created
    /// and assigned through the base setter, which stores its id in LabelDataId.
    /// </summary>
    public override ColorStyle LabelDataRecord {
        get
        {
            // default to having a label
            if (base.LabelDataRecord == null)
            {
                ColorStyle label = new ColorStyle(Database);
                label.ForeColor = Color.White;
                label.BackColor = Color.Transparent;
                label.IsHatch = false;
                base.LabelDataRecord = label;
                return label;
            }
            return base.LabelDataRecord;
        }
        set { base.LabelDataRecord = value; }
    }

    /// <summary>
    /// When the stored date is unset, a fixed fallback date is returned, so callers never see an
    /// unset ModifiedDate.
    /// </summary>
    public override DateTime ModifiedDate {
        get
        {
            DateTime date = base.ModifiedDate;
            if (RecordBase.IsSet(date) == false)
                date = new DateTime(2005, 1, 1);            
            return date;
        }
        set { base.ModifiedDate = value; }
    }

    #endregion

    #region Nested Types

    public class ResultAreaMarker : ResultAreaBase.ResultAreaBaseMarker {}

    #endregion
}

/// <summary>
/// Category record that owns result areas through their CategoryId column.
/// </summary>
public class CategoryBase : RecordBase {
    private ResultAreasCollection resultAreas;

    /// <summary>
    /// As with result areas, a new Guid is assigned only when CategoryId is still unset after the
    /// database call.
    /// </summary>
    public CategoryBase(DataSetBase database) : base()
    {
        database.a().a().a(this);
        if (RecordBase.IsSet(CategoryId) == false) {
            CategoryId = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Throws ArgumentException when the original has no database. Otherwise the record is copied
    /// and given an id if it has none.
    /// </summary>
    public CategoryBase(CategoryBase original) : base()
    {
        PlannerDatabase database = original.Database;
        if (database != null)
        {
            ((DataSetBase) database).a().a().a(original, this);
            if (RecordBase.IsSet(CategoryId) == false) {
                CategoryId = Guid.NewGuid();
            }
        }
        else
            throw new ArgumentException(StringDecoder.DecodeString("eA\u0012Vbo\t\u000f@}}\u001aZ("));
    }

    public CategoryBase(DataRow dataRow) : base(dataRow)
    {
        if (RecordBase.IsSet(CategoryId) == false) {
            CategoryId = Guid.NewGuid();
        }
    }

    public override RecordBase CopyShallow()
    {
        return new Category((Category) this);
    }

    /// <summary>
    /// A null table is replaced with a new one, then the copied category goes through
    /// CopyRelatedRecords with that table.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable copies)
    {
        if (copies == null)
            copies = new Hashtable();

        RecordBase instance = CopyShallow();
        CopyRelatedRecords((Category) instance, copies);

        return instance;
    }

    public static Category GetCategoryById(DataSetBase database, Guid ids)
    {
        return database.a().a().a(ids) as Category;
    }

    public static ArrayList GetCategoriesByCriteria(DataSetBase database, Dalriza.Record.RecordSelectCriteria criteria)
    {
        return database.a().a().a(criteria);
    }

    /// <summary>
    /// Reads the column that result areas use to reference their category, mapping DBNull to null.
    /// </summary>
    public static object GetColumnValue(DataRow dataRow)
    {
        object obj = dataRow[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")];
        return (Convert.IsDBNull(obj)) ? null : obj;
    }

    public static object GetColumnValueByVersion(DataRow dataRow, DataRowVersion dataRowVersion)
    {
        object obj = dataRow[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), dataRowVersion];
        return (Convert.IsDBNull(obj)) ? null : obj;
    }

    public override void PerformMergeConsistencyCheck()
    {
        base.PerformMergeConsistencyCheck();
    }

    #region Private Methods

    private void CopyRelatedRecords(Category on, Hashtable hashtable)
    {
        PlannerDatabase database = Database;
    }

    #endregion

    #region Protected Methods

    protected override void InitializeDatabaseTable()
    {
        System.Data.DataSet dataSet = DataSet;
        if (dataSet != null) {
            PlannerDatabase db = (PlannerDatabase) ((Hashtable) dataSet.ExtendedProperties)[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (db != null)
                SetDatabaseTable(((DataSetBase) db).a().a());
        }
    }

    #endregion

    #region General Public Properties

    /// <summary>
    /// RecordId is CategoryId boxed as object. The setter requires a Guid.
    /// </summary>
    [RecurringCalendarEvent("RecordId")]
    public override object RecordId {
        get { return CategoryId; }
        set { CategoryId = (Guid) value; }
    }

    /// <summary>
    /// Created once on first access and reused, like the collections in ResultAreaBase.
    /// </summary>
    public virtual ResultAreasCollection ResultAreas {
        get
        {
            if (resultAreas == null)
                resultAreas = CreateResultAreasCollection();
            return resultAreas;
        }
    }

    protected virtual ResultAreasCollection CreateResultAreasCollection()
    {
        return new ResultAreasCollection(this);
    }

    /// <summary>
    /// Must match the value returned by the static GetRecordTypeCode below.
    /// </summary>
    public override int RecordType {
        get { return 27; }
    }

    public static int GetRecordTypeCode()
    {
        return 27;
    }

    public virtual CategoryCollection Collection {
        get { return (CategoryCollection) ParentCollection; }
        set { ParentCollection = value; }
    }

    public virtual PlannerDatabase Database {
        get { return (PlannerDatabase) DatabaseBase; }
    }

    public override string RecordTypeDisplayName {
        get { return StringDecoder.DecodeString("\b?)/6.z\u001B(?;z\u0019;.?=5(#"); }
    }

    /// <summary>
    /// Categories always report an empty display name.
    /// </summary>
    public override string RecordDisplayName {
        get { return string.Empty; }
    }

    #endregion

    #region Nested Types

    public class CategoryBaseMarker {}

    /// <summary>
    /// Selects the areas whose category column equals this category's id. Associating an area
    /// writes the category id into it and invalidates the cache.
    /// </summary>
    public class ResultAreasCollection : RecordCollectionBase
    {
        private CategoryBase category;

        public ResultAreasCollection(CategoryBase owner)
        {
            this.a = owner.Database;
            category = owner;
        }

        public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
        {
            Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, category.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return this.a.a().a();
        }

        protected override void AssociateRecord(GridRecord record)
        {
            ResultArea resultArea = (ResultArea) record;
            resultArea.CategoryId = category.CategoryId;

            InvalidateCache();
        }
    }

    #endregion
}

/// <summary>
/// Concrete category that adds resource-assignment actions and the membership check used by
/// ResultArea.IsRelatedToRecords.
/// </summary>
public class Category : CategoryBase {
    public Category(PlannerDatabase database) : base(database) {
        InitializeCategory();
    }

    public Category(Category original) : base(original) {
        InitializeCategory();
    }

    public Category(DataRow dataRow) : base(dataRow) {
    }

    #region Private Methods

    private void InitializeCategory()
    {
    }

    #endregion
    
    #region General Action Methods

    public static void ApplyResourceAssignments(ViewContext owner)
    {
        // pick the resource to assign to those records
        owner.kqg();
        ResourceAssignment2 span = owner.kps();
        // A null assignment leaves every category unchanged.
        if (span != null) {
            Resource2 workResource = span.WorkResource;
            Resource2 personalResource = span.PersonalResource;
            ArrayList itemaxis = ((DataSetBase) owner.a()).a().a().a((Dalriza.Record.RecordSelectCriteria) null);
            // Work-related categories take the work resource and all others take the personal
            // resource. A null resource for a side leaves those categories as they are, and an id
            // is written only when it differs.
            foreach (Category category in itemaxis) {
                // update default resources for those categories
                if (category.WorkRelated) {
                    if (workResource != null) {
                        if (category.DefaultResourceId.Equals(workResource.ResourceId) == false)
                            category.DefaultResourceId = workResource.ResourceId;
                    }
                } else if (personalResource != null) {
                    if (category.DefaultResourceId.Equals(personalResource.ResourceId) == false)
                        category.DefaultResourceId = personalResource.ResourceId;
                }
            }
        }
    }

    public static void ProcessResourceAssignments(ViewContext owner)
    {
    }

    /// <summary>
    /// Only top-level areas, those with no parent id, lose their category; it is set to Guid.Empty.
    /// Child areas keep theirs, and a null category does nothing.
    /// </summary>
    public static void ClearOrphanedCategories(Category category)
    {
        if (category != null)
        {
            foreach (ResultArea savedRelease in category.ResultAreas.a())
            {
                if (RecordBase.IsSet(savedRelease.ParentResultAreaId) == false)
                    savedRelease.CategoryId = Guid.Empty;
            }
        }
    }

    #endregion

    #region General Public Methods

    /// <summary>
    /// Returns the category's own DefaultResourceId, which ResultArea.GetEffectiveResourceId uses
    /// as the fallback resource.
    /// </summary>
    public Guid GetResourceIdentifier()
    {
        return DefaultResourceId;
    }

    /// <summary>
    /// Membership is a direct check of this category's id against the list. The result, true or
    /// false, is memoized under the id in the shared table that IsRelatedToRecords also uses.
    /// </summary>
    public bool ContainsRecordId(ArrayList on, Hashtable hashtable)
    {
        Guid oCategoryId = CategoryId;
        object lookupResult = hashtable != null ? hashtable[oCategoryId] : null;
        if (lookupResult != null) return (bool) lookupResult;
        bool appliesThisOrDown = on.Contains(oCategoryId);
        if (hashtable != null)
            hashtable[oCategoryId] = appliesThisOrDown;
        return appliesThisOrDown;
    }

    #endregion

    #region Nested Types

    public class CategoryMarker : CategoryBase.CategoryBaseMarker {}


    #endregion
}
