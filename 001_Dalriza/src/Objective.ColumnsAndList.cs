/*
 * Binds the Objective record to the project objectives table of a PlannerDatabase and exposes its
 * columns as typed properties, each turning DBNull into a default: an empty string, true, or
 * 100000 for Priority. MasterProject and MasterParentObjective cache the record they load and keep
 * it only while the stored id still equals the key it was loaded for. ChildObjectives keeps one
 * collection, and ChildObjectiveCollection adds a filter on this objective's RecordId to every
 * query it runs. ObjectiveList is a data view whose named select criteria are replaced by the
 * FilterOn methods, each followed by Refresh.
 */
#region Using

using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#endregion

public partial class Objective
{

 /// <summary>
 /// Saved state of type ObjectiveParentState restores itself onto this record; any other object,
 /// null included, goes to the base implementation.
 /// </summary>
 public override void RestoreParentState(System.Object saveState)
 {
  ObjectiveParentState saveData = saveState as ObjectiveParentState;

  if (saveData != null)
  {
   saveData.RestoreState(this);
  }
  else
  {
   base.RestoreParentState(saveState);
  }
 }


 /// <summary>
 /// Runs the criteria against the objectives table and turns the selected rows into an array typed
 /// as Objective.
 /// </summary>
 public static Objective[] GetObjectivesByCriteria(DataSetBase database, Dalriza.Record.RecordSelectCriteria selectCriteria)
 {
  return (Objective[]) database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select(selectCriteria).ToArray(typeof(Objective));
 }

 /// <summary>
 /// Property metadata comes from the objectives table reached through this record's Database, so
 /// the record must be attached to a database; GetProperties does the same for several names.
 /// </summary>
 public override PropertyInfo GetProperty(System.String propertyName)
 {
  PlannerDatabase database = this.Database;

  return database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).GetPropertyInfo(propertyName);
 }

 public override PropertyInfo[] GetProperties(params System.String[] propertyNames)
 {
  PlannerDatabase database = this.Database;

  return database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).GetPropertyInfo(propertyNames);
 }

 /// <summary>
 /// Reads one column, whose name is decoded at runtime, from a raw row and maps DBNull to null; the
 /// overload below reads the requested DataRowVersion instead of the row's default version.
 /// </summary>
 public static System.Object ReadNullableValue(DataRow row)
 {
  object fieldValue = row[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }

 public static System.Object ReadNullableValue(DataRow row, DataRowVersion version)
 {
  object fieldValue = row[StringDecoder.DecodeString("\u001580?9.3,?\u0013>"), version];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }




 /// <summary>
 /// The owning PlannerDatabase is read from the DataSet's extended properties under a decoded key.
 /// If there is no DataSet or no such entry, no table is set.
 /// </summary>
 protected override void InitializeDatabaseTable()
 {
  DataSet dataSet = this.DataSet;

  if (dataSet != null)
  {
   PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];

   if (database != null)
   {
    this.SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable));
   }
  }
 }

 /// <summary>
 /// Puts two filters in one criteria object, the project field against this ProjectId and the
 /// parent field against ParentObjectiveId, both with the same decoded second argument.
 /// </summary>
 protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
 {
  Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);

  selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), this.ProjectId);
  selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), StringDecoder.DecodeString("g"), this.ParentObjectiveId);

  return selectCriteria;
 }



 public override object ParentId
 {
  get { return this.ParentObjectiveId; }
 }
 
 
 /// <summary>
 /// Column 2; DBNull reads as an empty string, so a missing title and an empty one look the same to
 /// callers.
 /// </summary>
 [PropertyMapping("Title")]
 [FieldMapping("Title")]
 public virtual System.String Title
 {
  get
  {
   object fieldValue = this[2];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[2] = value; }
 }

 [FieldMapping("Description")]
 [PropertyMapping("Description")]
 public virtual System.String Description
 {
  get
  {
   object fieldValue = this[3];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[3] = value; }
 }

 
 /// <summary>
 /// Column 4; DBNull reads as 100000 and stored values are capped there: a stored 250000 reads as
 /// 100000, a stored 42 as 42. The setter stores the value without capping it.
 /// </summary>
 [FieldMapping("Priority")]
 [PropertyMapping("Priority")]
 public virtual System.Int32 Priority
 {
  get
  {
   object fieldValue = this[4];

   if (fieldValue is System.DBNull)
   {
    return 100000;
   }

   return System.Math.Min((System.Int32)fieldValue, 100000) ;
  }
  set { this[4] = value; }
 }


 [FieldMapping("Criteria")]
 [PropertyMapping("Criteria")]
 public virtual System.String Criteria
 {
  get
  {
   object fieldValue = this[5];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[5] = value; }
 }

 [PropertyMapping("Stakeholders")]
 [FieldMapping("Stakeholders")]
 public virtual System.String Stakeholders
 {
  get
  {
   object fieldValue = this[6];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[6] = value; }
 }


 /// <summary>
 /// Column 8; DBNull reads as true, so a row with no value counts as expanded.
 /// </summary>
 [FieldMapping("IsExpanded")]
 [PropertyMapping("IsExpanded")]
 public virtual System.Boolean IsExpanded
 {
  get
  {
   object fieldValue = this[8];

   if (fieldValue is System.DBNull)
   {
    return true;
   }

   return (System.Boolean)fieldValue;
  }
  set { this[8] = value; }
 }
 
 
 /// <summary>
 /// The cached project is reused only while ProjectId is non-null and equals the key it was loaded
 /// for. A changed or null id clears the cache and reads the projects table again. With no Database
 /// the result is null. Example: loaded for project A, then ProjectId set to B, the next read
 /// fetches B and stores B as the key.
 /// </summary>
 public virtual Project3 MasterProject
 {
  get 
  {
   System.Object fieldValue = this.ProjectId;
		
   if (this.masterProjectCache != null)
   {
    if (fieldValue != null && fieldValue.Equals(this.masterProjectKey))
    {
     return this.masterProjectCache;
    }
    else
    {
     this.masterProjectCache = null;
     this.masterProjectKey = fieldValue;
    }
   }

   PlannerDatabase database = (PlannerDatabase)this.Database;

   if (database != null)
   {
    this.masterProjectCache = (Project3) database.TableOf(DataSetBase.RecordType.ProjectsTable)[fieldValue];
    this.masterProjectKey = fieldValue;
   }

   return this.masterProjectCache;
  }
 }
 
 /// <summary>
 /// Follows the MasterProject caching rule, keyed on ParentObjectiveId and read from the objectives
 /// table. With a null parent id the cache is never reused, so every read looks the table up again.
 /// </summary>
 public virtual Objective MasterParentObjective
 {
  get 
  {
   System.Object fieldValue2 = this.ParentObjectiveId;
		
   if (this.masterParentObjectiveCache != null)
   {
    if (fieldValue2 != null && fieldValue2.Equals(this.masterParentObjectiveKey))
    {
     return this.masterParentObjectiveCache;
    }
    else
    {
     this.masterParentObjectiveCache = null;
     this.masterParentObjectiveKey = fieldValue2;
    }
   }

   PlannerDatabase database = (PlannerDatabase)this.Database;

   if (database != null)
   {
    this.masterParentObjectiveCache = (Objective) database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable)[fieldValue2];
    this.masterParentObjectiveKey = fieldValue2;
   }
   
   return this.masterParentObjectiveCache;
  }
 }
 

 /// <summary>
 /// Built by CreateChildObjectivesCollection on first read and reused after that; nothing here
 /// clears it.
 /// </summary>
 public virtual ChildObjectiveCollection ChildObjectives
 {
  get
  {
   if (this.childObjectivesCache == null)
   {
    this.childObjectivesCache = this.CreateChildObjectivesCollection();
   }

   return this.childObjectivesCache;
  }
 }
 


 /// <summary>
 /// Each read wraps this record in a new NameLevelExpansion. Assigning null restores the values the
 /// getters report for DBNull: an empty Title and IsExpanded true.
 /// </summary>
 [PropertyMapping("Title")]
 public virtual NameLevelExpansion NameLevelExpansionCombo
 {
  get 
  { 
   return new NameLevelExpansion(this);
  }
  set 
  {
   if (value != null)
   {
    this.Title      = value.Name;
    this.IsExpanded = value.IsExpanded;
   }
   else
   {
    this.Title      = string.Empty;
    this.IsExpanded = true;
   }
  }
 }



 public override int RecordType
 {
  get { return 4; }
 }

 /// <summary>
 /// Static and declared new, so it hides the base member instead of overriding it; it returns the
 /// same value as RecordType.
 /// </summary>
 public new static int IsDetailsEnabled { get { return 4; } }

 public virtual ObjectiveList Collection
 {
  get { return (ObjectiveList) base.ParentCollection; }
  set { base.ParentCollection = value; }
 }
 
 public virtual PlannerDatabase Database
 {
  get { return (PlannerDatabase) base.DatabaseBase; }
 }

 #region RecordPrioritizer

 /// <summary>
 /// Every read creates a new ObjectivePrioritizer, so callers never share one instance.
 /// </summary>
 public override IRecordPrioritizer RecordPrioritizer
 {
  get 
  {
   ObjectivePrioritizer recordPrioritizer	= new ObjectivePrioritizer();

   return recordPrioritizer;
  }
 }
 #endregion


 protected partial class ObjectivePrioritizer
 {
  public ObjectivePrioritizer()
  {
  }
 }

 public partial class ChildObjectiveCollection : RecordCollectionBase
 {
  /// <summary>
  /// The database and the filter matching the parent field against the parent's RecordId are both
  /// fixed here, for the life of the collection.
  /// </summary>
  public ChildObjectiveCollection(Objective parentObjective)
  {
   this.database = parentObjective.Database;
   this.parentObjective = parentObjective;
   this.parentCriteria = new Dalriza.Record.RecordSelectCriteria(true);
   this.parentCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), StringDecoder.DecodeString("g"), this.parentObjective.RecordId);
  }

  /// <summary>
  /// Puts the caller's criteria and the parent filter into one new criteria object, so only this
  /// parent's children can match.
  /// </summary>
  public Objective[] FindObjectives(Dalriza.Record.RecordSelectCriteria selectCriteria)
  {
   Dalriza.Record.RecordSelectCriteria combinedCriteria = new Dalriza.Record.RecordSelectCriteria(true);

   combinedCriteria.AddCriteria(selectCriteria);
   combinedCriteria.AddCriteria(this.parentCriteria);

   return (Objective[]) this.database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).Select(combinedCriteria).ToArray(typeof(Objective));
  }

  /// <summary>
  /// CheckCache runs before the index lookup; a record that is not in the collection is ignored.
  /// </summary>
  public void RemoveObjective(Objective objective)
  {
   this.CheckCache();

   int index = this.IndexOfRecord(objective);

   if (index >= 0)
   {
    this.RemoveAt(index);
   }
  }

  /// <summary>
  /// Searches without calling CheckCache first; returns false when the record is not found.
  /// </summary>
  public bool ContainsObjective(Objective objective)
  {
   return this.IndexOfRecord(objective) >= 0;
  }

  /// <summary>
  /// Invalidates the cache after AssociateRecord, so later reads do not use the old contents.
  /// </summary>
  public void AddObjective(Objective objective)
  {
   this.AssociateRecord(objective);
   this.InvalidateCache();
  }
 }
}

public partial class ObjectiveList : DataViewRecordList
{
 /// <summary>
 /// The database field is set before InitializeList and Initialize run, so DatabaseBase and
 /// DatabaseTable already return it during setup.
 /// </summary>
 public ObjectiveList(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria customSelectCriteria)
 {
  this.database = database;
  database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable).InitializeList(this, customSelectCriteria);

  this.Initialize();
 }

 /// <summary>
 /// Removes the criteria named ProjectId before adding a new one, so repeated calls replace the
 /// filter and do not stack. A null id leaves the list with no project filter. Example:
 /// FilterOnProjectId(A) then FilterOnProjectId(null) ends with no project filter and a null
 /// DefaultProjectId.
 /// </summary>
 public virtual void FilterOnProjectId(System.Object projectId)
 {
  this.RemoveSelectCriteria("ProjectId");

  if (projectId != null)
  {
   Dalriza.Record.RecordSelectCriteria objectiveSelectCriteria = new Dalriza.Record.RecordSelectCriteria("ProjectId", true);

   objectiveSelectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), projectId); 

   this.AddSelectCriteria(objectiveSelectCriteria);
  }

  this.DefaultProjectId = projectId;

  this.Refresh();
 }

 /// <summary>
 /// Follows the same pattern with a criteria name decoded at runtime; removal and creation use the
 /// same decoded name, so the old filter is replaced.
 /// </summary>
 public virtual void FilterOnParentObjectiveId(System.Object parentObjectiveId)
 {
  this.RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\u001580?9.3,?\u0013>"));

  if (parentObjectiveId != null)
  {
   Dalriza.Record.RecordSelectCriteria objectiveSelectCriteria = new Dalriza.Record.RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\u001580?9.3,?\u0013>"), true);

   objectiveSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), StringDecoder.DecodeString("g"), parentObjectiveId); 

   this.AddSelectCriteria(objectiveSelectCriteria);
  }

  this.DefaultParentObjectiveId = parentObjectiveId;

  this.Refresh();
 }

 public override System.String GetNameLevelExpansionColumn()
 {
  return StringDecoder.DecodeString("\u000E3.6?");
 }

 protected override System.Type GetRecordComponentType()
 {
  return typeof(Objective);
 }

 public override System.Boolean HasNameLevelExpansionColumn
 {
  get { return true; }
 }

 public override System.Boolean SupportsParentChildRelationships
 {
  get{ return true; }
 }

 /// <summary>
 /// Holds the last id given to FilterOnProjectId, null included; setting it directly does not
 /// change the filter.
 /// </summary>
 public virtual object DefaultProjectId
 {
  get { return this.defaultProjectId; }
  set { this.defaultProjectId = value; }
 }

 public virtual object DefaultParentObjectiveId
 {
  get { return this.defaultParentObjectiveId; }
  set { this.defaultParentObjectiveId = value; }
 }

 public virtual PlannerDatabase Database
 {
  get { return this.database; }
  set { this.database = value; }
 }

 public override IRecordDatabase DatabaseBase
 {
  get { return this.database; }
 }
 
 /// <summary>
 /// Looks the table up on every read through the database field, which the constructor sets.
 /// </summary>
 public override IRecordTable DatabaseTable
 {
  get { return this.database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable); }
 }
}
