/*
 * Binds the Stakeholder record to the stakeholders table, reached through the typed
 * database.Tables.Stakeholders accessor. Its columns are exposed with DBNull defaults: empty
 * strings, true for IsExpanded, 100000 for Priority and Other for Type. Type is stored as an
 * Int32, and TypeText converts it to and from text through ResourceAvailability. Related records
 * come from cached lookups and from ChildStakeholderCollection, which limits every query to rows
 * whose parent field holds this record's RecordId.
 */
#region Using

using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;
using Dalriza.Achieve.PTA;

#endregion

public partial class Stakeholder
{


 /// <summary>
 /// The finders use typed table methods and return StakeholderRecord values, not Stakeholder.
 /// </summary>
 public static StakeholderRecord GetStakeholderById(DataSetBase database, System.Guid stakeholderId)
 {
  return database.Tables.Stakeholders.SelectForRecordId(stakeholderId);
 }

 public static StakeholderRecord[] GetStakeholdersByCriteria(DataSetBase database, Dalriza.Record.RecordSelectCriteria selectCriteria)
 {
  return database.Tables.Stakeholders.SelectForCriteria(selectCriteria);
 }

 /// <summary>
 /// Delegates to the stakeholders table through this record's Database, so the record must be
 /// attached to a database.
 /// </summary>
 public override PropertyInfo GetProperty(System.String propertyName)
 {
  PlannerDatabase database = this.Database;

  return database.Tables.Stakeholders.GetProperty(propertyName);
 }

 public override PropertyInfo[] GetProperties(params System.String[] propertyNames)
 {
  PlannerDatabase database = this.Database;

  return database.Tables.Stakeholders.GetProperties(propertyNames);
 }

 /// <summary>
 /// Reads one column, name decoded at runtime, and maps DBNull to null; the overload reads the
 /// requested DataRowVersion.
 /// </summary>
 public static System.Object ReadNullableValue(DataRow row)
 {
  object fieldValue = row[StringDecoder.DecodeString("\t.;1?256>?(\u0013>")];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }

 public static System.Object ReadNullableValue(DataRow row, DataRowVersion version)
 {
  object fieldValue = row[StringDecoder.DecodeString("\t.;1?256>?(\u0013>"), version];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }




 /// <summary>
 /// Binds the stakeholders table only when the DataSet and its decoded database entry are both
 /// present.
 /// </summary>
 protected override void InitializeDatabaseTable()
 {
  DataSet dataSet = this.DataSet;

  if (dataSet != null)
  {
   PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];

   if (database != null)
   {
    this.SetDatabaseTable(database.Tables.Stakeholders);
   }
  }
 }

 /// <summary>
 /// Puts two filters in one criteria object: the project field against ProjectId and the parent
 /// field against ParentStakeholderId.
 /// </summary>
 protected virtual Dalriza.Record.RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
 {
  Dalriza.Record.RecordSelectCriteria selectCriteria = new Dalriza.Record.RecordSelectCriteria(true);

  selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), this.ProjectId);
  selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), StringDecoder.DecodeString("g"), this.ParentStakeholderId);

  return selectCriteria;
 }


 /// <summary>
 /// Backed by StakeholderId; the setter unboxes to Guid, so null or a value of another type throws.
 /// </summary>
 [RecurringCalendarEvent("RecordId")]
 public override object RecordId
 {
  get { return this.StakeholderId ; }
  set { this.StakeholderId  = (System.Guid)value; }
 }

 
 
 [FieldMapping("Title")]
 [PropertyMapping("Title")]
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

 [FieldMapping("Stake")]
 [PropertyMapping("Stake")]
 public virtual System.String Stake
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
 /// Stored as the enum's Int32 value, with DBNull read as Other. The stored integer is cast
 /// directly, so a number with no named member still comes back as that number.
 /// </summary>
 [FieldMapping("Type")]
 public virtual ProjectStakeholderType Type
 {
  get
  {
   object fieldValue = this[5];

   if (fieldValue is System.DBNull)
   {
    return ProjectStakeholderType.Other;
   }

   return (ProjectStakeholderType)((System.Int32)fieldValue) ;
  }
  set { this[5] = (System.Int32)value ; }
 }
 
 
 /// <summary>
 /// ParseTypeName casts the object returned by StringToEnum to ProjectStakeholderType.
 /// </summary>
 public static System.String GetTypeName(ProjectStakeholderType value)
 {
  return ResourceAvailability.EnumToString(value);
 }
		
 public static ProjectStakeholderType ParseTypeName(System.String value)
 {
  return (ProjectStakeholderType) ResourceAvailability.StringToEnum(typeof(ProjectStakeholderType), value);
 }
 
 /// <summary>
 /// Reading formats the current Type, and writing parses the text and stores it through Type, so
 /// both work on column 5.
 /// </summary>
 [FieldMapping("TypeText")]
 [RecurringCalendarEvent("TypeText")]
 public virtual System.String TypeText
 {
  get { return GetTypeName(this.Type); }
  set { this.Type = ParseTypeName(value); }
 }

 [PropertyMapping("IsExpanded")]
 [FieldMapping("IsExpanded")]
 public virtual System.Boolean IsExpanded
 {
  get
  {
   object fieldValue = this[7];

   if (fieldValue is System.DBNull)
   {
    return true;
   }

   return (System.Boolean)fieldValue;
  }
  set { this[7] = value; }
 }
 
 /// <summary>
 /// Column 8; DBNull and values above 100000 both read as 100000, while the setter stores the value
 /// uncapped.
 /// </summary>
 [PropertyMapping("Priority")]
 [FieldMapping("Priority")]
 public virtual System.Int32 Priority
 {
  get
  {
   object fieldValue = this[8];

   if (fieldValue is System.DBNull)
   {
    return 100000;
   }

   return System.Math.Min((System.Int32)fieldValue, 100000) ;
  }
  set { this[8] = value; }
 }
 
 
 /// <summary>
 /// Reuses the cache only while ProjectId is non-null and equals the stored key; otherwise it reads
 /// Projects.SelectForRecordId again, or returns null with no Database.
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
    this.masterProjectCache = database.Tables.Projects.SelectForRecordId(fieldValue);
    this.masterProjectKey = fieldValue;
   }

   return this.masterProjectCache;
  }
 }
 
 /// <summary>
 /// Same rule, keyed on ParentStakeholderId; a null parent id means every read queries the
 /// stakeholders table.
 /// </summary>
 public virtual StakeholderRecord MasterParentStakeholder
 {
  get 
  {
   System.Object fieldValue2 = this.ParentStakeholderId;
		
   if (this.masterParentStakeholderCache != null)
   {
    if (fieldValue2 != null && fieldValue2.Equals(this.masterParentStakeholderKey))
    {
     return this.masterParentStakeholderCache;
    }
    else
    {
     this.masterParentStakeholderCache = null;
     this.masterParentStakeholderKey = fieldValue2;
    }
   }

   PlannerDatabase database = (PlannerDatabase)this.Database;

   if (database != null)
   {
    this.masterParentStakeholderCache = database.Tables.Stakeholders.SelectForRecordId(fieldValue2);
    this.masterParentStakeholderKey = fieldValue2;
   }
   
   return this.masterParentStakeholderCache;
  }
 }
 

 /// <summary>
 /// Created by CreateChildStakeholdersCollection on first read and kept after that.
 /// </summary>
 public virtual ChildStakeholderCollection ChildStakeholders
 {
  get
  {
   if (this.childStakeholdersCache == null)
   {
    this.childStakeholdersCache = this.CreateChildStakeholdersCollection();
   }

   return this.childStakeholdersCache;
  }
 }
 


 /// <summary>
 /// Each read makes a new wrapper; assigning null gives an empty Title and IsExpanded true.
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




 public new static int IsDetailsEnabled { get { return 8; } }

 

 #region RecordPrioritizer

 public override IRecordPrioritizer RecordPrioritizer
 {
  get 
  {
   // A new prioritizer is created on every read.
   StakeholderPrioritizer recordPrioritizer	= new StakeholderPrioritizer();

   return recordPrioritizer;
  }
 }
 #endregion


 protected partial class StakeholderPrioritizer
 {
  public StakeholderPrioritizer()
  {
  }
 }

 public partial class ChildStakeholderCollection : RecordCollectionBase
 {
  /// <summary>
  /// The parent filter uses the RecordId at construction time and is not rebuilt later.
  /// </summary>
  public ChildStakeholderCollection(Stakeholder parentStakeholder)
  {
   this.database = parentStakeholder.Database;
   this.parentStakeholder = parentStakeholder;
   this.parentCriteria = new Dalriza.Record.RecordSelectCriteria(true);
   this.parentCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\t.;1?256>?(\u0013>"), StringDecoder.DecodeString("g"), this.parentStakeholder.RecordId);
  }

  /// <summary>
  /// Adds the parent filter to the caller's criteria, so only this record's children match.
  /// </summary>
  public StakeholderRecord[] FindStakeholders(Dalriza.Record.RecordSelectCriteria selectCriteria)
  {
   Dalriza.Record.RecordSelectCriteria combinedCriteria = new Dalriza.Record.RecordSelectCriteria(true);

   combinedCriteria.AddCriteria(selectCriteria);
   combinedCriteria.AddCriteria(this.parentCriteria);

   return this.database.Tables.Stakeholders.SelectForCriteria(combinedCriteria);
  }

  /// <summary>
  /// CheckCache runs first; the position comes from IndexOfStakeholder, and a record that is not
  /// found is ignored.
  /// </summary>
  public void RemoveStakeholder(StakeholderRecord stakeholder)
  {
   this.CheckCache();

   int index = this.IndexOfStakeholder(stakeholder);

   if (index >= 0)
   {
    this.RemoveAt(index);
   }
  }

  public bool ContainsStakeholder(StakeholderRecord stakeholder)
  {
   return this.IndexOfStakeholder(stakeholder) >= 0;
  }

  /// <summary>
  /// Invalidates the cache after AssociateRecord, so later reads reload the contents.
  /// </summary>
  public void AddStakeholder(StakeholderRecord stakeholder)
  {
   this.AssociateRecord(stakeholder);
   this.InvalidateCache();
  }
 }
}
