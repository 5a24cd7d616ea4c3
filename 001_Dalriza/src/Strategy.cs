using System;
using System.Collections;
using System.Data;
using Dalriza.Achieve.PTA;
using Dalriza.Record;

/// <summary>
/// A strategy of a project. Strategies form a tree of parent and child strategies.
/// </summary>
public partial class Strategy : RecordBase
{

    #region Derived Class Update Method

    /// <summary>
    /// Copy constructor
    /// </summary>
    public Strategy(Strategy obj)
    {project = null;
		masterParentStrategy = null;

		// Check to see if where getting a UUID
		PlannerDatabase database = obj.Database;
		if(database != null)
		{
			((DataSetBase)database).ProjectStrategyTable.DuplicateRecord(obj, this);

			// Force a UUID to be generated (if it has not already been done so)
			if (!RecordBase.IsValidId(StrategyId)) 
			{
				StrategyId = System.Guid.NewGuid ();
			}
		} 
		else
		{
			// Unexpected condition...
			throw new ArgumentException (StringDecoder.DecodeString(""));
		}
    }



    /// <summary>
    /// This constructor sets defaults, for UUID fields, etc.
    /// </summary>
    public Strategy(DataSetBase database)
    {
		project = null;
		masterParentStrategy = null;

		// Invoke the methods for the UUID and any other derived record strategies
		database.ProjectStrategyTable.InitializeRecord (this);

		// Force a UUID to be generated (if it has not already been done so)
		if (!RecordBase.IsValidId(StrategyId)) 
		{
			StrategyId = System.Guid.NewGuid ();
		}
	}



    /// <summary>
    /// This constructor is used to retrieve the object from the database without having to load the entire
    /// class all over again.  It is a behind-the-scenes constructor.
    /// </summary>
    public Strategy(DataRow row) : base(row)
    {
		project = null;
		masterParentStrategy = null;

		// Force a UUID to be generated (if it has not already been done so)
		if (!RecordBase.IsValidId(StrategyId)) 
		{
			StrategyId = System.Guid.NewGuid ();
		}
    }



    /// <summary>
    /// This method creates a copy 
    /// </summary>
    public override RecordBase CopyShallow()
    {
        Strategy copy = new Strategy((Strategy)this);

        return copy;
    }


    /// <summary>
    /// Perform a semi-deep copy of this instance.  This copy will include a
    /// replica of these values and any and all children of this instance.  If this instance is a
    /// child it will NOT search for its related parent record and copy it.  To copy an entire
    /// tree of records when a subset of the records is being copied, this method must be called
    /// on the top node of the tree.
    /// </summary>
    public override RecordBase CopyDeep(Hashtable refTable)
    {
        // If we weren't given a hash table, then create one
        if (refTable == null)
        {
            refTable = new Hashtable();
        }

        // Copy this object
        RecordBase copy;
        copy = CopyShallow();

    	// Copy the child strategies and hook them up to the copy
   		SyncStrategyRelationshipWithChildren((Strategy)copy, refTable);

        return copy;
    }


    #endregion


    /// <summary>
    /// Perform a search on this record (MUST implement for searching to work)
    /// </summary>
    public override void PerformSearch(ISearchCriteria state, ArrayList toSearch, string matchDescription,
										string detailDescription, string valueType, 
										object potentialParent, object actualParent, object matchedObject)
    {
        // Default the match description to the name level expansion combo
        if (matchDescription == null)
        {
			matchDescription = this.RecordDisplayName;
        }

        // Default the detail description
		detailDescription = this.RecordTypeDisplayName;

        // Default the potential parent to this
        if (potentialParent == null)
        {
			potentialParent = this;
        }

        // Default the actual parent to this
        if (actualParent == null)
        {
			actualParent = this;
        }

        base.PerformSearch(state, toSearch, matchDescription, detailDescription, valueType, 
							potentialParent, actualParent, matchedObject);
    }


    public override object SaveParentState()
    {
        return new StrategyParentState(this.ParentStrategyId, this);
    }

    public override void RestoreParentState(object state)
    {
        StrategyParentState parentState = state as StrategyParentState;
        
        // If it is a parent state, then restore 
        if (parentState != null)
        {
            parentState.RestoreState(this);
        }
        else
        {
            base.RestoreParentState(state);
        }
    }

    public static Strategy FindStrategyById(DataSetBase database, Guid id)
    {
        return (Strategy)database.ProjectStrategyTable[id];
    }

    public static ArrayList FindStrategiesByCriteria(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.ProjectStrategyTable.Select(criteria);
    }

    public static object ReadNullableStrategyColumn(DataRow row)
    {
        object value = row[StringDecoder.DecodeString("\t.(;.?=#\u0013>")];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    public static object ReadNullableStrategyColumnVersion(DataRow row, DataRowVersion version)
    {
        object value = row[StringDecoder.DecodeString("\t.(;.?=#\u0013>"), version];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    public override bool HasPotentialParentInCollection()
    {
        return RecordBase.IsValidId(ParentStrategyId);
    }

    /// <summary>
    /// Copies the child strategies of this record and points them at the given copy
    /// </summary>
    private void SyncStrategyRelationshipWithChildren(Strategy copy, Hashtable refTable)
    {
        PlannerDatabase database = Database;
        if (database != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), RecordFilterOperator.Equal, RecordId);
            Strategy childCopy;
            foreach (Strategy child in ((DataSetBase)database).ProjectStrategyTable.Select(criteria))
            {
                childCopy = (Strategy)CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), refTable);
                if (childCopy != null)
                {
                    childCopy.ParentStrategyId = copy.StrategyId;
                }
            }
        }
    }

    protected override void DeepSearchHelper(ISearchCriteria state, string valueType, object actualParent, object matchedObject)
    {
        PlannerDatabase database = Database;
        if (database != null && state.ContinueSearch && database.IsNotTopSearchableTable(((DataSetBase)database).ProjectStrategyTable))
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), RecordFilterOperator.Equal, RecordId);
            ((DataSetBase)database).ProjectStrategyTable.Search(criteria, state, valueType, this, actualParent, matchedObject);
        }
    }

    public override void SetExpansionState(bool expanded)
    {
        IsExpanded = expanded;
    }

    public override bool GetExpansionState()
    {
        return IsExpanded;
    }

    public override void PropagateValues(RecordBase record)
    {
        Strategy source = record as Strategy;
        if (source == null)
        {
            return;
        }
        if (!ProjectId.Equals(source.ProjectId))
        {
            ProjectId = source.ProjectId;
        }
    }

    public override void PropagateRelatedProperties(RecordBase record)
    {
        if (record != null)
        {
            ProjectId = ((Strategy)record).ProjectId;
        }
    }

    public override int GetPriority()
    {
        return Priority;
    }

    public override ArrayList GetChildRecords()
    {
        if (this.DatabaseTable != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), RecordFilterOperator.Equal, StrategyId);
            return this.DatabaseTable.SelectBase(criteria);
        }
        return base.GetChildRecords();
    }

    protected override void InitializeDatabaseTable()
    {
        DataSet dataSet = DataSet;
        if (dataSet != null)
        {
            PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
            if (database != null)
            {
                SetDatabaseTable(((DataSetBase)database).ProjectStrategyTable);
            }
        }
    }

    protected override void ParentChanged()
    {
        base.ParentChanged();
        Strategy parent = (Strategy)ParentRecord;
        if (parent != null)
        {
            PropagateValues(parent);
        }
    }

    protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId);
        criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), RecordFilterOperator.Equal, ParentStrategyId);
        return criteria;
    }

    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool allParents)
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId);
        if (!allParents)
        {
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.(;.?=#\u0013>"), RecordFilterOperator.Equal, ParentStrategyId);
        }
        return criteria;
    }

    public virtual Strategy ParentProjectStrategy
    {
        get
        {
            RecordBase parent = null;
            if (HasPotentialParentInCollection())
            {
                if (Collection != null)
                {
                    parent = (RecordBase)Collection.GetParentRecord(this);
                }
                DataSetBase database = (DataSetBase)Database;
                if (parent == null && database != null)
                {
                    parent = (RecordBase)database.ProjectStrategyTable[ParentId];
                }
            }
            return (Strategy)parent;
        }
        set
        {
            SetParent(value);
        }
    }

    public override RecordBase ParentRecord
    {
        get
        {
            return ParentProjectStrategy;
        }
    }

    public override object ParentId
    {
        get
        {
            return ParentStrategyId;
        }
    }

    public virtual ProjectRecord Project
    {
        get
        {
            object key = ProjectId;
            if (project != null)
            {
                if (key != null && key.Equals(projectKey))
                {
                    return project;
                }
                project = null;
                projectKey = key;
            }
            PlannerDatabase database = Database;
            if (database != null)
            {
                project = (Project3)((DataSetBase)database).ProjectTable[key];
                projectKey = key;
            }
            return project;
        }
    }

    public virtual Strategy MasterParentStrategy
    {
        get
        {
            object key = ParentStrategyId;
            if (masterParentStrategy != null)
            {
                if (key != null && key.Equals(masterParentStrategyKey))
                {
                    return masterParentStrategy;
                }
                masterParentStrategy = null;
                masterParentStrategyKey = key;
            }
            PlannerDatabase database = Database;
            if (database != null)
            {
                masterParentStrategy = (Strategy)((DataSetBase)database).ProjectStrategyTable[key];
                masterParentStrategyKey = key;
            }
            return masterParentStrategy;
        }
    }

    public virtual ChildStrategyCollection ChildStrategies
    {
        get
        {
            if (childStrategies == null)
            {
                childStrategies = CreateChildStrategiesCollection();
            }
            return childStrategies;
        }
    }

    protected virtual ChildStrategyCollection CreateChildStrategiesCollection()
    {
        return new ChildStrategyCollection(this);
    }

    [PropertyMapping("Title")]
    public virtual StrategyExpansionCombo NameLevelExpansionCombo
    {
        get
        {
            return new StrategyExpansionCombo(this);
        }
        set
        {
            if (value != null)
            {
                Title = value.Name;
                IsExpanded = value.IsExpanded;
                return;
            }
            Title = string.Empty;
            IsExpanded = true;
        }
    }

    public override int RecordType
    {
        get
        {
            return 11;
        }
    }

    public static int StrategyTypeCode()
    {
        return 11;
    }

    public virtual StrategyCollectionView Collection
    {
        get
        {
            return (StrategyCollectionView)this.ParentCollection;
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
            return (PlannerDatabase)DatabaseBase;
        }
    }

    public override IRecordPrioritizer RecordPrioritizer
    {
        get
        {
            StrategyPrioritizer prioritizer = new StrategyPrioritizer();
            return prioritizer;
        }
    }

    public override string RecordTypeDisplayName
    {
        get
        {
            return StringDecoder.DecodeString("\n(50?9.z\t.(;.?=#");
        }
    }

    public override string RecordDisplayName
    {
        get
        {
            return NameLevelExpansionCombo.Name;
        }
    }


    /// <summary>
    /// Ranks strategies that share a project and a parent strategy
    /// </summary>
    protected partial class StrategyPrioritizer : RecordPrioritizerBase
    {
        public override bool AreRelated(RecordBase first, RecordBase second)
        {
            Strategy firstStrategy = first as Strategy;
            Strategy secondStrategy = second as Strategy;
            if (firstStrategy == null || secondStrategy == null)
            {
                return false;
            }
            if (!firstStrategy.ProjectId.Equals(secondStrategy.ProjectId))
            {
                return false;
            }
            if (!firstStrategy.ParentStrategyId.Equals(secondStrategy.ParentStrategyId))
            {
                return false;
            }
            return true;
        }

        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
        {
            return ((Strategy)record).GetPrioritizationRelatedRecordCriteria();
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool allParents)
        {
            return ((Strategy)record).GetPrioritizationSelectCriteria(allParents);
        }
    }

}
