using System;
using System.Collections;
using System.Data;
using Dalriza.Achieve.PTA;
using Dalriza.Record;

/// <summary>
/// A stakeholder of a project. Stakeholders form a tree of parent and child stakeholders.
/// </summary>
public partial class Stakeholder : RecordBase
{

    #region Derived Class Update Method

    /// <summary>
    /// Copy constructor
    /// </summary>
    public Stakeholder(Stakeholder obj)
    {masterProject = null;
		masterParentStakeholder = null;

		// Check to see if where getting a UUID
		PlannerDatabase database = obj.Database;
		if(database != null)
		{
			((DataSetBase)database).ProjectStakeholders.GenerateUUID(obj, this);

			// Force a UUID to be generated (if it has not already been done so)
			if (!RecordBase.IsValidId(StakeholderId)) 
			{
				StakeholderId = System.Guid.NewGuid ();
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
    public Stakeholder(DataSetBase database)
    {
		masterProject = null;
		masterParentStakeholder = null;

		// Invoke the methods for the UUID and any other derived record strategies
		database.ProjectStakeholders.GenerateUUID (this);

		// Force a UUID to be generated (if it has not already been done so)
		if (!RecordBase.IsValidId(StakeholderId)) 
		{
			StakeholderId = System.Guid.NewGuid ();
		}
	}



    /// <summary>
    /// This constructor is used to retrieve the object from the database without having to load the entire
    /// class all over again.  It is a behind-the-scenes constructor.
    /// </summary>
    public Stakeholder(DataRow row) : base(row)
    {
		masterProject = null;
		masterParentStakeholder = null;

		// Force a UUID to be generated (if it has not already been done so)
		if (!RecordBase.IsValidId(StakeholderId)) 
		{
			StakeholderId = System.Guid.NewGuid ();
		}
    }



    /// <summary>
    /// This method creates a copy 
    /// </summary>
    public override RecordBase CopyShallow()
    {
        ProjectItem copy = new ProjectItem((ProjectItem)this);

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

    	// Copy the child stakeholders and hook them up to the copy
   		SyncProjectStakeholderRelationshipWithChildren((ProjectItem)copy, refTable);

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
        return new StakeholderParentState(this.ParentStakeholderId, this);
    }

    public override void RestoreParentState(object state)
    {
        StakeholderParentState parentState = state as StakeholderParentState;
        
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

    public static ProjectItem FindStakeholderById(DataSetBase database, Guid id)
    {
        return database.ProjectStakeholders.FindById(id);
    }

    public static ArrayList FindStakeholdersByCriteria(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.ProjectStakeholders.Select(criteria);
    }

    public static object ReadNullableStakeholderColumn(DataRow row)
    {
        object value = row[StringDecoder.DecodeString("\t.;1?256>?(\u0013>")];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    public static object ReadNullableStakeholderColumnVersion(DataRow row, DataRowVersion version)
    {
        object value = row[StringDecoder.DecodeString("\t.;1?256>?(\u0013>"), version];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    public override bool HasPotentialParentInCollection()
    {
        return RecordBase.IsValidId(ParentStakeholderId);
    }

    /// <summary>
    /// Copies the child stakeholders of this record and points them at the given copy
    /// </summary>
    private void SyncProjectStakeholderRelationshipWithChildren(ProjectItem copy, Hashtable refTable)
    {
        PlannerDatabase database = Database;
        if (database != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, RecordId);
            ProjectItem childCopy;
            foreach (ProjectItem child in ((DataSetBase)database).ProjectStakeholders.Select(criteria))
            {
                childCopy = (ProjectItem)CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), refTable);
                if (childCopy != null)
                {
                    childCopy.MasterParentStakeholder = copy;
                }
            }
        }
    }

    protected override void DeepSearchHelper(ISearchCriteria state, string valueType, object actualParent, object matchedObject)
    {
        PlannerDatabase database = Database;
        if (database != null && state.ContinueSearch && database.IsNotTopSearchableTable(((DataSetBase)database).ProjectStakeholders))
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, RecordId);
            ((DataSetBase)database).ProjectStakeholders.Search(criteria, state, valueType, this, actualParent, matchedObject);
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
        Stakeholder source = record as Stakeholder;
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
            ProjectId = ((Stakeholder)record).ProjectId;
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
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, StakeholderId);
            return this.DatabaseTable.SelectBase(criteria);
        }
        return base.GetChildRecords();
    }


    protected override void ParentChanged()
    {
        base.ParentChanged();
        Stakeholder parent = (Stakeholder)ParentRecord;
        if (parent != null)
        {
            PropagateValues(parent);
        }
    }


    protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool allParents)
    {
        RecordSelectCriteria criteria = new RecordSelectCriteria(true);
        criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, ProjectId);
        if (!allParents)
        {
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, ParentStakeholderId);
        }
        return criteria;
    }

    public virtual ProjectItem ParentProjectStakeholder
    {
        get
        {
            RecordBase parent = null;
            if (HasPotentialParentInCollection())
            {
                if (Collection != null)
                {
                    parent = ((RecordCollection2)Collection).GetParentRecord(this);
                }
                DataSetBase database = (DataSetBase)Database;
                if (parent == null && database != null)
                {
                    parent = database.ProjectStakeholders.FindById(ParentId);
                }
            }
            return (ProjectItem)parent;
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
            return ParentProjectStakeholder;
        }
    }

    public override object ParentId
    {
        get
        {
            return ParentStakeholderId;
        }
    }

    [PropertyMapping("Type")]
    public virtual int TypeAsint
    {
        get
        {
            return (int)Type;
        }
        set
        {
            Type = (ProjectStakeholderType)value;
        }
    }




    protected virtual StakeholderChildCollection CreateChildStakeholdersCollection()
    {
        return new StakeholderChildCollection(this);
    }


    public override int RecordType
    {
        get
        {
            return 8;
        }
    }

    public static int StakeholderTypeCode()
    {
        return 8;
    }

    public virtual StakeholderCollection Collection
    {
        get
        {
            return (StakeholderCollection)this.ParentCollection;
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


    public override string RecordTypeDisplayName
    {
        get
        {
            return StringDecoder.DecodeString("");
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
    /// Holds the parent and project of a stakeholder so they can be restored later
    /// </summary>
    public partial class StakeholderParentState : ParentStateBase
    {
        public StakeholderParentState(object parentId, Stakeholder record) : base(parentId)
        {
            SaveState(record);
        }

        public virtual void SaveState(Stakeholder record)
        {
            SetParentId(record.ParentStakeholderId);
            savedProjectId = record.ProjectId;
        }

        public virtual void RestoreState(Stakeholder record)
        {
            record.ParentStakeholderId = (Guid)GetParentId();
            record.ProjectId = savedProjectId;
        }
    }

    /// <summary>
    /// Ranks stakeholders that share a project and a parent stakeholder
    /// </summary>
    protected partial class StakeholderPrioritizer : RecordPrioritizerBase
    {
        public override bool AreRelated(RecordBase first, RecordBase second)
        {
            Stakeholder firstStakeholder = first as Stakeholder;
            Stakeholder secondStakeholder = second as Stakeholder;
            if (firstStakeholder == null || secondStakeholder == null)
            {
                return false;
            }
            if (!firstStakeholder.ProjectId.Equals(secondStakeholder.ProjectId))
            {
                return false;
            }
            if (!firstStakeholder.ParentStakeholderId.Equals(secondStakeholder.ParentStakeholderId))
            {
                return false;
            }
            return true;
        }

        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
        {
            return ((Stakeholder)record).GetPrioritizationRelatedRecordCriteria();
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool allParents)
        {
            return ((Stakeholder)record).GetPrioritizationSelectCriteria(allParents);
        }
    }

}
