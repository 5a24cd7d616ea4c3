/*
 * Binds the PriorityLevel record to the project priorities table and exposes Title, Description
 * and Priority with DBNull defaults, plus a cached MasterProject lookup. The static finders return
 * rows typed as Priority2, and RecordId reads and writes PriorityId.
 */
#region Using

using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#endregion

public partial class PriorityLevel : RecordBase
{
 /// <summary>
 /// Indexes the priorities table by id and casts the result to Priority2, not PriorityLevel.
 /// </summary>
 public static Priority2 GetPriorityLevelById(DataSetBase database, System.Guid priorityId)
 {
  return (Priority2) database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable)[priorityId];
 }

 public static Priority2[] GetPriorityLevelsByCriteria(DataSetBase database, Dalriza.Record.RecordSelectCriteria selectCriteria)
 {
  return (Priority2[]) database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).Select(selectCriteria).ToArray(typeof(Priority2));
 }

 /// <summary>
 /// Metadata comes from the priorities table through this record's Database, so the record must be
 /// attached to a database.
 /// </summary>
 public override PropertyInfo GetProperty(System.String propertyName)
 {
  PlannerDatabase database = this.Database;

  return database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).GetPropertyInfo(propertyName);
 }

 public override PropertyInfo[] GetProperties(params System.String[] propertyNames)
 {
  PlannerDatabase database = this.Database;

  return database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).GetPropertyInfo(propertyNames);
 }

 /// <summary>
 /// Reads one column, name decoded at runtime, and maps DBNull to null; the overload reads the
 /// requested DataRowVersion.
 /// </summary>
 public static System.Object ReadNullableValue(DataRow row)
 {
  object fieldValue = row[StringDecoder.DecodeString("\n(35(3.#\u0013>")];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }

 public static System.Object ReadNullableValue(DataRow row, DataRowVersion version)
 {
  object fieldValue = row[StringDecoder.DecodeString("\n(35(3.#\u0013>"), version];

  if (fieldValue is System.DBNull)
  {
   return null;
  }

  return fieldValue;
 }

 /// <summary>
 /// Binds the priorities table only when the DataSet and its decoded database entry are both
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
    this.SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ProjectPrioritiesTable));
   }
  }
 }

 /// <summary>
 /// The setter unboxes the value to Guid, so assigning null or a value of another type throws.
 /// </summary>
 [RecurringCalendarEvent("RecordId")]
 public override object RecordId
 {
  get { return this.PriorityId ; }
  set { this.PriorityId  = (System.Guid)value; }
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
 /// DBNull and any stored value above 100000 both read as 100000; for example, a stored 120000
 /// reads as 100000.
 /// </summary>
 [PropertyMapping("Priority")]
 [FieldMapping("Priority")]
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
 
 
 /// <summary>
 /// Reuses the cached project only while ProjectId is non-null and unchanged. Otherwise it reads
 /// the projects table again, or returns null if there is no Database.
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
 

 public override int RecordType
 {
  get { return 5; }
 }

 /// <summary>
 /// Hides the base member as a static and returns the same value as RecordType.
 /// </summary>
 public new static int IsDetailsEnabled { get { return 5; } }

 public virtual PriorityCollection Collection
 {
  get { return (PriorityCollection) base.ParentCollection; }
  set { base.ParentCollection = value; }
 }
 
 public virtual PlannerDatabase Database
 {
  get { return (PlannerDatabase) base.DatabaseBase; }
 }
}
