using System;
using System.Collections;
using System.Data;
using Dalriza.Achieve.PTA;
using Dalriza.Record;

/// <summary>
/// A risk of a project. Risks form a tree of parent and child risks.
/// </summary>
public partial class Risk : RecordBase
{

    #region Derived Class Update Method

    /// <summary>
    /// Copy constructor
    /// </summary>
    public Risk(Risk obj)
    {masterProjectCache = null;
		masterParentRiskCache = null;

		// Check to see if where getting a UUID
		PlannerDatabase database = obj.Database;
		if(database != null)
		{
			((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectRisksTable).DuplicateRecord(obj, this);

			// Force a UUID to be generated (if it has not already been done so)
			if (!RecordBase.IsValidId(RiskId)) 
			{
				RiskId = System.Guid.NewGuid ();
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
    public Risk(DataSetBase database)
    {
		masterProjectCache = null;
		masterParentRiskCache = null;

		// Invoke the methods for the UUID and any other derived record strategies
		database.TableOf(DataSetBase.RecordType.ProjectRisksTable).InitializeRecord(this);

		// Force a UUID to be generated (if it has not already been done so)
		if (!RecordBase.IsValidId(RiskId)) 
		{
			RiskId = System.Guid.NewGuid ();
		}
	}



    /// <summary>
    /// This constructor is used to retrieve the object from the database without having to load the entire
    /// class all over again.  It is a behind-the-scenes constructor.
    /// </summary>
    public Risk(DataRow row) : base(row)
    {
		masterProjectCache = null;
		masterParentRiskCache = null;

		// Force a UUID to be generated (if it has not already been done so)
		if (!RecordBase.IsValidId(RiskId)) 
		{
			RiskId = System.Guid.NewGuid ();
		}
    }



    /// <summary>
    /// This method creates a copy 
    /// </summary>
    public override RecordBase CopyShallow()
    {
        Risk copy = new Risk((Risk)this);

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

    	// Copy the child risks and hook them up to the copy
   		SyncRiskRelationshipWithChildren((Risk)copy, refTable);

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
        return new RiskParentState(this.ParentRiskId, this);
    }

    public override void RestoreParentState(object state)
    {
        RiskParentState parentState = state as RiskParentState;
        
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

    public static Risk FindRiskById(DataSetBase database, Guid id)
    {
        return (Risk) database.TableOf(DataSetBase.RecordType.ProjectRisksTable)[id];
    }

    public static ArrayList FindRisksByCriteria(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.TableOf(DataSetBase.RecordType.ProjectRisksTable).Select(criteria);
    }

    public static object ReadNullableRiskColumn(DataRow row)
    {
        object value = row[StringDecoder.DecodeString("\u00083)1\u0013>")];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    public static object ReadNullableRiskColumnVersion(DataRow row, DataRowVersion version)
    {
        object value = row[StringDecoder.DecodeString("\u00083)1\u0013>"), version];
        if (value is DBNull)
        {
            return null;
        }
        return value;
    }

    public override bool HasPotentialParentInCollection()
    {
        return RecordBase.IsValidId(ParentRiskId);
    }

    /// <summary>
    /// Copies the child risks of this record and points them at the given copy
    /// </summary>
    private void SyncRiskRelationshipWithChildren(Risk copy, Hashtable refTable)
    {
        PlannerDatabase database = Database;
        if (database != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), RecordFilterOperator.Equal, RecordId);
            Risk childCopy;
            foreach (Risk child in ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectRisksTable).Select(criteria))
            {
                childCopy = (Risk)CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), refTable);
                if (childCopy != null)
                {
                    childCopy.ParentRiskId = copy.RiskId;
                }
            }
        }
    }

    protected override void DeepSearchHelper(ISearchCriteria state, string valueType, object actualParent, object matchedObject)
    {
        PlannerDatabase database = Database;
        if (database != null && state.ContinueSearch && database.IsNotTopSearchableTable(((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectRisksTable)))
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), RecordFilterOperator.Equal, RecordId);
            ((DataSetBase)database).TableOf(DataSetBase.RecordType.ProjectRisksTable).Search(criteria, state, valueType, this, actualParent, matchedObject);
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
        Risk source = record as Risk;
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
            ProjectId = ((Risk)record).ProjectId;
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
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), RecordFilterOperator.Equal, RiskId);
            return this.DatabaseTable.SelectBase(criteria);
        }
        return base.GetChildRecords();
    }


    protected override void ParentChanged()
    {
        base.ParentChanged();
        Risk parent = (Risk)ParentRecord;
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
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), RecordFilterOperator.Equal, ParentRiskId);
        }
        return criteria;
    }

    public virtual Risk ParentProjectRisk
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
                    parent = (RecordBase) database.TableOf(DataSetBase.RecordType.ProjectRisksTable)[ParentId];
                }
            }
            return (Risk)parent;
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
            return ParentProjectRisk;
        }
    }

    public override object ParentId
    {
        get
        {
            return ParentRiskId;
        }
    }




    protected virtual ChildRiskCollection CreateChildRisksCollection()
    {
        return new ChildRiskCollection(this);
    }


    public override int RecordType
    {
        get
        {
            return 6;
        }
    }

    public static int RiskTypeCode()
    {
        return 6;
    }

    public virtual RiskList Collection
    {
        get
        {
            return (RiskList)this.ParentCollection;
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
    /// Holds the parent and project of a risk so they can be restored later
    /// </summary>
    public partial class RiskParentState : ParentStateBase
    {
        public RiskParentState(object parentId, Risk record) : base(parentId)
        {
            SaveState(record);
        }

        public virtual void SaveState(Risk record)
        {
            SetParentId(record.ParentRiskId);
            savedProjectId = record.ProjectId;
        }

        public virtual void RestoreState(Risk record)
        {
            record.ParentRiskId = (Guid)GetParentId();
            record.ProjectId = savedProjectId;
        }
    }

    /// <summary>
    /// Ranks risks that share a project and a parent risk
    /// </summary>
    protected partial class RiskPrioritizer : RecordPrioritizerBase
    {
        public override bool AreRelated(RecordBase first, RecordBase second)
        {
            Risk firstRisk = first as Risk;
            Risk secondRisk = second as Risk;
            if (firstRisk == null || secondRisk == null)
            {
                return false;
            }
            if (!firstRisk.ProjectId.Equals(secondRisk.ProjectId))
            {
                return false;
            }
            if (!firstRisk.ParentRiskId.Equals(secondRisk.ParentRiskId))
            {
                return false;
            }
            return true;
        }

        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
        {
            return ((Risk)record).GetPrioritizationRelatedRecordCriteria();
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool allParents)
        {
            return ((Risk)record).GetPrioritizationSelectCriteria(allParents);
        }
    }

}
