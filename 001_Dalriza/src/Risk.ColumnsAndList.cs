/*
 * Binds the Risk record to the project risks table and exposes its columns as typed properties.
 * Text fields read DBNull as an empty string, Probability and Severity as 0, Priority as 100000
 * with stored values capped there, and IsExpanded as true. MasterProject and MasterParentRisk keep
 * a cached record only while its key still matches the stored id. ChildRisks keeps one collection
 * that filters on this risk's RecordId. RiskList is a data view whose project and parent filters
 * are named criteria, replaced on each call before Refresh.
 */
#region Using

using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#endregion

public partial class Risk
{


 /// <summary>
 /// The static finders need only a DataSetBase; this one indexes the risks table by id.
 /// </summary>
 public static Risk GetRiskById(DataSetBase database, System.Guid riskId)
 {
  return (Risk) database.TableOf(DataSetBase.RecordType.ProjectRisksTable)[riskId];
 }

 /// <summary>
 /// Selects with the given criteria and turns the rows into a Risk array.
 /// </summary>
 public static Risk[] GetRisksByCriteria(DataSetBase database, Dalriza.Record.RecordSelectCriteria selectCriteria)
 {
  return (Risk[]) database.TableOf(DataSetBase.RecordType.ProjectRisksTable).Select(selectCriteria).ToArray(typeof(Risk));
 }

 /// <summary>
 /// Metadata is looked up through this record's Database, so the record must be attached to a
 /// database first; GetProperties does the same for several names.
 /// </summary>
 public override PropertyInfo GetProperty(System.String propertyName)
 {
  PlannerDatabase database = this.Database;

  return database.TableOf(DataSetBase.RecordType.ProjectRisksTable).GetPropertyInfo(propertyName);
 }

 public override PropertyInfo[] GetProperties(params System.String[] propertyNames)
 {
  PlannerDatabase database = this.Database;

  return database.TableOf(DataSetBase.RecordType.ProjectRisksTable).GetPropertyInfo(propertyNames);
 }

 /// <summary>
 /// Returns one column, name decoded at runtime, with DBNull mapped to null; the second overload
 /// reads the requested DataRowVersion.
 /// </summary>
 public static System.Object ReadNullableValue(DataRow row)
 {
  object fieldValue = row[StringDecoder.DecodeString("\u00083)1\u0013>")];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }

 public static System.Object ReadNullableValue(DataRow row, DataRowVersion version)
 {
  object fieldValue = row[StringDecoder.DecodeString("\u00083)1\u0013>"), version];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }




 /// <summary>
 /// Finds the PlannerDatabase under a decoded key in the DataSet's extended properties and binds
 /// the risks table only if both are present.
 /// </summary>
 protected override void InitializeDatabaseTable()
 {
  DataSet dataSet = this.DataSet;

  if (dataSet != null)
  {
   PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];

   if (database != null)
   {
    this.SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectRisksTable));
   }
  }
 }

 /// <summary>
 /// Puts two filters in one criteria object: the project field against ProjectId and the parent
 /// field against ParentRiskId.
 /// </summary>
 protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
 {
  Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);

  selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), this.ProjectId);
  selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), StringDecoder.DecodeString("g"), this.ParentRiskId);

  return selectCriteria;
 }


 /// <summary>
 /// Backed by RiskId; the setter unboxes to Guid, so null or a value of another type throws.
 /// </summary>
 [RecurringCalendarEvent("RecordId")]
 public override object RecordId
 {
  get { return this.RiskId ; }
  set { this.RiskId  = (System.Guid)value; }
 }

 
 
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

 [PropertyMapping("Description")]
 [FieldMapping("Description")]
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

 [PropertyMapping("Owners")]
 [FieldMapping("Owners")]
 public virtual System.String Owners
 {
  get
  {
   object fieldValue = this[4];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[4] = value; }
 }

 /// <summary>
 /// Not capped, unlike Priority, and DBNull reads as 0, so a stored 0 cannot be told apart from an
 /// unset value; Severity below follows the same rule.
 /// </summary>
 [PropertyMapping("Probability")]
 [FieldMapping("Probability")]
 public virtual System.Int32 Probability
 {
  get
  {
   object fieldValue = this[5];

   if (fieldValue is System.DBNull)
   {
    return 0;
   }

   return (System.Int32)fieldValue;
  }
  set { this[5] = value; }
 }

 [PropertyMapping("Severity")]
 [FieldMapping("Severity")]
 public virtual System.Int32 Severity
 {
  get
  {
   object fieldValue = this[6];

   if (fieldValue is System.DBNull)
   {
    return 0;
   }

   return (System.Int32)fieldValue;
  }
  set { this[6] = value; }
 }

 /// <summary>
 /// Column 7; DBNull and stored values above 100000 both read as 100000, for example a stored
 /// 150000. The setter stores whatever it is given.
 /// </summary>
 [PropertyMapping("Priority")]
 [FieldMapping("Priority")]
 public virtual System.Int32 Priority
 {
  get
  {
   object fieldValue = this[7];

   if (fieldValue is System.DBNull)
   {
    return 100000;
   }

   return System.Math.Min((System.Int32)fieldValue, 100000) ;
  }
  set { this[7] = value; }
 }


 [PropertyMapping("Detection")]
 [FieldMapping("Detection")]
 public virtual System.String Detection
 {
  get
  {
   object fieldValue = this[8];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[8] = value; }
 }

 [FieldMapping("Prevention")]
 [PropertyMapping("Prevention")]
 public virtual System.String Prevention
 {
  get
  {
   object fieldValue = this[9];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[9] = value; }
 }

 [FieldMapping("Mitigation")]
 [PropertyMapping("Mitigation")]
 public virtual System.String Mitigation
 {
  get
  {
   object fieldValue = this[10];

   if (fieldValue is System.DBNull)
   {
    return string.Empty;
   }

   return (System.String)fieldValue;
  }
  set { this[10] = value; }
 }

 
 /// <summary>
 /// Column 12; DBNull reads as true.
 /// </summary>
 [PropertyMapping("IsExpanded")]
 [FieldMapping("IsExpanded")]
 public virtual System.Boolean IsExpanded
 {
  get
  {
   object fieldValue = this[12];

   if (fieldValue is System.DBNull)
   {
    return true;
   }

   return (System.Boolean)fieldValue;
  }
  set { this[12] = value; }
 }
 
 
 /// <summary>
 /// The cache is reused only while ProjectId is non-null and equals the stored key. A changed or
 /// null id clears it and reads the projects table again, and with no Database the result is null.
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
 /// Keyed on ParentRiskId and read from the risks table. For a risk with a null parent id the cache
 /// is never reused, so every read looks the table up again.
 /// </summary>
 public virtual Risk MasterParentRisk
 {
  get 
  {
   System.Object fieldValue2 = this.ParentRiskId;
		
   if (this.masterParentRiskCache != null)
   {
    if (fieldValue2 != null && fieldValue2.Equals(this.masterParentRiskKey))
    {
     return this.masterParentRiskCache;
    }
    else
    {
     this.masterParentRiskCache = null;
     this.masterParentRiskKey = fieldValue2;
    }
   }

   PlannerDatabase database = (PlannerDatabase)this.Database;

   if (database != null)
   {
    this.masterParentRiskCache = (Risk) database.TableOf(DataSetBase.RecordType.ProjectRisksTable)[fieldValue2];
    this.masterParentRiskKey = fieldValue2;
   }
   
   return this.masterParentRiskCache;
  }
 }
 

 /// <summary>
 /// Created by CreateChildRisksCollection on first read and kept after that.
 /// </summary>
 public virtual ChildRiskCollection ChildRisks
 {
  get
  {
   if (this.childRisksCache == null)
   {
    this.childRisksCache = this.CreateChildRisksCollection();
   }

   return this.childRisksCache;
  }
 }
 


 /// <summary>
 /// Each read makes a new wrapper. Assigning null resets Title to empty and IsExpanded to true, the
 /// same values the getters give for DBNull.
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




 /// <summary>
 /// Static and declared new, so it hides the base member instead of overriding it.
 /// </summary>
 public new static int IsDetailsEnabled { get { return 6; } }

 

 #region RecordPrioritizer

 /// <summary>
 /// Returns a new RiskPrioritizer on every read.
 /// </summary>
 public override IRecordPrioritizer RecordPrioritizer
 {
  get 
  {
   RiskPrioritizer recordPrioritizer	= new RiskPrioritizer();

   return recordPrioritizer;
  }
 }
 #endregion


 protected partial class RiskPrioritizer
 {
  public RiskPrioritizer()
  {
  }
 }

 public partial class ChildRiskCollection : RecordCollectionBase
 {
  /// <summary>
  /// The parent filter matches the parent field against this risk's RecordId at construction time,
  /// and the database is captured at the same moment.
  /// </summary>
  public ChildRiskCollection(Risk parentRisk)
  {
   this.database = parentRisk.Database;
   this.parentRisk = parentRisk;
   this.parentCriteria = new Dalriza.Record.RecordSelectCriteria(true);
   this.parentCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), StringDecoder.DecodeString("g"), this.parentRisk.RecordId);
  }

  /// <summary>
  /// Combines the caller's criteria with the parent filter, so only children of this risk can
  /// match.
  /// </summary>
  public Risk[] FindRisks(Dalriza.Record.RecordSelectCriteria selectCriteria)
  {
   Dalriza.Record.RecordSelectCriteria combinedCriteria = new Dalriza.Record.RecordSelectCriteria(true);

   combinedCriteria.AddCriteria(selectCriteria);
   combinedCriteria.AddCriteria(this.parentCriteria);

   return (Risk[]) this.database.TableOf(DataSetBase.RecordType.ProjectRisksTable).Select(combinedCriteria).ToArray(typeof(Risk));
  }

  /// <summary>
  /// CheckCache runs before the index lookup, and a risk that is not found is ignored.
  /// </summary>
  public void RemoveRisk(Risk risk)
  {
   this.CheckCache();

   int index = this.IndexOfRecord(risk);

   if (index >= 0)
   {
    this.RemoveAt(index);
   }
  }

  public bool ContainsRisk(Risk risk)
  {
   return this.IndexOfRecord(risk) >= 0;
  }

  /// <summary>
  /// AssociateRecord runs first, then the cache is invalidated so stale contents are not reused.
  /// </summary>
  public void AddRisk(Risk risk)
  {
   this.AssociateRecord(risk);
   this.InvalidateCache();
  }
 }
}

public partial class RiskList : DataViewRecordList
{
 /// <summary>
 /// The database is stored before InitializeList and Initialize run, so DatabaseTable and
 /// DatabaseBase return it during setup.
 /// </summary>
 public RiskList(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria customSelectCriteria)
 {
  this.database = database;
  database.TableOf(DataSetBase.RecordType.ProjectRisksTable).InitializeList(this, customSelectCriteria);

  this.Initialize();
 }

 /// <summary>
 /// Removes the criteria named ProjectId first, so each call replaces the project filter; a null id
 /// leaves the list with no project filter. The id becomes DefaultProjectId and the view is
 /// refreshed.
 /// </summary>
 public virtual void FilterOnProjectId(System.Object projectId)
 {
  this.RemoveSelectCriteria("ProjectId");

  if (projectId != null)
  {
   Dalriza.Record.RecordSelectCriteria riskSelectCriteria = new Dalriza.Record.RecordSelectCriteria("ProjectId", true);

   riskSelectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), projectId); 

   this.AddSelectCriteria(riskSelectCriteria);
  }

  this.DefaultProjectId = projectId;

  this.Refresh();
 }

 /// <summary>
 /// Removal and creation both use an empty string as the criteria name, so they refer to the same
 /// entry and the parent filter is replaced, not added again.
 /// </summary>
 public virtual void FilterOnParentRiskId(System.Object parentRiskId)
 {
  this.RemoveSelectCriteria("");

  if (parentRiskId != null)
  {
   Dalriza.Record.RecordSelectCriteria riskSelectCriteria = new Dalriza.Record.RecordSelectCriteria("", true);

   riskSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), StringDecoder.DecodeString("g"), parentRiskId); 

   this.AddSelectCriteria(riskSelectCriteria);
  }

  this.DefaultParentRiskId = parentRiskId;

  this.Refresh();
 }

 public override System.String GetNameLevelExpansionColumn()
 {
  return StringDecoder.DecodeString("\u000E3.6?");
 }

 protected override System.Type GetRecordComponentType()
 {
  return typeof(Risk);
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
 /// Holds the last id passed to FilterOnProjectId; setting it alone does not change the filter.
 /// </summary>
 public virtual object DefaultProjectId
 {
  get { return this.defaultProjectId; }
  set { this.defaultProjectId = value; }
 }

 public virtual object DefaultParentRiskId
 {
  get { return this.defaultParentRiskId; }
  set { this.defaultParentRiskId = value; }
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
 /// Looks the table up again on every read.
 /// </summary>
 public override IRecordTable DatabaseTable
 {
  get { return this.database.TableOf(DataSetBase.RecordType.ProjectRisksTable); }
 }
}
