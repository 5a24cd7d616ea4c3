/*
 * Two partial classes back a chooser view over task records. TaskChooserPage binds a record grid.
 * Its InitializeControls registers the grid and a timing control, fills the list of a new
 * GoalReviewSource and hands that source to the question manager. LoadData then, when data is
 * available, attaches the cloned database's task table, a record list filtered by one id, and a
 * record view. SaveData pushes grid edits out through the grid. TaskChooserEntry is a base row
 * type whose virtual members supply defaults for subclasses; its CompareTo and the nested
 * TaskChooserComparer share the same parent-ordinal and project-rank tie-breaks once scores or the
 * filter's sort keys come out equal.
 */
using System.Collections.Generic;

using Dalriza.Achieve.PTA.TaskChooser;

public partial class TaskChooserPage : CloneDatabaseForm.ParentFormAccessor
{
    /// <summary>
    /// mClock is cleared before InitializeComponent, so Dispose only finds a clock to release if
    /// something assigns one after construction.
    /// </summary>
    public TaskChooserPage()
    {
        this.mClock = null;
        this.InitializeComponent();
    }
    /// <summary>
    /// The base setup runs first, so the grid and timing control can be registered with what it
    /// prepares before the source and question manager are wired.
    /// </summary>
    protected override void InitializeControls()
    {
        base.InitializeControls();
        this.RegisterRecordGrid(this.GridControl);
        // The starting-time control is registered as a non-modify control on the object
        // GetRecordTypeCode returns, the same object LoadData later asks for the filter id.
        this.GetRecordTypeCode().RegisterNonModifyControl(this.ReportStartingTimeControl);
        // A fresh GoalReviewSource replaces any earlier MultiSet, and the entries below are added
        // to the ArrayList its List method returns.
        this.MultiSet = new GoalReviewSource();
        System.Collections.ArrayList userValidations = this.MultiSet.List();
        // The first two entries pass a second argument built from two decoded pieces joined by
        // Environment.NewLine. The thirty later entries pass a single decoded piece, giving
        // thirty-two entries in all.
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("") + System.Environment.NewLine + StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("") + System.Environment.NewLine + StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        userValidations.Add(TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")));
        // The source is registered after its list is filled, together with the starting-time
        // control; the two trailing arguments are passed as null.
        RegisterQuestionManager(this.MultiSet,
                                this.ReportStartingTimeControl,
                                null,
                                null);
        // Item info is refreshed only once the source and control are registered.
        this.UpdateItemInfo();
    }
    /// <summary>
    /// The base load always runs. When dataAvailable is false no table, list or view is bound, and
    /// the grid keeps whatever collection it already had.
    /// </summary>
    protected override void LoadData(bool dataAvailable)
    {
        base.LoadData(dataAvailable);
        // The result of this call is discarded here; the same object is fetched again inside the
        // branch below.
        GetRecordTypeCode();
        if (dataAvailable)
        {
            // The task table of the cloned database is registered before the list that reads from
            // the same database is built.
            RegisterRecordTable(this.GetClonedDatabase().TaskTable);
            this.mItemListAdoSqlProvider = new TaskRecordList(this.GetClonedDatabase(), null);
            // The list is narrowed to records matching the id that the record-type object returns,
            // so the grid shows only that subset.
            this.mItemListAdoSqlProvider.FilterOnProjectId(this.GetRecordTypeCode().GetRecordTypeCode());
            // The collection is bound to the grid before the view, so the view applies to the
            // filtered records.
            this.GridControl.SetRecordCollection(this.mItemListAdoSqlProvider);
            // The view is looked up in the document by the fixed id 8000.
            this.GridControl.SetRecordView(this.GetDocument().GetRecordView(8000L));
        }
    }
    /// <summary>
    /// The base save runs first, then UltraGridBase.UpdateData commits pending grid edits to the
    /// grid's data source.
    /// </summary>
    protected override void SaveData()
    {
        base.SaveData();
        ((Infragistics.Win.UltraWinGrid.UltraGridBase)this.GridControl).UpdateData();
    }
    /// <summary>
    /// Only the base checks decide the result; this override adds no rule of its own.
    /// </summary>
    protected override bool ValidateData()
    {
        if (!base.ValidateData())
        {
            return false;
        }
        return true;
    }
    protected override void UpdateItemInfo()
    {
        base.UpdateItemInfo();
    }
    /// <summary>
    /// mClock is disposed only on the explicit disposing path and only when set, and base.Dispose
    /// runs in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.mClock != null)
        {
            this.mClock.Dispose();
        }
        base.Dispose(disposing);
    }
}
public partial class TaskChooserEntry : RecordBase, System.IComparable, IRecordGridNotifications, IKeywordsEditor
{
    /// <summary>
    /// The defaults are score 0, multiplier 1, sort rank -1, appearance off and empty notes. Lowest
    /// ancestor priority starts at 100000, the same value Priority and TCPriority return. The
    /// collection is stored for ParentRecord lookups.
    /// </summary>
    public TaskChooserEntry(ScheduleModel recordCollection)
    {
        this.mEntryScore = 0.0;
        this.mPriorityMultiplier = 1.0;
        this.mSortRank = -1;
        this.mLowestAncestorPriority = 100000;
        this.mAppearanceEnabled = false;
        this.mNotes = string.Empty;
        this.mOwningCollection = recordCollection;
    }
    /// <summary>
    /// One zero-length array is created for the type, and every entry returns it from
    /// RecordGridCellNotifications.
    /// </summary>
    static TaskChooserEntry()
    {
        noNotifications = new short[0];
    }
    public virtual bool HasRecordGridCellNotifications
    {
        get { return false; }
    }
    public virtual short[] RecordGridCellNotifications
    {
        get { return noNotifications; }
    }
    /// <summary>
    /// Both keyword accessors go through the virtual Keywords property. In this base class the
    /// getter yields empty and the setter discards the value unless a subclass overrides it.
    /// </summary>
    public virtual System.String GetKeywords()
    {
        return Keywords;
    }
    public virtual void SetKeywords(System.String theKeywords)
    {
        Keywords = theKeywords;
    }
    /// <summary>
    /// Scores within 0.001 of each other count as equal, and the higher SortRank comes first. For
    /// ranks 3 and 5, -3 compared with -5 is positive, so rank 5 sorts ahead. Otherwise the higher
    /// score comes first: for 2.5 and 1.0, -2.5 compared with -1.0 is negative, so 2.5 leads. Any
    /// object that is not an entry yields -1.
    /// </summary>
    public int CompareTo(System.Object obj)
    {
        TaskChooserEntry frameworkRecord = obj as TaskChooserEntry;
        if (frameworkRecord != null)
        {
            int result = 0;
            if ((System.Math.Abs(this.mEntryScore - frameworkRecord.mEntryScore) < 0.001))
            {
                if (result == 0)
                {
                    result = (-this.SortRank).CompareTo(-frameworkRecord.SortRank);
                }
                // With equal score and rank, siblings under the same non-null parent keep their
                // ordinal order. Entries that only share a project fall back to the rank
                // comparison.
                if (result == 0)
                {
                    object pId = ParentId;
                    if (pId != null && pId.Equals(frameworkRecord.ParentId))
                    {
                        return GetOrdinal().CompareTo(frameworkRecord.GetOrdinal());
                    }
                    else if (ProjectId.Equals(frameworkRecord.ProjectId))
                    {
                        return this.SortRank.CompareTo(frameworkRecord.SortRank);
                    }
                }
                return result;
            }
            else
            {
                result = (-this.mEntryScore).CompareTo(-frameworkRecord.EntryScore);
            }
            return result;
        }
        return -1;
    }
    /// <summary>
    /// The virtual predicates from here on give base defaults: selectable and date-matching
    /// entries, completed dependencies and valid effort return true, while task, deadline, branch
    /// and context checks return false.
    /// </summary>
    public virtual bool IsSelectable(FilterSettings filter, ViewContext chooserSet)
    {
        return true;
    }
    public virtual bool IsSelectableAsChildEntry(FilterSettings filter, ViewContext chooserSet)
    {
        return true;
    }
    public virtual void RefreshScore()
    {
    }
    public override bool HasPotentialParentInCollection()
    {
        return RecordBase.IsSet(ParentId);
    }
    public override void SetParent(RecordBase rec)
    {
    }
    public override void SetParentRecordId(System.Object recId)
    {
    }
    public virtual void AdjustParentTreeAppearance(Infragistics.Win.UltraWinTree.UltraTreeNode node)
    {
    }
    public virtual bool MatchesDateFilter(FilterSettings filter, ViewContext chooserSet)
    {
        return true;
    }
    public virtual bool MatchesProjectBlock(System.Guid projectId)
    {
        // A project block matches only when the given Guid equals this entry's ProjectId.
        return projectId.Equals(ProjectId);
    }
    public virtual bool MatchesTaskBlock(System.Guid taskId)
    {
        return false;
    }
    public virtual bool ShouldReplaceSameProjectEntry(TaskChooserEntry prevRecord)
    {
        return false;
    }
    public virtual bool AllProviderTaskDependenciesCompletedOrCancelled()
    {
        return true;
    }
    public virtual bool HasValidAncestorDeadline(System.Collections.Hashtable visitedRecords)
    {
        return false;
    }
    public virtual bool IsInBranch(System.Collections.ArrayList branch, System.Collections.Hashtable projects)
    {
        return false;
    }
    public virtual bool MatchesContext(System.Text.RegularExpressions.Regex regex, FilterSettings item)
    {
        return false;
    }
    /// <summary>
    /// The two replacements run in sequence, so the second sees the output of the first. A null
    /// text throws on the first Replace.
    /// </summary>
    protected static string NormalizeText(string text)
    {
        text = text.Replace(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
        return text.Replace(StringDecoder.DecodeString(""), StringDecoder.DecodeString(""));
    }
    /// <summary>
    /// A null task yields false without calling into it. Otherwise the branch test is left to the
    /// task itself.
    /// </summary>
    protected static bool MatchesBranch(TaskRecord task, System.Collections.ArrayList branch, System.Collections.Hashtable projects)
    {
        if (task == null)
        {
            return false;
        }
        return task.IsInBranch(branch, projects);
    }
    /// <summary>
    /// A null project yields false. Otherwise the result comes from the project's IsMarkedForUpdate
    /// with the same branch and project table.
    /// </summary>
    protected static bool MatchesBranch(Project3 project, System.Collections.ArrayList branch, System.Collections.Hashtable projects)
    {
        if (project == null)
        {
            return false;
        }
        return project.IsMarkedForUpdate(branch, projects);
    }
    /// <summary>
    /// This value feeds both LowestAncestorPriority and the first field of ScoreText.
    /// </summary>
    protected void SetPriorityValue(int priority)
    {
        this.mLowestAncestorPriority = priority;
    }
    public virtual RecordBase EntryRecord
    {
        get { return null; }
    }
    /// <summary>The id of the entry's record; empty for an entry without one.</summary>
    public virtual System.Guid Id
    {
        get { return System.Guid.Empty; }
    }
    protected override void InitializeDatabaseTable()
    {
    }
    /// <summary>
    /// The record id is the virtual Id, Guid.Empty in this class, and assignments to it are
    /// ignored.
    /// </summary>
    public override object RecordId
    {
        get { return Id; }
        set { }
    }
    /// <summary>
    /// Every instance returns the same constant unless a subclass overrides it.
    /// </summary>
    public override int RecordType
    {
        get { return 2348721; }
    }
    public virtual bool IsProject
    {
        get { return false; }
    }
    public override bool IsValid
    {
        get { return false; }
    }
    public virtual bool IsOverdue
    {
        get { return false; }
    }
    public virtual bool ValidEffortLeft
    {
        get { return true; }
    }
    public virtual bool IsBehindSchedule
    {
        get { return false; }
    }
    [RecurringCalendarEvent("ProjectName")]
    public virtual string ProjectName
    {
        get { return TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")); }
    }
    [RecurringCalendarEvent("EntryScore")]
    public virtual double EntryScore
    {
        get { return this.mEntryScore; }
        set { this.mEntryScore = value; }
    }
    [RecurringCalendarEvent("DeadlineStatus")]
    public virtual string DeadlineStatus
    {
        // The remaining span is measured from midnight today. A set deadline falls into one of
        // seven buckets: past, today, within 1.1 days, 7.1, 14.1, 30.1 or later. The extra tenth
        // lets, for example, a deadline exactly 7 days out (TotalDays 7.0) land in the week
        // bucket, while 8 days lands in the fortnight bucket. An unset deadline gets its own
        // string.
        get
        {
            System.DateTime deadline = EarliestDeadline;
            System.DateTime today = System.DateTime.Today;
            System.TimeSpan remaining = deadline - today;
            if (RecordBase.IsSet(deadline))
            {
                if (deadline < today)
                {
                    return StringDecoder.DecodeString("");
                }
                if (deadline == today)
                {
                    return StringDecoder.DecodeString("");
                }
                if (remaining.TotalDays <= 1.1)
                {
                    return StringDecoder.DecodeString("");
                }
                if (remaining.TotalDays <= 7.1)
                {
                    return StringDecoder.DecodeString("");
                }
                if (remaining.TotalDays <= 14.1)
                {
                    return StringDecoder.DecodeString("");
                }
                if (remaining.TotalDays <= 30.1)
                {
                    return StringDecoder.DecodeString("");
                }
                return StringDecoder.DecodeString("");
            }
            return StringDecoder.DecodeString("");
        }
    }
    protected double PriorityMultiplier
    {
        get { return this.mPriorityMultiplier; }
        set { this.mPriorityMultiplier = value; }
    }
    [RecurringCalendarEvent("LowestAncestorPriority")]
    public virtual string LowestAncestorPriority
    {
        // The stored priority number is mapped through PriorityToCellValue before being turned
        // into text.
        get { return System.Convert.ToString(RecordBase.PriorityToCellValue(this.mLowestAncestorPriority)); }
    }
    public virtual string Name
    {
        get { return string.Empty; }
        set { }
    }
    [RecurringCalendarEvent("AbbreviatedState")]
    public virtual AbbreviatedStateEnum AbbreviatedState
    {
        get { return AbbreviatedStateEnum.NotStarted; }
        set { }
    }
    [RecurringCalendarEvent("Name")]
    public virtual TaskChooserEntry.NameLevelExpansion NameLevelExpansionCombo
    {
        // Each read builds a new wrapper from the current name and expansion state. Assigning null
        // resets the name to empty and the row to expanded. A non-null value is copied through the
        // virtual Name and IsExpanded setters, and this base class discards the name.
        get { return new TaskChooserEntry.NameLevelExpansion(this); }
        set
        {
            if (value != null)
            {
                Name = value.Name;
                IsExpanded = value.IsExpanded;
                return;
            }
            Name = string.Empty;
            IsExpanded = true;
        }
    }
    public virtual int Priority
    {
        get { return 100000; }
    }
    [RecurringCalendarEvent("PriorityText")]
    public virtual string PriorityText
    {
        get { return string.Empty; }
        set { }
    }
    [RecurringCalendarEvent("TCPriorityText")]
    public virtual string TCPriorityText
    {
        get { return string.Empty; }
        set { }
    }
    [RecurringCalendarEvent("Focus")]
    public virtual bool Focus
    {
        get { return false; }
        set { }
    }
    public virtual int TCPriority
    {
        get { return 100000; }
    }
    public virtual Duration EffortLeft
    {
        set { }
    }
    [RecurringCalendarEvent("EffortLeftText")]
    public virtual string EffortLeftText
    {
        get { return string.Empty; }
        set { }
    }
    [RecurringCalendarEvent("Deadline")]
    public virtual System.DateTime Deadline
    {
        get { return System.DateTime.MinValue; }
        set { }
    }
    [RecurringCalendarEvent("ScheduleStatusText")]
    public virtual string ScheduleStatusText
    {
        get { return string.Empty; }
    }
    public virtual bool IsExpanded
    {
        // Expansion state is kept by the base record through GetExpansionState and
        // SetExpansionState, not in a field here.
        get { return GetExpansionState(); }
        set { SetExpansionState(value); }
    }
    public override RecordBase ParentRecord
    {
        get
        {
            // A parent is found only when the entry has an owning collection and a set ParentId;
            // the lookup is by that id in the collection. The setter forwards to SetParent, which
            // does nothing in this class.
            if (OwningCollection != null)
            {
                object pId = ParentId;
                if (RecordBase.IsSet(pId))
                {
                    return OwningCollection.FindRecordMatchingId(pId);
                }
            }
            return null;
        }
        set { SetParent(value); }
    }
    public virtual TaskChooserResultAreaCategoryFilter ResultAreaCategory
    {
        get { return TaskChooserResultAreaCategoryFilter.AllResultAreas; }
    }
    [RecurringCalendarEvent("ScoreText")]
    public virtual string ScoreText
    {
        get
        {
            // Three values are combined with decoded format strings: the cell-mapped lowest
            // ancestor priority, the score and the priority multiplier.
            return string.Format(StringDecoder.DecodeString(""),
                                 System.Convert.ToString(RecordBase.PriorityToCellValue(this.mLowestAncestorPriority)),
                                 this.mEntryScore.ToString(StringDecoder.DecodeString("")),
                                 this.mPriorityMultiplier.ToString(StringDecoder.DecodeString("")));
        }
    }
    protected ScheduleModel OwningCollection
    {
        get { return this.mOwningCollection; }
        set { this.mOwningCollection = value; }
    }
    public virtual string ParentTreeDisplayText
    {
        get { return Name; }
    }
    [RecurringCalendarEvent("Keywords")]
    public virtual string Keywords
    {
        get { return string.Empty; }
        set { }
    }
    [RecurringCalendarEvent("TargetStartDate")]
    public virtual System.DateTime TargetStartDate
    {
        get { return System.DateTime.MinValue; }
        set { }
    }
    [RecurringCalendarEvent("DeferredDate")]
    public virtual System.DateTime DeferredDate
    {
        get { return System.DateTime.MinValue; }
        set { }
    }
    [RecurringCalendarEvent("TargetEndDate")]
    public virtual System.DateTime TargetEndDate
    {
        set { }
    }
    [RecurringCalendarEvent("FullProjectName")]
    public virtual string FullProjectName
    {
        get { return TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")); }
    }
    public virtual string FullProjectNameWithResultAreas
    {
        get { return TextFormatter.Format(StringDecoder.DecodeString(""), StringDecoder.DecodeString("")); }
    }
    [RecurringCalendarEvent("AssigneeText")]
    public virtual string AssigneeText
    {
        get { return string.Empty; }
        set { }
    }
    public virtual bool HasDeadline
    {
        get { return false; }
    }
    /// <summary>
    /// The sort rank starts at -1. CompareTo orders it descending, while the comparer's project
    /// fallback orders it ascending.
    /// </summary>
    public int SortRank
    {
        get { return this.mSortRank; }
        set { this.mSortRank = value; }
    }
    /// <summary>
    /// The flag is only stored and returned here; nothing in this class reads it.
    /// </summary>
    public bool IsAppearanceEnabled()
    {
        return this.mAppearanceEnabled;
    }
    public void SetAppearanceEnabled(bool enabled)
    {
        this.mAppearanceEnabled = enabled;
    }
    public string Notes
    {
        get { return this.mNotes; }
        set { this.mNotes = value; }
    }

    /// <summary>
    /// The wrapper snapshots the entry's expansion state and name at construction and passes the
    /// entry itself to the base value.
    /// </summary>
    public class NameLevelExpansion : GridRecord.ExpansionValue
    {
        public NameLevelExpansion(TaskChooserEntry entry)
            : base(entry.IsExpanded, entry.Name, entry)
        {
        }
    }

    public class TaskEntryPlaceholder
    {
        public TaskEntryPlaceholder()
        {
        }
    }

    public partial class TaskChooserComparer : System.Collections.IComparer
    {

        /// <summary>
        /// The filter is read on every Compare call, so changes to its sort settings apply to the
        /// next comparison. A null filter throws once two entries are compared.
        /// </summary>
        public TaskChooserComparer(FilterSettings tcFilter)
        {
            this.mTcFilter = tcFilter;
        }

        /// <summary>
        /// None and unknown sources return 0, which lets the next sort level or the tie-breaks
        /// decide.
        /// </summary>
        public int CompareBySource(TaskChooserEntry x, TaskChooserEntry y, TaskChooserSortSource src, bool dir)
        {
            TaskChooserSortSource source = src;
            switch (source)
            {
                case TaskChooserSortSource.Context:
                    return CompareKeywords(x, y, dir);
                case TaskChooserSortSource.Deadline:
                    return CompareDeadline(x, y, dir);
                case TaskChooserSortSource.DeferredDate:
                    return CompareDeferredDate(x, y, dir);
                case TaskChooserSortSource.ItemPriority:
                    return CompareItemPriority(x, y, dir);
                case TaskChooserSortSource.None:
                    return 0;
                case TaskChooserSortSource.PriorityMultiplier:
                    return ComparePriorityMultiplier(x, y, dir);
                case TaskChooserSortSource.Score:
                    return CompareScore(x, y, dir);
                case TaskChooserSortSource.TargetStartDate:
                    return CompareTargetStartDate(x, y, dir);
                case TaskChooserSortSource.TCPriority:
                    return CompareTCPriority(x, y, dir);
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Keywords compare case-insensitively; dir true gives ascending order, and false swaps the
        /// operands.
        /// </summary>
        public int CompareKeywords(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            if (dir)
            {
                return string.Compare(x.Keywords, y.Keywords, true);
            }
            return string.Compare(y.Keywords, x.Keywords, true);
        }
        public int CompareDeadline(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            System.DateTime xDate = x.Deadline;
            System.DateTime yDate = y.Deadline;
            return CompareDates(xDate, yDate, dir);
        }
        public int CompareDeferredDate(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            System.DateTime xDate = x.DeferredDate;
            System.DateTime yDate = y.DeferredDate;
            return CompareDates(xDate, yDate, dir);
        }
        /// <summary>
        /// When only one date is set, the set date sorts first for ascending and last for
        /// descending. Two unset dates compare equal, so the next level decides.
        /// </summary>
        public int CompareDates(System.DateTime xDate, System.DateTime yDate, bool dir)
        {
            if (RecordBase.IsSet(xDate) &&
                RecordBase.IsSet(yDate))
            {
                if (dir)
                {
                    return xDate.CompareTo(yDate);
                }
                return yDate.CompareTo(xDate);
            }
            else if (RecordBase.IsSet(xDate))
            {
                if (dir)
                {
                    return -1;
                }
                return 1;
            }
            else if (RecordBase.IsSet(yDate))
            {
                if (dir)
                {
                    return 1;
                }
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Entries whose Record is non-null and valid sort ahead of the others whatever dir says.
        /// Direction only applies to priorities when both records are valid.
        /// </summary>
        public int CompareItemPriority(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            if (x.Record != null &&
                x.Record.IsValid &&
                y.Record != null &&
                y.Record.IsValid)
            {
                if (dir)
                {
                    return x.Record.GetPriority().CompareTo(y.Record.GetPriority());
                }
                return y.Record.GetPriority().CompareTo(x.Record.GetPriority());
            }
            else if (x.Record != null && x.Record.IsValid)
            {
                return -1;
            }
            else if (y.Record != null && y.Record.IsValid)
            {
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Scores within 0.001 compare equal so later keys can break the tie. Unlike CompareTo, dir
        /// true here puts lower scores first.
        /// </summary>
        public int CompareScore(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            if ((System.Math.Abs(x.mEntryScore - y.mEntryScore) < 0.001))
            {
                return 0;
            }
            if (dir)
            {
                return x.mEntryScore.CompareTo(y.mEntryScore);
            }
            return y.mEntryScore.CompareTo(x.mEntryScore);
        }
        public int ComparePriorityMultiplier(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            if (dir)
            {
                return x.PriorityMultiplier.CompareTo(y.PriorityMultiplier);
            }
            return y.PriorityMultiplier.CompareTo(x.PriorityMultiplier);
        }
        public int CompareTargetStartDate(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            System.DateTime xDate = x.TargetStartDate;
            System.DateTime yDate = y.TargetStartDate;
            return CompareDates(xDate, yDate, dir);
        }
        public int CompareTCPriority(TaskChooserEntry x, TaskChooserEntry y, bool dir)
        {
            if (dir)
            {
                return x.TCPriority.CompareTo(y.TCPriority);
            }
            return y.TCPriority.CompareTo(x.TCPriority);
        }

        /// <summary>
        /// Entries sort before non-entries, and two non-entries compare equal. Without sort
        /// dependencies in the filter the entry's own CompareTo decides. Otherwise the primary,
        /// secondary and tertiary keys are tried in turn until one is non-zero.
        /// </summary>
        public int Compare(System.Object x, System.Object y)
        {
            TaskChooserEntry xitem = x as TaskChooserEntry;
            TaskChooserEntry yitem = y as TaskChooserEntry;
            if (yitem != null && xitem != null)
            {
                if (!mTcFilter.HasAnySortDependencies())
                {
                    return xitem.CompareTo(yitem);
                }
                TaskChooserSortSource primarySortSource = mTcFilter.PrimarySortSource();
                bool primarySortDirection = mTcFilter.PrimarySortDirection();
                int result = CompareBySource(xitem, yitem, primarySortSource, primarySortDirection);
                if (result == 0)
                {
                    primarySortSource = mTcFilter.SecondarySortSource();
                    primarySortDirection = mTcFilter.SecondarySortDirection();
                    result = CompareBySource(xitem, yitem, primarySortSource, primarySortDirection);
                    if (result == 0)
                    {
                        primarySortSource = mTcFilter.TertiarySortSource();
                        primarySortDirection = mTcFilter.TertiarySortDirection();
                        result = CompareBySource(xitem, yitem, primarySortSource, primarySortDirection);
                    }
                }
                if (result == 0)
                {
                    // If all keys tie, siblings of the same parent follow their ordinal. Entries
                    // that share only a project follow SortRank ascending, so rank 3 precedes rank
                    // 5, the reverse of CompareTo's rank step.
                    object pId = xitem.ParentId;
                    if (pId != null && pId.Equals(yitem.ParentId))
                    {
                        return xitem.GetOrdinal().CompareTo(yitem.GetOrdinal());
                    }
                    else if (xitem.ProjectId.Equals(yitem.ProjectId))
                    {
                        return xitem.SortRank.CompareTo(yitem.SortRank);
                    }
                }
                return result;
            }
            else if (xitem != null)
            {
                return -1;
            }
            else if (yitem != null)
            {
                return 1;
            }
            return 0;
        }
    }
}
