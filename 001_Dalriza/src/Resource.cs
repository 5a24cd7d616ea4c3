/*
 * Wraps one DataRow of the work-resource table as a typed record whose RecordId is its ResourceId.
 * Scalar properties map fixed slot indexes to typed values, with defaults for DBNull. Four lazily
 * built nested collections each capture this record's Database and RecordId once and build a
 * filter matching that id on a related table's column. Contact and Calendar follow ContactId and
 * CalendarId into the contact and calendar tables and keep the record found until the id changes.
 * Database should already be set when a collection is first read, because the collection keeps the
 * value it saw then.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class Resource : RecordBase
{
	/// <summary>
	/// Looks the Guid up in the work-resource table and casts the result to Resource2; a null
	/// result passes through, and a record of another type throws InvalidCastException.
	/// </summary>
	public static Resource2 FindRecord(DataSetBase context, System.Guid entryId) { return (Resource2) context.TableOf(DataSetBase.RecordType.WorkResourcesTable)[entryId]; }
	public static Resource2[] FindRecords(DataSetBase context, Dalriza.Record.RecordSelectCriteria rsc) { return (Resource2[]) context.TableOf(DataSetBase.RecordType.WorkResourcesTable).Select(rsc).ToArray(typeof(Resource2));}	

	#region Resource Methods (generic)
	/// <summary>
	/// Property metadata comes from the work-resource table's GetPropertyInfo via Database, not
	/// from reflection on this class.
	/// </summary>
	public override global::System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		return Database.TableOf(DataSetBase.RecordType.WorkResourcesTable).GetPropertyInfo(propertyName);
	}
	public override global::System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		return Database.TableOf(DataSetBase.RecordType.WorkResourcesTable).GetPropertyInfo(propertyNames);
	}
	/// <summary>
	/// Reads the column named by StringDecoder.DecodeString and turns DBNull into null.
	/// </summary>
	public static object GetColumnValueOrNull(DataRow source)
	{
		object value = source[ StringDecoder.DecodeString("\u0008?)5/(9?\u0013>") ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	/// <summary>
	/// Reading a version the row lacks, such as Original on an added row, throws instead of
	/// returning null.
	/// </summary>
	public static object GetColumnValueOrNull(DataRow source, DataRowVersion version)
	{
		object value = source[ StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), version ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	#endregion
	
	#region Resource Methods (internal)
	/// <summary>
	/// Table binding needs the DataSet, its extended properties and a PlannerDatabase under the key
	/// from StringDecoder.DecodeString; any missing piece leaves the record without a table, and a
	/// value of another type under the key throws on the cast.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dsTable = this.DataSet;
		if (dsTable != null)
		{
			Hashtable extendedProperties = dsTable.ExtendedProperties;
			if( extendedProperties != null)
			{
				PlannerDatabase localDatabaseSource =
					(PlannerDatabase)extendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
				if( localDatabaseSource != null )
				{
					SetDatabaseTable(localDatabaseSource.TableOf(DataSetBase.RecordType.WorkResourcesTable));
				}
			}
		}
	}
	#endregion Resource Methods (internal)

	#region Resource Properties (generic)
	[RecurringCalendarEvent("RecordId")]
	public override object            RecordId                              	
	{
		// RecordId forwards to ResourceId; the setter unboxes to Guid, so null throws
		// NullReferenceException and another type throws InvalidCastException.
		get { return ResourceId; }
		set { ResourceId = (System.Guid) value; }
	}
	#endregion

	//RESOURCEID
	[FieldMapping("ResourceId")]
	[PropertyMapping("ResourceId")]
	public virtual System.Guid ResourceId
	{
		get
		{
			// DBNull reads as Guid.Empty; the setter stores Guid.Empty as a value rather than
			// converting it to DBNull, unlike RecordViewField.RecordViewFieldId.
			object temp = this[ 0 ];
			if (temp is System.DBNull)
			{
				return System.Guid.Empty;
			}
			return (System.Guid) temp;
		}
		set
		{
			this[ 0 ] = value;
		}
	}

	#region Resource Properties (concrete)
	//RESOURCENAME
	[FieldMapping("ResourceName")]
	[PropertyMapping("ResourceName")]
	public virtual string ResourceName  
	{
		get
		{
			// DBNull reads as string.Empty, so an unset name and an empty one look alike.
			object temp = ((object) this[ 2 ]);
			if (temp is System.DBNull)
			{
				return string.Empty;
			}
			return (string) temp;
		}
		set
		{
			this[ 2 ] = ((object) value);
		}
	}
	//MAXUNITS
	[FieldMapping("MaxUnits")]
	[PropertyMapping("MaxUnits")]
	public virtual int MaxUnits  
	{
		get
		{
			// MaxUnits and Effectiveness both read 10000 from a DBNull slot, so a row never given
			// these values reports 10000, not 0.
			object temp = ((object) this[ 3 ]);
			if (temp is System.DBNull)
			{
				return 10000;
			}
			return (int) temp;
		}
		set
		{
			this[ 3 ] = ((object) value);
		}
	}
	//EFFECTIVENESS
	[FieldMapping("Effectiveness")]
	[PropertyMapping("Effectiveness")]
	public virtual int Effectiveness  
	{
		get
		{
			object temp = ((object) this[ 4 ]);
			if (temp is System.DBNull)
			{
				return 10000;
			}
			return (int) temp;
		}
		set
		{
			this[ 4 ] = ((object) value);
		}
	}
	//WORKHOURSMONDAY
	[FieldMapping("WorkHoursMonday")]
	[PropertyMapping("WorkHoursMonday")]
	public virtual int WorkHoursMonday  
	{
		get
		{
			// Weekday slots 5 through 9 default to 480 on DBNull, while the weekend slots 10 and
			// 11 default to 0; a row with none of them stored reports 480 for each weekday and 0
			// for each weekend day, 2400 over the week.
			object temp = ((object) this[ 5 ]);
			if (temp is System.DBNull)
			{
				return 480;
			}
			return (int) temp;
		}
		set
		{
			this[ 5 ] = ((object) value);
		}
	}
	//WORKHOURSTUESDAY
	[FieldMapping("WorkHoursTuesday")]
	[PropertyMapping("WorkHoursTuesday")]
	public virtual int WorkHoursTuesday  
	{
		get
		{
			object temp = ((object) this[ 6 ]);
			if (temp is System.DBNull)
			{
				return 480;
			}
			return (int) temp;
		}
		set
		{
			this[ 6 ] = ((object) value);
		}
	}
	//WORKHOURSWEDNESDAY
	[FieldMapping("WorkHoursWednesday")]
	[PropertyMapping("WorkHoursWednesday")]
	public virtual int WorkHoursWednesday  
	{
		get
		{
			object temp = ((object) this[ 7 ]);
			if (temp is System.DBNull)
			{
				return 480;
			}
			return (int) temp;
		}
		set
		{
			this[ 7 ] = ((object) value);
		}
	}
	//WORKHOURSTHURSDAY
	[FieldMapping("WorkHoursThursday")]
	[PropertyMapping("WorkHoursThursday")]
	public virtual int WorkHoursThursday  
	{
		get
		{
			object temp = ((object) this[ 8 ]);
			if (temp is System.DBNull)
			{
				return 480;
			}
			return (int) temp;
		}
		set
		{
			this[ 8 ] = ((object) value);
		}
	}
	//WORKHOURSFRIDAY
	[FieldMapping("WorkHoursFriday")]
	[PropertyMapping("WorkHoursFriday")]
	public virtual int WorkHoursFriday  
	{
		get
		{
			object temp = ((object) this[ 9 ]);
			if (temp is System.DBNull)
			{
				return 480;
			}
			return (int) temp;
		}
		set
		{
			this[ 9 ] = ((object) value);
		}
	}
	//WORKHOURSSATURDAY
	[PropertyMapping("WorkHoursSaturday")]
	[FieldMapping("WorkHoursSaturday")]
	public virtual int WorkHoursSaturday  
	{
		get
		{
			// The weekend default is 0, unlike the 480 weekday default.
			object temp = ((object) this[ 10 ]);
			if (temp is System.DBNull)
			{
				return 0;
			}
			return (int) temp;
		}
		set
		{
			this[ 10 ] = ((object) value);
		}
	}
	//WORKHOURSSUNDAY
	[FieldMapping("WorkHoursSunday")]
	[PropertyMapping("WorkHoursSunday")]
	public virtual int WorkHoursSunday  
	{
		get
		{
			object temp = ((object) this[ 11 ]);
			if (temp is System.DBNull)
			{
				return 0;
			}
			return (int) temp;
		}
		set
		{
			this[ 11 ] = ((object) value);
		}
	}
	//DESCRIPTION
	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description  
	{
		get
		{
			object temp = ((object) this[ 12 ]);
			if (temp is System.DBNull)
			{
				return string.Empty;
			}
			return (string) temp;
		}
		set
		{
			this[ 12 ] = ((object) value);
		}
	}
	#endregion

	#region Resource Children (vectors w/ members)
	
	private TaskWorkResourceCollection taskWorkResources = null;
	public virtual TaskWorkResourceCollection TaskWorkResources
	{
		// Created on first read through the overridable factory and then reused; because the
		// collection captures Database and RecordId in its constructor, the first read decides
		// which database and id it is bound to.
		get
		{
			if (taskWorkResources == null)
			{
				taskWorkResources = CreateTaskWorkResourcesCollection();
			}
			return taskWorkResources;
		}
	}
	protected virtual TaskWorkResourceCollection CreateTaskWorkResourcesCollection()
	{ 
		return new TaskWorkResourceCollection(this);
	}

	
	private ResourceAvailabilityCollection resourceAvailabilityRecords = null;
	public virtual ResourceAvailabilityCollection ResourceAvailabilityRecords
	{
		// Same lazy pattern; each collection property has its own field, so creating one does not
		// create the others.
		get
		{
			if (resourceAvailabilityRecords == null)
			{
				resourceAvailabilityRecords = CreateResourceAvailabilityRecordsCollection();
			}
			return resourceAvailabilityRecords;
		}
	}
	protected virtual ResourceAvailabilityCollection CreateResourceAvailabilityRecordsCollection()
	{ 
		return new ResourceAvailabilityCollection(this);
	}

	#endregion

	#region Resource Associated Records (vectors)
	
	private ProjectTeamRoleCollection projectTeamRoles = null;
	public virtual ProjectTeamRoleCollection ProjectTeamRoles
	{
		get
		{
			if (projectTeamRoles == null)
			{
				projectTeamRoles = CreateProjectTeamRolesCollection();
			}
			return projectTeamRoles;
		}
	}
	protected virtual ProjectTeamRoleCollection CreateProjectTeamRolesCollection()
	{ 
		return new ProjectTeamRoleCollection(this);
	}

	
	private ResourcePoolCollection resourcePools = null;
	public virtual ResourcePoolCollection ResourcePools
	{
		get
		{
			if (resourcePools == null)
			{
				resourcePools = CreateResourcePoolsCollection();
			}
			return resourcePools;
		}
	}
	protected virtual ResourcePoolCollection CreateResourcePoolsCollection()
	{ 
		return new ResourcePoolCollection(this);
	}

	#endregion

	#region Resource get-only properties (metadata/composite)

	#region Non-Abstract Joins

	/// <summary>
	/// Each join keeps the record it found together with the id it looked up, so a read can skip
	/// the table lookup while the id is unchanged.
	/// </summary>
	private PersonContact contactCache;
	private object contactId;
	private Calendar calendarCache;
	private object calendarId;

	/// <summary>
	/// Attempts to return the Contact that is attached to this record
	/// <pre>
	/// CONTEXT:
	/// 	Joint contact / resource(contactId)
	/// </pre>
	/// </summary>
	public virtual PersonContact Contact
	{
		get
		{
			// A non-null cache is reused only when ContactId is non-null and equals the cached id;
			// otherwise it is cleared. For example, with the cache loaded for id A and ContactId
			// now B, the cache is dropped and B is looked up in the contact table. A null
			// ContactId never matches, so each read repeats the lookup, and with no Database any
			// read that misses the cache returns null.
			object _joinAttributeValue = ContactId;
        
			if (contactCache != null)
			{
				if (_joinAttributeValue != null && _joinAttributeValue.Equals(contactId))
				{
					return contactCache;
				}
				else
				{
					contactCache = null;
					contactId = _joinAttributeValue;
				}
			}
        
			PlannerDatabase _hostDatabase = this.Database;
			if (_hostDatabase != null)
			{
				contactCache = (PersonContact) _hostDatabase.TableOf(DataSetBase.RecordType.ContactsTable)[_joinAttributeValue];
				contactId = _joinAttributeValue; 
			}
			return contactCache;
		}
	}
	/// <summary>
	/// Attempts to return the Calendar that is attached to this record
	/// <pre>
	/// CONTEXT:
	/// 	Joint calendar / resource(calendarId)
	/// </pre>
	/// </summary>
	public virtual Calendar Calendar
	{
		get
		{
			// Same caching as Contact, keyed by CalendarId and looked up in the resource-calendar
			// table; the two caches are independent, so a change to one id does not clear the
			// other.
			object _joinAttributeValue = CalendarId;
        
			if (calendarCache != null)
			{
				if (_joinAttributeValue != null && _joinAttributeValue.Equals(calendarId))
				{
					return calendarCache;
				}
				else
				{
					calendarCache = null;
					calendarId = _joinAttributeValue;
				}
			}
        
			PlannerDatabase _hostDatabase = this.Database;
			if (_hostDatabase != null)
			{
				calendarCache = (Calendar) _hostDatabase.TableOf(DataSetBase.RecordType.ResourceCalendarsTable)[_joinAttributeValue];
				calendarId = _joinAttributeValue; 
			}
			return calendarCache;
		}
	}

	#endregion Non-Abstract Joins

	/// <summary>
	/// IsDetailsEnabled returns this same number without needing an instance.
	/// </summary>
	public override int RecordType { get { return 16; } }  

	public static int IsDetailsEnabled() { return 16; } 
	/// <summary>
	/// Casts ParentCollection to ResourceCollection2; a parent collection of another type makes the
	/// getter throw, while null passes through.
	/// </summary>
	public virtual ResourceCollection2 Collection { get {return (ResourceCollection2)ParentCollection; } set {ParentCollection = value;} }
	public virtual PlannerDatabase Database { get {return (PlannerDatabase)DatabaseBase;} }
	#endregion

	public class ResourceMarker
	{
	}

	public partial class ProjectTeamRoleCollection : RecordCollectionBase
	{
		/// <summary>
		/// Returns null when the parent had no Database at construction; FindMatching has no such
		/// check and needs database set.
		/// </summary>
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectTeamRolesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private Resource owner;
		private Dalriza.Record.RecordSelectCriteria criteria;

		/// <summary>
		/// The filter compares a column named by StringDecoder.DecodeString with the owner's
		/// RecordId as read at construction; this column name differs from the one the other three
		/// collections use.
		/// </summary>
		public ProjectTeamRoleCollection(Resource parent)
		{
			database = parent.Database;
			owner = parent;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\r5(1\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"), (object) owner.RecordId);
		}
		public ProjectTeamRole[] FindMatching(Dalriza.Record.RecordSelectCriteria filter)
		{
			// A new criteria object receives the caller's filter and then the owner filter,
			// leaving the stored criteria field in place for later calls.
			Dalriza.Record.RecordSelectCriteria combined = new Dalriza.Record.RecordSelectCriteria(true);
			combined.AddCriteria(filter);
			combined.AddCriteria(criteria);
			return (ProjectTeamRole[]) database.TableOf(DataSetBase.RecordType.ProjectTeamRolesTable).Select(combined).ToArray(typeof(ProjectTeamRole));
		}
		public void RemoveRecord(ProjectTeamRole record)
		{
			// CheckCache runs before IndexOfRecord; a record that is not found leaves the
			// collection unchanged.
			CheckCache();
			int index = IndexOfRecord(record);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}
		public bool ContainsRecord(ProjectTeamRole record)
		{
			return IndexOfRecord(record) >= 0;
		}
		public void AddRecord(ProjectTeamRole record)
		{
			AssociateRecord(record);
			InvalidateCache();
		}
	}

	public partial class ResourceAvailabilityCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private Resource owner;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ResourceAvailabilityCollection(Resource parent)
		{
			database = parent.Database;
			owner = parent;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"), (object) owner.RecordId);
		}
		/// <summary>
		/// FindMatching here reads the resource-availability table and types its results as
		/// TaskDataRow.
		/// </summary>
		public TaskDataRow[] FindMatching(Dalriza.Record.RecordSelectCriteria filter)
		{
			Dalriza.Record.RecordSelectCriteria combined = new Dalriza.Record.RecordSelectCriteria(true);
			combined.AddCriteria(filter);
			combined.AddCriteria(criteria);
			return (TaskDataRow[]) database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable).Select(combined).ToArray(typeof(TaskDataRow));
		}
		public void RemoveRecord(TaskDataRow record)
		{
			CheckCache();
			int index = IndexOfRecord(record);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}
		public bool ContainsRecord(TaskDataRow record)
		{
			return IndexOfRecord(record) >= 0;
		}
		public void AddRecord(TaskDataRow record)
		{
			AssociateRecord(record);
			InvalidateCache();
		}
	}

	public partial class ResourcePoolCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private Resource owner;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ResourcePoolCollection(Resource parent)
		{
			database = parent.Database;
			owner = parent;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"), (object) owner.RecordId);
		}
		/// <summary>
		/// Add, remove and contains are typed to ResourceRecord2; the owner filter is built the
		/// same way as in the other collections.
		/// </summary>
		public void RemoveRecord(ResourceRecord2 record)
		{
			CheckCache();
			int index = IndexOfRecord(record);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}
		public bool ContainsRecord(ResourceRecord2 record)
		{
			return IndexOfRecord(record) >= 0;
		}
		public void AddRecord(ResourceRecord2 record)
		{
			AssociateRecord(record);
			InvalidateCache();
		}
	}

	public partial class TaskWorkResourceCollection : RecordCollectionBase
	{
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private Resource owner;
		private Dalriza.Record.RecordSelectCriteria criteria;

		/// <summary>
		/// The owner filter uses the same column name and operator strings as
		/// ResourceAvailabilityCollection, matching rows of the task-work-resource table to this
		/// resource's RecordId.
		/// </summary>
		public TaskWorkResourceCollection(Resource parent)
		{
			database = parent.Database;
			owner = parent;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), StringDecoder.DecodeString("g"), (object) owner.RecordId);
		}
		public ResourceAssignment2[] FindMatching(Dalriza.Record.RecordSelectCriteria filter)
		{
			Dalriza.Record.RecordSelectCriteria combined = new Dalriza.Record.RecordSelectCriteria(true);
			combined.AddCriteria(filter);
			combined.AddCriteria(criteria);
			return (ResourceAssignment2[]) database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).Select(combined).ToArray(typeof(ResourceAssignment2));
		}
		public void RemoveRecord(ResourceAssignment2 record)
		{
			CheckCache();
			int index = IndexOfRecord(record);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}
		public bool ContainsRecord(ResourceAssignment2 record)
		{
			return IndexOfRecord(record) >= 0;
		}
		public void AddRecord(ResourceAssignment2 record)
		{
			AssociateRecord(record);
			InvalidateCache();
		}
	}
}
