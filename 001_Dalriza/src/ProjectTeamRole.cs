using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using Infragistics.Win;
using Dalriza.Record;
using Dalriza.Achieve;

/// <summary>A wrapper for records of the ProjectTeamRoleTable data table.</summary>
public partial class ProjectTeamRole : RecordBase
{

  /// <summary>A constructor for the ProjectTeamRole class.</summary>
  /// <param name="database">The data set containing the record's data table.</param>
  public ProjectTeamRole(DataSetBase database)
  {
    m_masterProject = null;
    m_masterParentRole = null;
    m_masterWorkResource = null;
    database.ProjectTeamRoleTable.InitializeRecord(this);
    if (!RecordBase.IsGuidDefined(this.RoleId))
    {
      this.RoleId = System.Guid.NewGuid();
    }
  }

  /// <summary>A copying constructor for the ProjectTeamRole class.</summary>
  /// <param name="record">The record whose data is to be copied.</param>
  /// <remarks>If the copy does not have a unique identifier, one is assigned.</remarks>
  public ProjectTeamRole(ProjectTeamRole record)
  {
    m_masterProject = null;
    m_masterParentRole = null;
    m_masterWorkResource = null;
    PlannerDatabase database = record.Database;
    if (database != null)
    {
      database.ProjectTeamRoleTable.DuplicateRecord(record, this);
      if (!RecordBase.IsGuidDefined(this.RoleId))
      {
        this.RoleId = System.Guid.NewGuid();
      }
    }
    else
    {
      throw new System.ArgumentException(VTriResources.GetString(StringId.CopyInvalidRecordSource));
    }
  }

  /// <summary>A constructor for the ProjectTeamRole class.</summary>
  /// <param name="row">The data row from which a record is to be constructed.</param>
  /// <remarks>If the record does not already have a valid unique identifier, one will be assigned.</remarks>
  public ProjectTeamRole(DataRow row) : base(row)
  {
    m_masterProject = null;
    m_masterParentRole = null;
    m_masterWorkResource = null;
    if (!RecordBase.IsGuidDefined(this.RoleId))
    {
      this.RoleId = System.Guid.NewGuid();
    }
  }

  /// <summary>A virtual method to create a copy of the record.</summary>
  /// <returns>The new copy.</returns>
  public override RecordBase CopyShallow()
  {
    ProjectTeamRole record = new ProjectTeamRole((ProjectTeamRole)this);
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
    this.InitializeChildRelationships((ProjectTeamRole)record, hashtable);
    return record;
  }


  /// <summary>A virtual method to save the current state of the record's parent relationships.</summary>
  /// <returns> An object containing data necessary to restore the relationships at a later time.</returns>
  public override object SaveParentState()
  {
    return new ProjectTeamRole.RoleParentState(this.ParentRoleId, this);
  }

  /// <summary>A virtual method to restore the current relationship state.</summary>
  /// <param name="state">The state returned by a call to SaveParentState.</param>
  public override void RestoreParentState(object state)
  {
    ProjectTeamRole.RoleParentState parentState = state as ProjectTeamRole.RoleParentState;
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
  public static ProjectTeamRole FindById(DataSetBase database, System.Guid key)
  {
    return (ProjectTeamRole)database.ProjectTeamRoleTable[key];
  }

  /// <summary>A static method that fills a list with all of the table's records that satisfy the specified criteria.</summary>
  /// <param name="database">The database containing the data to be selected.</param>
  /// <param name="criteria">An object providing the selection criteria.</param>
  /// <returns>The selected records in an array list.</returns>
  public static System.Collections.ArrayList FindByCriteria(DataSetBase database, RecordSelectCriteria criteria)
  {
    return database.ProjectTeamRoleTable.Select(criteria);
  }

  /// <summary>A static method returning the row's identifier value.</summary>
  /// <param name="row">The row to be read.</param>
  /// <remarks>DBNull values are returned as null.</remarks>
  public static object ReadColumn(DataRow row)
  {
    object field = row[StringDecoder.DecodeString("\u000856?\u0013>")];
    return field is DBNull ? null : field;
  }

  /// <summary>A static method returning the row's identifier value in the version indicated by rowVersion.</summary>
  /// <param name="row">The row to be read.</param>
  /// <param name="rowVersion">The desired version of the row data.</param>
  /// <remarks>DBNull values are returned as null.</remarks>
  public static object ReadColumnVersion(DataRow row, DataRowVersion rowVersion)
  {
    object field = row[StringDecoder.DecodeString("\u000856?\u0013>"), rowVersion];
    return field is DBNull ? null : field;
  }

  /// <summary>A virtual function required to return whether another record could be its parent.</summary>
  public override bool HasPotentialParentInCollection()
  {
    return RecordBase.IsGuidDefined(this.ParentRoleId);
  }

  /// <summary>A method that copies child relationships.</summary>
  /// <param name="record">The copied record information is returned here.</param>
  /// <param name="hashtable">A table of records that have already been copied.</param>
  private void InitializeChildRelationships(ProjectTeamRole record, System.Collections.Hashtable hashtable)
  {
    // copy the ChildRoles relationships
    PlannerDatabase database = this.Database;
    if (database != null)
    {
      RecordSelectCriteria criteria = new RecordSelectCriteria(true);
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, this.RecordId);
      string graphKey;
      ProjectTeamRole instance;
      foreach (ProjectTeamRole child in database.ProjectTeamRoleTable.Select(criteria))
      {
        graphKey = StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>");
        instance = (ProjectTeamRole)base.CopyDeep(child, graphKey, hashtable);
        if (instance != null)
        {
          instance.ParentRoleId = record.RoleId;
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
    ProjectTeamRole typedRecord = record as ProjectTeamRole;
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
      this.ProjectId = ((ProjectTeamRole)record).ProjectId;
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
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, this.RoleId);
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
        this.SetDatabaseTable(database.ProjectTeamRoleTable);
      }
    }
  }

  /// <summary>An overridable method called when assigning the ParentRecord property.</summary>
  /// <remarks>Takes over the parent's values after the base handling.</remarks>
  protected override void ParentChanged()
  {
    base.ParentChanged();
    ProjectTeamRole parent = (ProjectTeamRole)this.ParentRecord;
    if (parent != null)
    {
      this.PropagateValues(parent);
    }
  }

  /// <summary>A virtual method to obtain the record selection criteria for prioritization.</summary>
  /// <remarks>The criteria are: ProjectId = this.ProjectId AND ParentRoleId = this.ParentRoleId.</remarks>
  protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
  {
    RecordSelectCriteria criteria = new RecordSelectCriteria(true);
    criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, this.ProjectId);
    criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, this.ParentRoleId);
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
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, this.ParentRoleId);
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
      return this.RoleId;
    }
    set
    {
      this.RoleId = (System.Guid)value;
    }
  }


  /// <summary>A property giving access to the record's parent.</summary>
  /// <remarks>Use this property when the record already belongs to the hierarchy and its parent must change.</remarks>
  public virtual ProjectTeamRole ParentProjectTeamRole
  {
    get
    {
      return this.MasterParentRole;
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
      return this.ParentProjectTeamRole;
    }
  }

  /// <summary>The unique identifier of this record's parent.</summary>
  public override object ParentId
  {
    get
    {
      return this.ParentRoleId;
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
      this.Type = (TeamRoleType)value;
    }
  }


  /// <remarks>This method caches and returns the related record.</remarks>
  public virtual Project3 Project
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
  public virtual ProjectTeamRole MasterParentRole
  {
    get
    {
      object currentValue = this.ParentRoleId;
      if (m_masterParentRole != null)
      {
        // if database key matches cache return it
        if (currentValue != null && currentValue.Equals(m_masterParentRoleId))
        {
          return m_masterParentRole;
        }
        m_masterParentRole = null;
        m_masterParentRoleId = currentValue;
      }
      // if the database query is possible get a value
      PlannerDatabase database = this.Database;
      if (database != null)
      {
        m_masterParentRole = (ProjectTeamRole)database.ProjectTeamRoleTable[currentValue];
        m_masterParentRoleId = currentValue;
      }
      return m_masterParentRole;
    }
  }


  /// <remarks>This method caches and returns the related record.</remarks>
  public virtual Resource2 WorkResource
  {
    get
    {
      object currentValue = this.WorkResourceId;
      if (m_masterWorkResource != null)
      {
        // if database key matches cache return it
        if (currentValue != null && currentValue.Equals(m_masterWorkResourceId))
        {
          return m_masterWorkResource;
        }
        m_masterWorkResource = null;
        m_masterWorkResourceId = currentValue;
      }
      // if the database query is possible get a value
      PlannerDatabase database = this.Database;
      if (database != null)
      {
        m_masterWorkResource = (Resource2)database.WorkResourceTable[currentValue];
        m_masterWorkResourceId = currentValue;
      }
      return m_masterWorkResource;
    }
  }


  /// <remarks>This method caches and returns the collection of related records.</remarks>
  public virtual RoleChildCollection ChildRoles
  {
    get
    {
      if (m_childRoles == null)
      {
        m_childRoles = this.CreateChildRolesCollection();
      }
      return m_childRoles;
    }
  }

  /// <summary>A virtual method to return an instance of RoleChildCollection.</summary>
  /// <returns>The new instance.</returns>
  protected virtual RoleChildCollection CreateChildRolesCollection()
  {
    return new RoleChildCollection(this);
  }


  /// <summary>A property object combining the record's title and expansion state.</summary>
  [PropertyMapping("Title")]
  public virtual RoleExpansionItem NameLevelExpansionCombo
  {
    get
    {
      return new RoleExpansionItem(this);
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
      return 12;
    }
  }

  /// <summary>The unique identifier for the record's table in the database.</summary>
  public static int RecordTypeCode()
  {
    return 12;
  }


  /// <summary>The collection in which this record is contained, or null.</summary>
  public virtual ProjectRecordList2 Collection
  {
    get
    {
      return (ProjectRecordList2)this.ParentCollection;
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
      RolePrioritizer prioritizer = new RolePrioritizer();
      return prioritizer;
    }
  }

  /// <summary>A read-only property returning the display name of the record's record type.</summary>
  public override string RecordTypeDisplayName
  {
    get
    {
      return VTriResources.GetString(StringId.ProjectTeamRoleRecordType);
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

  public class RoleStateMarker
  {
    public RoleStateMarker()
    {
    }
  }

  /// <summary>A nested helper class for preserving a ProjectTeamRole's parent state.</summary>
  public partial class RoleParentState : ParentStateBase
  {
    /// <summary>A constructor of the nested helper class.</summary>
    /// <param name="baseParent">The returned object from a call to the base record's SaveParentState().</param>
    /// <param name="record">The record whose parent state is to be saved.</param>
    public RoleParentState(object baseParent, ProjectTeamRole record) : base(baseParent)
    {
      this.SaveState(record);
    }

    /// <summary>A virtual method saving the current state of the record's relationships.</summary>
    /// <param name="record">The record whose parent state is to be saved.</param>
    public virtual void SaveState(ProjectTeamRole record)
    {
      base.BaseParentState = record.ParentRoleId;
      this.m_projectId = record.ProjectId;
    }

    /// <summary>A virtual method restoring a previous state of the record's relationships.</summary>
    /// <param name="record">The record whose parent state is to be restored.</param>
    public virtual void RestoreState(ProjectTeamRole record)
    {
      record.ParentRoleId = (System.Guid)base.BaseParentState;
      record.ProjectId = this.m_projectId;
    }
  }

  /// <summary>A nested class providing support for controlling record prioritization.</summary>
  protected class RolePrioritizer : RecordPrioritizerBase
  {
    /// <summary>A constructor of the nested prioritizer class.</summary>
    public RolePrioritizer()
    {
    }

    /// <summary>A virtual function required to return whether two records of the same derived type are related.</summary>
    /// <param name="lhs">The first record.</param>
    /// <param name="rhs">The second record.</param>
    /// <returns>True if related, and false if not.</returns>
    public override bool AreRelated(RecordBase lhs, RecordBase rhs)
    {
      ProjectTeamRole prioritizable1 = lhs as ProjectTeamRole;
      ProjectTeamRole prioritizable2 = rhs as ProjectTeamRole;
      if (prioritizable1 == null || prioritizable2 == null)
      {
        return false;
      }
      if (!prioritizable1.ProjectId.Equals(prioritizable2.ProjectId))
      {
        return false;
      }
      if (!prioritizable1.ParentRoleId.Equals(prioritizable2.ParentRoleId))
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
      return ((ProjectTeamRole)item).GetPrioritizationRelatedRecordCriteria();
    }

    /// <summary>An overriden method to get selection criteria for queries performed by prioritization methods.</summary>
    /// <param name="record">The record for which the criteria are obtained.</param>
    /// <param name="relatedOnly">A flag indicating whether the parent condition is left out.</param>
    public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool relatedOnly)
    {
      return ((ProjectTeamRole)record).GetPrioritizationSelectCriteria(relatedOnly);
    }
  }

  /// <summary>A nested collection class holding the child records of a record.</summary>
  public partial class RoleChildCollection : RecordCollectionBase
  {
    /// <summary>A constructor that is a member of the nested collection class.</summary>
    /// <param name="parent">The record whose child records are to be contained in this collection.</param>
    public RoleChildCollection(ProjectTeamRole parent)
    {
      Database = parent.Database;
      m_parentProjectTeamRole = parent;
    }

    /// <summary>A virtual method that returns the criteria for selecting the child records.</summary>
    /// <returns>The selection criteria object used to select the child records from the database.</returns>
    public override RecordSelectCriteria GetSelectCriteria()
    {
      RecordSelectCriteria criteria = new RecordSelectCriteria(true);
      criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000856?\u0013>"), RecordFilterOperator.Equal, ((RecordBase)m_parentProjectTeamRole).RecordId);
      return criteria;
    }

    /// <summary>A virtual method that provides access to the proper database table.</summary>
    /// <returns>A reference to the database table.</returns>
    public override IRecordTable GetTable()
    {
      return Database.ProjectTeamRoleTable;
    }

    /// <summary>A virtual method to cause the specified record to be added to the specified parent.</summary>
    /// <param name="record">The record being added.</param>
    protected override void AssociateRecord(GridRecord record)
    {
      ProjectTeamRole derivedRecord = (ProjectTeamRole)record;
      derivedRecord.ParentRoleId = m_parentProjectTeamRole.RoleId;
      this.InvalidateCache();
    }
  }
}
