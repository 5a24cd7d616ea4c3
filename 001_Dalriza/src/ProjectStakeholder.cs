using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using Infragistics.Win;
using Dalriza.Record;
using Dalriza.Achieve.PTA;

/// <summary>A wrapper for records of the ProjectStakeholderTable data table.</summary>
public partial class ProjectStakeholder : RecordBase
{

  /// <summary>A constructor for the ProjectStakeholder class.</summary>
  /// <param name="database">The data set containing the record's data table.</param>
  public ProjectStakeholder(DataSetBase database)
  {
    m_masterProject = null;
    m_masterParentStakeholder = null;
    database.ProjectStakeholderTable.InitializeRecord(this);
    if (!RecordBase.IsGuidDefined(this.StakeholderId))
    {
      this.StakeholderId = System.Guid.NewGuid();
    }
  }

  /// <summary>A copying constructor for the ProjectStakeholder class.</summary>
  /// <param name="record">The record whose data is to be copied.</param>
  /// <remarks>If the copy does not have a unique identifier, one is assigned.</remarks>
  public ProjectStakeholder(ProjectStakeholder record)
  {
    m_masterProject = null;
    m_masterParentStakeholder = null;
    PlannerDatabase database = record.Database;
    if (database != null)
    {
      database.ProjectStakeholderTable.DuplicateRecord(record, this);
      if (!RecordBase.IsGuidDefined(this.StakeholderId))
      {
        this.StakeholderId = System.Guid.NewGuid();
      }
    }
    else
    {
      throw new System.ArgumentException(VTriResources.GetString(StringId.CopyInvalidRecordSource));
    }
  }

  /// <summary>A constructor for the ProjectStakeholder class.</summary>
  /// <param name="row">The data row from which a record is to be constructed.</param>
  /// <remarks>If the record does not already have a valid unique identifier, one will be assigned.</remarks>
  public ProjectStakeholder(DataRow row) : base(row)
  {
    m_masterProject = null;
    m_masterParentStakeholder = null;
    if (!RecordBase.IsGuidDefined(this.StakeholderId))
    {
      this.StakeholderId = System.Guid.NewGuid();
    }
  }

  /// <summary>A virtual method to create a copy of the record.</summary>
  /// <returns>The new copy.</returns>
  public override RecordBase CopyShallow()
  {
    ProjectStakeholder record = new ProjectStakeholder((ProjectStakeholder)this);
    return record;
  }

  /// <summary>A virtual method to create a copy of the record and its related records.</summary>
  /// <param name="hashtable">A table of records that have already been copied, and maybe additional information.</param>
  // if null, one is created
  /// <returns>The new copy.</returns>
  public override RecordBase CopyDeep(System.Collections.Hashtable hashtable)
  {
    if (hashtable == null)
    {
      hashtable = new System.Collections.Hashtable();
    }
    RecordBase record = this.CopyShallow();
    this.InitializeChildRelationships((ProjectStakeholder)record, hashtable);
    return record;
  }


  /// <summary>A virtual method to save the current state of the record's parent relationships.</summary>
  /// <returns> An object containing data necessary to restore the relationships at a later time.</returns>
  public override object SaveParentState()
  {
    return new ProjectStakeholder.StakeholderParentState(this.ParentStakeholderId, this);
  }

  /// <summary>A virtual method to restore the current relationship state.</summary>
  /// <param name="state">The state returned by a call to SaveParentState.</param>
  public override void RestoreParentState(object state)
  {
    ProjectStakeholder.StakeholderParentState parentState = state as ProjectStakeholder.StakeholderParentState;
    if (parentState != null)
    {
      parentState.RestoreState(this);
    }
    else
    {
      base.RestoreParentState(state);
    }
  }

  /// <summary>A static method returning a record selected by primary key.</summary>
  /// <param name="database">The database containing the data to be selected.</param>
  /// <param name="key">The record primary key.</param>
  /// <returns>The corresponding record or null if there is no match.</returns>
  public static ProjectStakeholder FindById(DataSetBase database, System.Guid key)
  {
    return (ProjectStakeholder)database.ProjectStakeholderTable[key];
  }

  /// <summary>A static method that fills a list with all of the table's records that satisfy the specified criteria.</summary>
  /// <param name="database">The database containing the data to be selected.</param>
  /// <param name="criteria">An object providing the selection criteria.</param>
  /// <returns>The selected records in an array list.</returns>
  public static System.Collections.ArrayList FindByCriteria(DataSetBase database, RecordSelectCriteria criteria)
  {
    return database.ProjectStakeholderTable.Select(criteria);
  }

  /// <summary>A static method returning the row's identifier value.</summary>
  /// <param name="row">The row to be read.</param>
  /// <remarks>DBNull values are returned as null.</remarks>
  public static object ReadColumn(DataRow row)
  {
    object field = row[StringDecoder.DecodeString("\t.;1?256>?(\u0013>")];
    return field is DBNull ? null : field;
  }

  /// <summary>A static method returning the row's identifier value in the version indicated by rowVersion.</summary>
  /// <param name="row">The row to be read.</param>
  /// <param name="rowVersion">The desired version of the row data.</param>
  /// <remarks>DBNull values are returned as null.</remarks>
  public static object ReadColumnVersion(DataRow row, DataRowVersion rowVersion)
  {
    object field = row[StringDecoder.DecodeString("\t.;1?256>?(\u0013>"), rowVersion];
    return field is DBNull ? null : field;
  }

  /// <summary>A virtual function required to return whether another record could be its parent.</summary>
  public override bool HasPotentialParentInCollection()
  {
    return RecordBase.IsGuidDefined(this.ParentStakeholderId);
  }

  /// <summary>A method that copies child relationships.</summary>
  /// <param name="record">The copied record information is returned here.</param>
  /// <param name="hashtable">A table of records that have already been copied.</param>
  private void InitializeChildRelationships(ProjectStakeholder record, System.Collections.Hashtable hashtable)
  {
    // copy the ChildStakeholders relationships
    PlannerDatabase database = this.Database;
    if (database != null)
    {
      RecordSelectCriteria criteria = new RecordSelectCriteria(true);
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, this.RecordId);
      string graphKey;
      ProjectStakeholder instance;
      foreach (ProjectStakeholder child in database.ProjectStakeholderTable.Select(criteria))
      {
        graphKey = StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>");
        instance = (ProjectStakeholder)base.CopyDeep(child, graphKey, hashtable);
        if (instance != null)
        {
          instance.ParentStakeholderId = record.StakeholderId;
        }
      }
    }
  }

  #region Internal

  /// <summary>A virtual method providing base record expansion support.</summary>
  /// <param name="expanded">A flag indicating whether or not the record has been expanded.</param>
  public override void SetExpansionState(bool expanded)
  {
    this.IsExpanded = expanded;
  }

  /// <summary>A virtual method providing base record expansion support.</summary>
  public override bool GetExpansionState()
  {
    return this.IsExpanded;
  }

  /// <summary>A virtual method called by location actions to propagate its values to another record.</summary>
  /// <param name="record">The record whose values are taken over.</param>
  public override void PropagateValues(RecordBase record)
  {
    ProjectStakeholder typedRecord = record as ProjectStakeholder;
    if (typedRecord == null)
    {
      return;
    }
    if (!this.ProjectId.Equals(typedRecord.ProjectId))
    {
      this.ProjectId = typedRecord.ProjectId;
    }
  }

  /// <summary>A virtual method called by location actions to propagate the values of another record when it is added to a collection.</summary>
  /// <param name="record">The the record with the property values that should be propagated to this record.</param>
  public override void PropagateRelatedProperties(RecordBase record)
  {
    if (record != null)
    {
      this.ProjectId = ((ProjectStakeholder)record).ProjectId;
    }
  }

  /// <summary>A virtual method to return a default action item priority for child record.</summary>
  public override int GetPriority()
  {
    return this.Priority;
  }

  /// <summary>A virtual method to return the child records of this record.</summary>
  /// <returns>An array list of child records.</returns>
  public override System.Collections.ArrayList GetChildRecords()
  {
    if (this.DatabaseTable != null)
    {
      // select all child records
      RecordSelectCriteria criteria = new RecordSelectCriteria(true);
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, this.StakeholderId);
      return this.DatabaseTable.SelectBase(criteria);
    }
    return base.GetChildRecords();
  }

  /// <summary>A protected virtual method to establish the record's database table reference.</summary>
  protected override void InitializeDatabaseTable()
  {
    DataSet dataSet = this.DataSet;
    if (dataSet != null)
    {
      PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
      if (database != null)
      {
        this.SetDatabaseTable(database.ProjectStakeholderTable);
      }
    }
  }

  /// <summary>An overridable method called when assigning the ParentRecord property.</summary>
  /// <remarks>Takes over the parent's values after the base handling.</remarks>
  protected override void ParentChanged()
  {
    base.ParentChanged();
    ProjectStakeholder parent = (ProjectStakeholder)this.ParentRecord;
    if (parent != null)
    {
      this.PropagateValues(parent);
    }
  }

  /// <summary>A virtual method to obtain the record selection criteria for prioritization.</summary>
  /// <remarks>The criteria are: ProjectId = this.ProjectId AND ParentStakeholderId = this.ParentStakeholderId.</remarks>
  protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
  {
    RecordSelectCriteria criteria = new RecordSelectCriteria(true);
    criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, this.ProjectId);
    criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, this.ParentStakeholderId);
    return criteria;
  }

  /// <summary>A virtual method to return the selection criteria used by the prioritization operations.</summary>
  /// <param name="relatedOnly">A flag indicating whether the parent condition is left out.</param>
  protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool relatedOnly)
  {
    RecordSelectCriteria criteria = new RecordSelectCriteria(true);
    criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, this.ProjectId);
    if (!relatedOnly)
    {
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, this.ParentStakeholderId);
    }
    return criteria;
  }

  #endregion

  #region Public

  /// <summary>The unique identifier for this instance.</summary>
  [RecurringCalendarEvent("RecordId")]
  public override object RecordId
  {
    get
    {
      return this.StakeholderId;
    }
    set
    {
      this.StakeholderId = (System.Guid)value;
    }
  }


  /// <summary>A property giving access to the record's parent.</summary>
  /// <remarks>Use this property when the record already belongs to the hierarchy and its parent must change.</remarks>
  public virtual ProjectStakeholder ParentProjectStakeholder
  {
    get
    {
      return this.MasterParentStakeholder;
    }
    set
    {
      this.SetParent(value);
    }
  }


  /// <summary>A virtual property returning the parent record.</summary>
  public override RecordBase ParentRecord
  {
    get
    {
      return this.ParentProjectStakeholder;
    }
  }

  /// <summary>The unique identifier of this record's parent.</summary>
  public override object ParentId
  {
    get
    {
      return this.ParentStakeholderId;
    }
  }


  /// <summary>A property facilitating read-write operations on the records's type as an integer.</summary>
  [PropertyMapping("Type")]
  public virtual int TypeAsint
  {
    get
    {
      return (int)this.Type;
    }
    set
    {
      this.Type = (ProjectStakeholderType)value;
    }
  }


  /// <remarks>This method caches and returns the related record.</remarks>
  public virtual Project3 MasterProject
  {
    get
    {
      object currentValue = this.ProjectId;
      if (m_masterProject != null)
      {
        // if database key matches cache return it
        if (currentValue != null && currentValue.Equals(m_masterProjectId))
        {
          return m_masterProject;
        }
        m_masterProject = null;
        m_masterProjectId = currentValue;
      }
      // if the database query is possible get a value
      PlannerDatabase database = this.Database;
      if (database != null)
      {
        m_masterProject = (Project3)database.ProjectTable[currentValue];
        m_masterProjectId = currentValue;
      }
      return m_masterProject;
    }
  }


  /// <remarks>This method caches and returns the related record.</remarks>
  public virtual ProjectStakeholder MasterParentStakeholder
  {
    get
    {
      object currentValue = this.ParentStakeholderId;
      if (m_masterParentStakeholder != null)
      {
        // if database key matches cache return it
        if (currentValue != null && currentValue.Equals(m_masterParentStakeholderId))
        {
          return m_masterParentStakeholder;
        }
        m_masterParentStakeholder = null;
        m_masterParentStakeholderId = currentValue;
      }
      // if the database query is possible get a value
      PlannerDatabase database = this.Database;
      if (database != null)
      {
        m_masterParentStakeholder = (ProjectStakeholder)database.ProjectStakeholderTable[currentValue];
        m_masterParentStakeholderId = currentValue;
      }
      return m_masterParentStakeholder;
    }
  }


  /// <remarks>This method caches and returns the collection of related records.</remarks>
  public virtual StakeholderChildCollection ChildStakeholders
  {
    get
    {
      if (m_childStakeholders == null)
      {
        m_childStakeholders = this.CreateChildStakeholdersCollection();
      }
      return m_childStakeholders;
    }
  }

  /// <summary>A virtual method to return an instance of StakeholderChildCollection.</summary>
  /// <returns>The new instance.</returns>
  protected virtual StakeholderChildCollection CreateChildStakeholdersCollection()
  {
    return new StakeholderChildCollection(this);
  }


  /// <summary>A property object combining the record's title and expansion state.</summary>
  [PropertyMapping("Title")]
  public virtual StakeholderExpansionItem NameLevelExpansionCombo
  {
    get
    {
      return new StakeholderExpansionItem(this);
    }
    set
    {
      if (value != null)
      {
        this.Title = value.Name;
        this.IsExpanded = value.IsExpanded;
      }
      else
      {
        this.Title = string.Empty;
        this.IsExpanded = true;
      }
    }
  }

  /// <summary>The unique identifier for the record's table in the database.</summary>
  public override int RecordType
  {
    get
    {
      return 8;
    }
  }

  /// <summary>The unique identifier for the record's table in the database.</summary>
  public static int RecordTypeCode()
  {
    return 8;
  }


  /// <summary>The collection in which this record is contained, or null.</summary>
  public virtual StakeholderCollectionView Collection
  {
    get
    {
      return (StakeholderCollectionView)this.ParentCollection;
    }
    set
    {
      this.ParentCollection = value;
    }
  }

  /// <summary>A read-only property returning the database to which this record belongs.</summary>
  public virtual PlannerDatabase Database
  {
    get
    {
      return (PlannerDatabase)this.DatabaseBase;
    }
  }

  /// <summary>A read-only property returning an instance of a class defining the record's prioritization property and method.</summary>
  public override IRecordPrioritizer RecordPrioritizer
  {
    get
    {
      StakeholderPrioritizer prioritizer = new StakeholderPrioritizer();
      return prioritizer;
    }
  }

  /// <summary>A read-only property returning the display name of the record's record type.</summary>
  public override string RecordTypeDisplayName
  {
    get
    {
      return VTriResources.GetString(StringId.ProjectStakeholderRecordType);
    }
  }


  /// <summary>A read-only property returning the display name of the record.</summary>
  public override string RecordDisplayName
  {
    get
    {
      return this.NameLevelExpansionCombo.Name;
    }
  }

  #endregion

  public class StakeholderStateMarker
  {
    public StakeholderStateMarker()
    {
    }
  }

  /// <summary>A nested helper class for preserving a ProjectStakeholder's parent state.</summary>
  public partial class StakeholderParentState : ParentStateBase
  {
    /// <summary>A constructor of the nested helper class.</summary>
    /// <param name="baseParent">The returned object from a call to the base record's SaveParentState().</param>
    /// <param name="record">The record whose parent state is to be saved.</param>
    public StakeholderParentState(object baseParent, ProjectStakeholder record) : base(baseParent)
    {
      this.SaveState(record);
    }

    /// <summary>A virtual method saving the current state of the record's relationships.</summary>
    /// <param name="record">The record whose parent state is to be saved.</param>
    public virtual void SaveState(ProjectStakeholder record)
    {
      base.BaseParentState = record.ParentStakeholderId;
      this.m_projectId = record.ProjectId;
    }

    /// <summary>A virtual method restoring a previous state of the record's relationships.</summary>
    /// <param name="record">The record whose parent state is to be restored.</param>
    public virtual void RestoreState(ProjectStakeholder record)
    {
      record.ParentStakeholderId = (System.Guid)base.BaseParentState;
      record.ProjectId = this.m_projectId;
    }
  }

  /// <summary>A nested class providing support for controlling record prioritization.</summary>
  protected class StakeholderPrioritizer : RecordPrioritizerBase
  {
    /// <summary>A constructor of the nested prioritizer class.</summary>
    public StakeholderPrioritizer()
    {
    }

    /// <summary>A virtual function required to return whether two records of the same derived type are related.</summary>
    /// <param name="lhs">The first record.</param>
    /// <param name="rhs">The second record.</param>
    /// <returns>True if related, and false if not.</returns>
    public override bool AreRelated(RecordBase lhs, RecordBase rhs)
    {
      ProjectStakeholder prioritizable1 = lhs as ProjectStakeholder;
      ProjectStakeholder prioritizable2 = rhs as ProjectStakeholder;
      if (prioritizable1 == null || prioritizable2 == null)
      {
        return false;
      }
      if (!prioritizable1.ProjectId.Equals(prioritizable2.ProjectId))
      {
        return false;
      }
      if (!prioritizable1.ParentStakeholderId.Equals(prioritizable2.ParentStakeholderId))
      {
        return false;
      }
      return true;
    }

    /// <summary>A virtual function to get selection criteria for loading related records.</summary>
    /// <param name="item">The record for which related records are to be found.</param>
    /// <returns>The selection criteria object to be used to find the related records in the database.</returns>
    protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase item)
    {
      return ((ProjectStakeholder)item).GetPrioritizationRelatedRecordCriteria();
    }

    /// <summary>An overriden method to get selection criteria for queries performed by prioritization methods.</summary>
    /// <param name="record">The record for which the criteria are obtained.</param>
    /// <param name="relatedOnly">A flag indicating whether the parent condition is left out.</param>
    public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool relatedOnly)
    {
      return ((ProjectStakeholder)record).GetPrioritizationSelectCriteria(relatedOnly);
    }
  }

  /// <summary>A nested collection class holding the child records of a record.</summary>
  public partial class StakeholderChildCollection : RecordCollectionBase
  {
    /// <summary>A constructor that is a member of the nested collection class.</summary>
    /// <param name="parent">The record whose child records are to be contained in this collection.</param>
    public StakeholderChildCollection(ProjectStakeholder parent)
    {
      Database = parent.Database;
      m_parentProjectStakeholder = parent;
    }

    /// <summary>A virtual method that returns the criteria for selecting the child records.</summary>
    /// <returns>The selection criteria object used to select the child records from the database.</returns>
    public override RecordSelectCriteria GetSelectCriteria()
    {
      RecordSelectCriteria criteria = new RecordSelectCriteria(true);
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), RecordFilterOperator.Equal, ((RecordBase)m_parentProjectStakeholder).RecordId);
      return criteria;
    }

    /// <summary>A virtual method that provides access to the proper database table.</summary>
    /// <returns>A reference to the database table.</returns>
    public override IRecordTable GetTable()
    {
      return Database.ProjectStakeholderTable;
    }

    /// <summary>A virtual method to cause the specified record to be added to the specified parent.</summary>
    /// <param name="record">The record being added.</param>
    protected override void AssociateRecord(GridRecord record)
    {
      ProjectStakeholder derivedRecord = (ProjectStakeholder)record;
      derivedRecord.ParentStakeholderId = m_parentProjectStakeholder.StakeholderId;
      this.InvalidateCache();
    }
  }
}
