using System;
using System.Data;
using System.Collections;
using Dalriza.Record;

public partial class StepRecord
{
    private static readonly string STEP_ID_COLUMN = StringDecoder.DecodeString("\t.?*\u0013>");
    private static readonly string PARENT_STEP_ID_COLUMN = StringDecoder.DecodeString("\n;(?4.\t.?*\u0013>");
    private static readonly string GOAL_ID_COLUMN = StringDecoder.DecodeString("\u001D5;6\u0013>");
    private static readonly string IS_COMPLETED_COLUMN = StringDecoder.DecodeString("\u0013)\u001957*6?.?>");
    private static readonly string DATABASE_PROPERTY_KEY = StringDecoder.DecodeString("\u001E;.;8;)?");

    private ProjectGoal cachedGoal;
    private object cachedGoalId;
    private GoalStep cachedParentStep;
    private object cachedParentStepId;
    private ProjectRecord cachedProject;
    private object cachedProjectId;
    private StepChildCollection childStepsCollection;

    /// <summary>
    //  Creates a new database step which is related to a particular database
    /// </summary>
    public StepRecord(DataSetBase database)
    {
        cachedGoal = null;
        cachedParentStep = null;
        cachedProject = null;

        database.TableOf(DataSetBase.RecordType.GoalStepsTable).InitializeRecord(this);


        if (!RecordBase.IsGuidValue(this.StepId))
        {
            this.StepId = Guid.NewGuid();   //Create our primary ID
        }

    }


    /// <summary>
    /// Creates a new database step which is based on an existing step
    /// </summary>
    public StepRecord(StepRecord step)
    {
        cachedGoal = null;
        cachedParentStep = null;
        cachedProject = null;

        PlannerDatabase database = step.Database;
        if (database != null)
        {
            //Register ourselves with the model to cause the creation event to fire.
            database.TableOf(DataSetBase.RecordType.GoalStepsTable).DuplicateRecord(step, this);

            if (!RecordBase.IsGuidValue(this.StepId))
            {
                this.StepId = Guid.NewGuid();   //Create our primary ID
            }
        }
        else
        {
            throw (new ArgumentException("Step to copy does not belong to a database."));
        }
    }

    /// <summary>
    /// Creates a new database Step using the specified DataRow as storage.
    /// </summary>
    public StepRecord(DataRow dataRow)
        : base(dataRow)
    {
        cachedGoal = null;
        cachedParentStep = null;
        cachedProject = null;

        //Check our PrimaryKey to see if we are a new row.
        if (!RecordBase.IsGuidValue(this.StepId))
        {
            this.StepId = Guid.NewGuid();   //Create our primary ID
        }
    }

    /// <summary>
    ///  Makes a shallow copy of this record. By shallow we mean that the new record will have all of
    ///  the same field values as this record but those field values will refer to the same instances
    ///  in memory rather than new memory being allocated.
    /// </summary>
    public override RecordBase CopyShallow()
    {
        GoalStep copyOfMe = new GoalStep((GoalStep)this);
        return (copyOfMe);
    }

    /// <summary>
    ///  Makes a deep copy of this record. By deep we mean that the new record will have all of
    ///  the same fields values as this record but those fields values will be copies of the
    ///  original field values rather than pointing to the same instance in memory.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable allWorkingCopies)
    {
        if (allWorkingCopies == null)
        {
            allWorkingCopies = new Hashtable();  //Links each copied record to its duplicate so the copied tree can be patched up.
        }

        RecordBase copyOfMe = this.CopyShallow();

        this.CopyChildRecordsInto((GoalStep)copyOfMe, allWorkingCopies);

        return (copyOfMe);
    }

    public override void PerformSearch(ISearchCriteria searchInstance, System.Collections.ArrayList fieldsToSearch,
        string recordDisplayName, string recordTypeDisplayName, string screentip, object navigationItem,
        object queryValueProvider, object valueProvider)
    {

        if (recordDisplayName == null)
        {
            recordDisplayName = RecordDisplayName;
        }

        recordTypeDisplayName = this.RecordTypeDisplayName;


        //If the caller didn't specify anything for the queryValueProvider
        //then it means we should get the QueryValueProvider from this object.
        if (queryValueProvider == null)
        {
            queryValueProvider = this;
        }

        //If the caller didn't specify a navigation item
        //then this object is the item to navigate to.
        if (navigationItem == null)
        {
            navigationItem = this;
        }

        //Call base to do the real work.
        base.PerformSearch(searchInstance, fieldsToSearch, recordDisplayName,
            recordTypeDisplayName, screentip, navigationItem, queryValueProvider, valueProvider);
    }

    /// <summary>
    /// Returns the step with the given GUID that exists in any database that has been opened. If more than one such instance
    /// exists in the database, this call is undefined with regards to what is returned.
    /// </summary>
    public static GoalStep FindStepById(DataSetBase database, Guid id)
    {
        return ((GoalStep)database.TableOf(DataSetBase.RecordType.GoalStepsTable)[id]);
    }

    public static ArrayList FindStepsByCriteria(DataSetBase database, RecordSelectCriteria selectCriteria)
    {
        return (database.TableOf(DataSetBase.RecordType.GoalStepsTable).Select(selectCriteria));
    }

    public static object GetColumnValue(DataRow datarow)
    {
        object value = datarow[STEP_ID_COLUMN];
        if (value is System.DBNull)
        {
            return (null);
        }
        else
        {
            return (value);
        }
    }

    public static object GetVersionedColumnValue(DataRow datarow, DataRowVersion version)
    {
        object value = datarow[STEP_ID_COLUMN, version];
        if (value is System.DBNull)
        {
            return (null);
        }
        else
        {
            return (value);
        }
    }

    public static int GetRecordTypeId()
    {
        return (38);
    }


    /// <summary>
    ///  Special check to see if we produce a cyclic relationship if we treat our parent as an actual parent. This
    ///  is not a question of whether our ParentId is a 'potential' parent in that the target record type scheme has
    ///  it listed as such. This method only indicates whether treating our parentId as an actual parent would produce a legal
    ///  tree-like structure where our guid appears once in any one line (of an outline) extending up the tree.
    /// </summary>
    public override bool HasPotentialParentInCollection()
    {
        return (RecordBase.IsGuidValue(this.ParentStepId));
    }

    private void CopyChildRecordsInto(GoalStep copyOfThis, Hashtable allWorkingCopies)
    {
        PlannerDatabase database = this.Database;

        if (database != null)
        {
            //
            //  Child records for the 'Step' base record type.
            RecordSelectCriteria databaseStepSelectStatement = new RecordSelectCriteria(true);
            databaseStepSelectStatement.AddFilter(PARENT_STEP_ID_COLUMN, RecordFilterOperator.Equal, this.RecordId);

            foreach (GoalStep origStep in database.TableOf(DataSetBase.RecordType.GoalStepsTable).Select(databaseStepSelectStatement))
            {
                GoalStep duplicateStep = (GoalStep)(this.CopyDeep(origStep, PARENT_STEP_ID_COLUMN, allWorkingCopies));
                if (duplicateStep != null)
                {
                    duplicateStep.ParentGoalStep = copyOfThis;
                }
            }
        }
    }

    protected override void DeepSearchHelper(
        ISearchCriteria searchInstance,
        string childRelationshipDescription,
        object navigationItem,
        object queryValueProvider)
    {
        PlannerDatabase database = this.Database;

        if (database != null)
        {
            if ((searchInstance.ContinueSearch) && (database.IsNotTopSearchableTable(database.TableOf(DataSetBase.RecordType.GoalStepsTable))))
            {
                RecordSelectCriteria databaseStepSelectStatement = new RecordSelectCriteria(true);
                databaseStepSelectStatement.AddFilter(PARENT_STEP_ID_COLUMN, RecordFilterOperator.Equal, this.RecordId);
                database.TableOf(DataSetBase.RecordType.GoalStepsTable).Search(databaseStepSelectStatement, searchInstance, childRelationshipDescription, this, navigationItem, queryValueProvider);
            }
        }
    }

    public override void SetExpansionState(bool expanded)
    {
        this.IsExpanded = expanded;
    }

    public override bool GetExpansionState()
    {
        return (this.IsExpanded);
    }

    public override void PropagateValues(RecordBase sourceRecord)
    {
    }

    public override void PropagateRelatedProperties(RecordBase sourceRecord)
    {
        if (sourceRecord != null)
        {
            this.GoalId = ((StepRecord)sourceRecord).GoalId;
        }
    }

    #region IPriorityListItem Members

    public override int GetPriority()
    {
        return this.Priority;
    }

    public override bool GetPriorityCompleted()
    {
        return this.IsCompleted;
    }

    #endregion

    //
    //  This routine is used by the record navigation process to get the child records of this record.
    //
    public override ArrayList GetChildRecords()
    {
        if (this.DatabaseTable != null)
        {
            RecordSelectCriteria findChildrenSelectCriteria = new RecordSelectCriteria(true);
            findChildrenSelectCriteria.AddFilter(PARENT_STEP_ID_COLUMN, RecordFilterOperator.Equal, this.StepId);

            ArrayList childrenRecords = this.DatabaseTable.SelectBase(findChildrenSelectCriteria);
            return (childrenRecords);
        }
        else
        {
            return (base.GetChildRecords());
        }
    }

    protected override void InitializeDatabaseTable()
    {
        DataSet dataSet = this.DataSet;

        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[DATABASE_PROPERTY_KEY];
            if (database != null)
            {
                this.SetDatabaseTable(database.TableOf(DataSetBase.RecordType.GoalStepsTable));
            }
        }
    }

    #region Prioritization methods

    /// <summary>
    /// Creates a record search criteria object that can be used to search for other records which are prioritized in a single prioritized list with this Record instance.
    /// </summary>
    protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        RecordSelectCriteria selectCriteria = new RecordSelectCriteria(true);
        selectCriteria.AddFilter(GOAL_ID_COLUMN, RecordFilterOperator.Equal, this.GoalId);
        selectCriteria.AddFilter(PARENT_STEP_ID_COLUMN, RecordFilterOperator.Equal, this.ParentStepId);
        return (selectCriteria);
    }


    /// <summary>
    /// Retrieves a set of all of the records in the current container (the one currently open) which are
    /// prioritized separately as a group or collection of prioritized records.  For
    /// example, these may records that are parents of each other. A parent step
    /// collects a set of child steps in a list that makes up a hierarchy, for example,
    /// the left hand side of the outline panels.
    /// </summary>
    /// <param name="onlyIncludeUncompletedRecords">If not set, the search is limited to the steps under the same parent step.</param>
    /// <returns>Search criteria that selects the uncompleted steps of the same goal.</returns>
    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool onlyIncludeUncompletedRecords)
    {
        RecordSelectCriteria selectCriteria = new RecordSelectCriteria(true);
        selectCriteria.AddFilter(GOAL_ID_COLUMN, RecordFilterOperator.Equal, this.GoalId);
        if (!onlyIncludeUncompletedRecords)
        {
            selectCriteria.AddFilter(PARENT_STEP_ID_COLUMN, RecordFilterOperator.Equal, this.ParentStepId);
        }
        selectCriteria.AddFilter(IS_COMPLETED_COLUMN, RecordFilterOperator.Equal, false);
        return (selectCriteria);

    }
    #endregion

    #region Related records

    public virtual GoalStep ParentGoalStep
    {
        get
        {
            RecordBase parent = null;
            if (this.HasPotentialParentInCollection())
            {
                if (this.Collection != null)
                {
                    parent = (RecordBase)this.Collection.GetParentRecord(this);
                }
                DataSetBase database = this.Database;
                if ((parent == null) && (database != null))
                {
                    parent = (RecordBase)database.TableOf(DataSetBase.RecordType.GoalStepsTable)[this.ParentId];
                }
            }
            return ((GoalStep)parent);
        }
        set
        {
            this.SetParent(value);
        }
    }

    public override RecordBase ParentRecord
    {
        get
        {
            return (this.ParentGoalStep);
        }
    }

    public override object ParentId
    {
        get
        {
            return (this.ParentStepId);
        }
    }

    public virtual ProjectGoal Goal
    {
        get
        {
            object goalId = this.GoalId;
            if (this.cachedGoal != null)
            {
                if ((goalId != null) && goalId.Equals(this.cachedGoalId))
                {
                    return (this.cachedGoal);
                }
                this.cachedGoal = null;
                this.cachedGoalId = goalId;
            }
            PlannerDatabase database = this.Database;
            if (database != null)
            {
                this.cachedGoal = (ProjectGoal)database.TableOf(DataSetBase.RecordType.GoalsTable)[goalId];
                this.cachedGoalId = goalId;
            }
            return (this.cachedGoal);
        }
    }

    public virtual GoalStep ParentStep
    {
        get
        {
            object parentStepId = this.ParentStepId;
            if (this.cachedParentStep != null)
            {
                if ((parentStepId != null) && parentStepId.Equals(this.cachedParentStepId))
                {
                    return (this.cachedParentStep);
                }
                this.cachedParentStep = null;
                this.cachedParentStepId = parentStepId;
            }
            PlannerDatabase database = this.Database;
            if (database != null)
            {
                this.cachedParentStep = (GoalStep)database.TableOf(DataSetBase.RecordType.GoalStepsTable)[parentStepId];
                this.cachedParentStepId = parentStepId;
            }
            return (this.cachedParentStep);
        }
    }

    public virtual ProjectRecord Project
    {
        get
        {
            object projectId = this.ProjectId;
            if (this.cachedProject != null)
            {
                if ((projectId != null) && projectId.Equals(this.cachedProjectId))
                {
                    return (this.cachedProject);
                }
                this.cachedProject = null;
                this.cachedProjectId = projectId;
            }
            PlannerDatabase database = this.Database;
            if (database != null)
            {
                this.cachedProject = (ProjectRecord)database.TableOf(DataSetBase.RecordType.ProjectsTable)[projectId];
                this.cachedProjectId = projectId;
            }
            return (this.cachedProject);
        }
    }

    public virtual StepChildCollection ChildSteps
    {
        get
        {
            if (this.childStepsCollection == null)
            {
                this.childStepsCollection = this.CreateChildStepsCollection();
            }
            return (this.childStepsCollection);
        }
    }

    protected virtual StepChildCollection CreateChildStepsCollection()
    {
        return (new StepChildCollection(this));
    }

    #endregion

    #region Record properties

    [PropertyMapping("Title")]
    public virtual StepNameCombo NameLevelExpansionCombo
    {
        get
        {
            return (new StepNameCombo(this));
        }
        set
        {
            if (value != null)
            {
                this.Title = value.Name;
                this.IsExpanded = value.IsExpanded;
                return;
            }
            this.Title = string.Empty;
            this.IsExpanded = true;
        }
    }

    public override int RecordType
    {
        get
        {
            return (38);
        }
    }

    public virtual StepList Collection
    {
        get
        {
            return ((StepList)this.ParentCollection);
        }
        set
        {
            this.ParentCollection = value;
        }
    }

    public virtual PlannerDatabase Database
    {
        get
        {
            return ((PlannerDatabase)this.DatabaseBase);
        }
    }

    public override IRecordPrioritizer RecordPrioritizer
    {
        get
        {
            StepPrioritizer prioritizer = new StepPrioritizer();
            return (prioritizer);
        }
    }

    public override string RecordTypeDisplayName
    {
        get
        {
            return (StringDecoder.DecodeString("\u001D5;6z\t.?*"));
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            return (this.NameLevelExpansionCombo.Name);
        }
    }

    #endregion

    public class StepRecordBase
    {
        public StepRecordBase()
        {
        }
    }

    #region RecordPrioritizer

    /// <summary>
    /// This class implements the record prioritizer for the step objects.
    /// </summary>
    protected class StepPrioritizer : RecordPrioritizerBase
    {

        public override bool AreRelated(RecordBase firstRecord, RecordBase secondRecord)
        {
            StepRecord firstStep = firstRecord as StepRecord;
            StepRecord secondStep = secondRecord as StepRecord;
            if ((firstStep == null) || (secondStep == null))
            {
                return (false);
            }

            if (!firstStep.GoalId.Equals(secondStep.GoalId))
            {
                return (false);
            }

            if (!firstStep.ParentStepId.Equals(secondStep.ParentStepId))
            {
                return (false);
            }

            return (true);
        }

        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
        {
            return (((StepRecord)record).GetPrioritizationRelatedRecordCriteria());
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool onlyIncludeUncompletedRecords)
        {
            return (((StepRecord)record).GetPrioritizationSelectCriteria(onlyIncludeUncompletedRecords));
        }

    }

    #endregion
}

public class GoalStep : StepRecord
{
    public GoalStep(PlannerDatabase database)
        : base(database)
    {
        this.Initialize();
    }

    public GoalStep(GoalStep step)
        : base(step)
    {
        this.Initialize();
    }

    public GoalStep(DataRow dataRow)
        : base(dataRow)
    {
    }

    private void Initialize()
    {
    }

    public class GoalStepBase : StepRecord.StepRecordBase
    {
        public GoalStepBase()
        {
        }
    }
}

public class StepList : RecordCollectionBase
{
    public StepList(PlannerDatabase database, RecordSelectCriteria selectCriteria)
        : base(database, selectCriteria)
    {
    }

    /// <summary>The record's parent when it is among the collection's own records, otherwise null.</summary>
    public RecordBase GetParentRecord(GridRecord record)
    {
        object parentId = record.ParentId;
        if (parentId == null)
            return null;
        foreach (GridRecord candidate in GetCachedRecords())
        {
            if (parentId.Equals(candidate.RecordId))
                return candidate as RecordBase;
        }
        return null;
    }
}
