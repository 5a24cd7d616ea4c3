/*
 * Wraps one DataRow of the resource-pool table, with RecordId aliased to PoolId and a Name column.
 * PerformMergeTranslations walks the association rows that point at this pool. Using a registry of
 * copies keyed by original RecordId, it makes or reuses a copy of each row and repoints that copy
 * at a new pool record. Two lazily built collections capture this pool's Database and RecordId on
 * first read and filter related rows by that id, one of them against the projects table.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class ResourcePool : RecordBase
{
	/// <summary>
	/// Finders cast what the resource-pool table yields to ResourceRecord2; a record of another
	/// type throws on the cast.
	/// </summary>
	public static ResourceRecord2 FindRecord(DataSetBase context, System.Guid entryId) { return (ResourceRecord2) context.TableOf(DataSetBase.RecordType.ResourcePoolsTable)[entryId]; }
	public static ResourceRecord2[] FindRecords(DataSetBase context, Dalriza.Record.RecordSelectCriteria rsc) { return (ResourceRecord2[]) context.TableOf(DataSetBase.RecordType.ResourcePoolsTable).Select(rsc).ToArray(typeof(ResourceRecord2));}	

	#region ResourcePool Methods (generic)
	public override global::System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		return Database.TableOf(DataSetBase.RecordType.ResourcePoolsTable).GetPropertyInfo(propertyName);
	}
	public override global::System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		return Database.TableOf(DataSetBase.RecordType.ResourcePoolsTable).GetPropertyInfo(propertyNames);
	}
	/// <summary>
	/// Maps DBNull in the column named by StringDecoder.DecodeString to null; the same column name
	/// serves as both filter and link column in PerformMergeTranslations and
	/// PoolResourceCollection.
	/// </summary>
	public static object GetColumnValueOrNull(DataRow source)
	{
		object value = source[ StringDecoder.DecodeString("\n556\u0013>") ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	public static object GetColumnValueOrNull(DataRow source, DataRowVersion version)
	{
		object value = source[ StringDecoder.DecodeString("\n556\u0013>"), version ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	public override void PerformMergeConsistencyCheck()
	{
		base.PerformMergeConsistencyCheck ();
	}
	#endregion
	
	#region ResourcePool Methods (internal)
	/// <summary>
	/// Nothing happens without a Database. Each association row whose column matches this pool's
	/// RecordId is handled once per call. The registry maps an original RecordId to its copy, so a
	/// row already copied elsewhere is reused rather than copied again.
	/// </summary>
	private void PerformMergeTranslations(ResourceRecord2 newRecord, System.Collections.Hashtable registry)
	{
		PlannerDatabase database = Database;
		if( database != null )
		{
			RecordSelectCriteria rsc;

			rsc = new RecordSelectCriteria(true);
			rsc.AddFilter(StringDecoder.DecodeString("\n556\u0013>"), StringDecoder.DecodeString("g"), (object) this.RecordId);
			foreach( PoolResourceAssociation current in database.TableOf(DataSetBase.RecordType.ResourcePoolAndResourceIdAssociationTable).Select(rsc) )
			{
				PoolResourceAssociation newRecordValue = null;
				// For an unregistered row, ProcessDetailRecordCopy with false decides whether to
				// copy; the deep copy receives the registry and is registered under the original
				// id before being repointed. For a registered row, the call with true decides
				// whether the existing copy is repointed. Example: copying pool P to P2, an unseen
				// row A1 yields copy A1c whose link column becomes P2's RecordId; a row A2 already
				// mapped to A2c is repointed to P2 only if that call returns true, and is
				// otherwise left as it was.
				if( !registry.ContainsKey(current.RecordId) )
				{
					if( ProcessDetailRecordCopy(StringDecoder.DecodeString("\n556\u0013>"),current,false) )
					{
						newRecordValue = (PoolResourceAssociation)current.CopyDeep(registry);
						registry[current.RecordId] = newRecordValue;
					}
				}
				else if( ProcessDetailRecordCopy(StringDecoder.DecodeString("\n556\u0013>"),current,true) )
				{
					newRecordValue = (PoolResourceAssociation)registry[current.RecordId];
				}

				if( null != newRecordValue )
				{
					newRecordValue[StringDecoder.DecodeString("\n556\u0013>")] = newRecord.RecordId;
				}
			}
		}
	}
	/// <summary>
	/// Table binding needs the DataSet, its extended properties and a PlannerDatabase entry; a
	/// missing piece leaves no table set.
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
					SetDatabaseTable(localDatabaseSource.TableOf(DataSetBase.RecordType.ResourcePoolsTable));
				}
			}
		}
	}
	#endregion ResourcePool Methods (internal)

	#region ResourcePool Properties (generic)
	[RecurringCalendarEvent("RecordId")]
	public override object            RecordId                              	
	{
		// RecordId forwards to PoolId; the setter unboxes to Guid, so null or another type throws.
		get { return PoolId; }
		set { PoolId = (System.Guid) value; }
	}
	#endregion

	#region ResourcePool Properties (concrete)
	//NAME
	[FieldMapping("Name")]
	[PropertyMapping("Name")]
	public virtual string Name  
	{
		get
		{
			object temp = ((object) this[ 1 ]);
			if (temp is System.DBNull)
			{
				return string.Empty;
			}
			return (string) temp;
		}
		set
		{
			this[ 1 ] = ((object) value);
		}
	}
	#endregion

	#region ResourcePool Associated Records (vectors)
	
	private ProjectsUsingPoolCollection projectsUsingPool = null;
	public virtual ProjectsUsingPoolCollection ProjectsUsingPool
	{
		// Built once on first read; the collection keeps the Database and RecordId this pool had
		// then.
		get
		{
			if (projectsUsingPool == null)
			{
				projectsUsingPool = CreateProjectsUsingPoolCollection();
			}
			return projectsUsingPool;
		}
	}
	protected virtual ProjectsUsingPoolCollection CreateProjectsUsingPoolCollection()
	{ 
		return new ProjectsUsingPoolCollection(this);
	}

	
	private PoolResourceCollection resources = null;
	public virtual PoolResourceCollection Resources
	{
		get
		{
			if (resources == null)
			{
				resources = CreateResourcesCollection();
			}
			return resources;
		}
	}
	protected virtual PoolResourceCollection CreateResourcesCollection()
	{ 
		return new PoolResourceCollection(this);
	}

	#endregion

	#region ResourcePool get-only properties (metadata/composite)
	public override int RecordType { get { return 14; } }  

	public static int IsDetailsEnabled() { return 14; } 
	public virtual ResourcePoolCollection Collection { get {return (ResourcePoolCollection)ParentCollection; } set {ParentCollection = value;} }
	public virtual PlannerDatabase Database { get {return (PlannerDatabase)DatabaseBase;} }
	#endregion

	public class ResourcePoolMarker
	{
	}

	public partial class ProjectsUsingPoolCollection : RecordCollectionBase
	{
		/// <summary>
		/// Returns null when the pool had no Database at construction; FindMatching uses database
		/// directly and needs it set.
		/// </summary>
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.ProjectsTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private ResourcePool owner;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public ProjectsUsingPoolCollection(ResourcePool parent)
		{
			database = parent.Database;
			owner = parent;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Projects match when the column named by StringDecoder.DecodeString holds this pool's
			// RecordId as read at construction.
			criteria.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\n556\u0013>"), StringDecoder.DecodeString("g"), (object) owner.RecordId);
		}
		public Project3[] FindMatching(Dalriza.Record.RecordSelectCriteria filter)
		{
			// A fresh criteria object gets the caller's filter and then the pool filter, so
			// queries never reassign the stored criteria.
			Dalriza.Record.RecordSelectCriteria combined = new Dalriza.Record.RecordSelectCriteria(true);
			combined.AddCriteria(filter);
			combined.AddCriteria(criteria);
			return (Project3[]) database.TableOf(DataSetBase.RecordType.ProjectsTable).Select(combined).ToArray(typeof(Project3));
		}
		public void RemoveRecord(Project3 record)
		{
			CheckCache();
			int index = IndexOfRecord(record);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}
		public bool ContainsRecord(Project3 record)
		{
			return IndexOfRecord(record) >= 0;
		}
		public void AddRecord(Project3 record)
		{
			AssociateRecord(record);
			InvalidateCache();
		}
	}

	public partial class PoolResourceCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResourcePool owner;
		private Dalriza.Record.RecordSelectCriteria criteria;

		public PoolResourceCollection(ResourcePool parent)
		{
			database = parent.Database;
			owner = parent;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			// Filters on the same column as PerformMergeTranslations, with the pool's RecordId as
			// read at construction; members are added, removed and checked as Resource2 records.
			criteria.AddFilter(StringDecoder.DecodeString("\n556\u0013>"), StringDecoder.DecodeString("g"), (object) owner.RecordId);
		}
		public void RemoveRecord(Resource2 record)
		{
			CheckCache();
			int index = IndexOfRecord(record);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}
		public bool ContainsRecord(Resource2 record)
		{
			return IndexOfRecord(record) >= 0;
		}
		public void AddRecord(Resource2 record)
		{
			AssociateRecord(record);
			InvalidateCache();
		}
	}
}
