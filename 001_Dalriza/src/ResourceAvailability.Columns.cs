/*
 * Adds table-bound members to ResourceAvailability: static finders and row helpers over the
 * resource-availability table, typed column getters that substitute defaults for DBNull slots, and
 * a MasterResource join. MasterResource follows ResourceId into the work-resource table and caches
 * the match. HasStartDate and HasEndDate report only whether their slots hold a value.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class ResourceAvailability
{
	public static TaskDataRow FindRecord(DataSetBase context, System.Guid entryId) { return (TaskDataRow) context.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable)[entryId]; }
	public static TaskDataRow[] FindRecords(DataSetBase context, Dalriza.Record.RecordSelectCriteria rsc) { return (TaskDataRow[]) context.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable).Select(rsc).ToArray(typeof(TaskDataRow));}	

	#region ResourceAvailability Methods (generic)
	public override global::System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		return Database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable).GetPropertyInfo(propertyName);
	}
	public override global::System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		return Database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable).GetPropertyInfo(propertyNames);
	}
	/// <summary>
	/// Maps DBNull in the column named by StringDecoder.DecodeString to null; the versioned
	/// overload throws if the row lacks the requested version.
	/// </summary>
	public static object GetColumnValueOrNull(DataRow source)
	{
		object value = source[ StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>") ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	public static object GetColumnValueOrNull(DataRow source, DataRowVersion version)
	{
		object value = source[ StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>"), version ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	#endregion
	
	#region ResourceAvailability Methods (internal)
	private void PerformMergeTranslations(TaskDataRow newRecord, System.Collections.Hashtable registry)
	{
	}
	/// <summary>
	/// Binding needs the DataSet, its extended properties and a PlannerDatabase entry; without any
	/// of them no table is set.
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
					SetDatabaseTable(localDatabaseSource.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable));
				}
			}
		}
	}
	#endregion ResourceAvailability Methods (internal)

	#region ResourceAvailability Properties (generic)
	#endregion

	#region ResourceAvailability Properties (concrete)
	//HASSTARTDATE
	[FieldMapping("HasStartDate")]
	public virtual bool HasStartDate  
	{
		get
		{
			// True whenever slot 2 holds any non-DBNull value; there is no setter, so the flag
			// changes only when the slot itself is written.
			object temp = ((object) this[ 2 ]);
			return !(temp is DBNull);
		}
	}
	//HASENDDATE
	[FieldMapping("HasEndDate")]
	public virtual bool HasEndDate  
	{
		get
		{
			object temp = ((object) this[ 3 ]);
			return !(temp is DBNull);
		}
	}
	//AVAILABILITY
	[FieldMapping("Availability")]
	[PropertyMapping("Availability")]
	public virtual int Availability  
	{
		get
		{
			// DBNull reads as 0, and AsPercentage below reads DBNull as false, so an empty row
			// reports Availability 0 with AsPercentage false.
			object temp = ((object) this[ 4 ]);
			if (temp is System.DBNull)
			{
				return 0;
			}
			return (int) temp;
		}
		set
		{
			this[ 4 ] = ((object) value);
		}
	}
	//ASPERCENTAGE
	[PropertyMapping("AsPercentage")]
	[FieldMapping("AsPercentage")]
	public virtual bool AsPercentage  
	{
		get
		{
			object temp = ((object) this[ 5 ]);
			if (temp is System.DBNull)
			{
				return false;
			}
			return (bool) temp;
		}
		set
		{
			this[ 5 ] = ((object) value);
		}
	}
	#endregion

	#region ResourceAvailability get-only properties (metadata/composite)

	#region Non-Abstract Joins

	/// <summary>
	/// Cached resource and the ResourceId it was loaded for, updated together by MasterResource.
	/// </summary>
	private Resource2 masterResourceCache;
	private object masterResourceId;

	/// <summary>
	/// Attempts to return the Resource that is attached to this record
	/// <pre>
	/// CONTEXT:
	/// 	Joint resource / resourceAvailability(resourceId)
	/// </pre>
	/// </summary>
	public virtual Resource2 MasterResource
	{
		get
		{
			// Reuses the cache only when ResourceId is non-null and equals the stored id;
			// otherwise it clears the cache and looks the id up in the work-resource table. For
			// example, with the cache loaded for id A and ResourceId now B, the next read drops
			// A's record and loads B's. With no Database, a read that misses the cache returns
			// null.
			object _joinAttributeValue = ResourceId;
        
			if (masterResourceCache != null)
			{
				if (_joinAttributeValue != null && _joinAttributeValue.Equals(masterResourceId))
				{
					return masterResourceCache;
				}
				else
				{
					masterResourceCache = null;
					masterResourceId = _joinAttributeValue;
				}
			}
        
			PlannerDatabase _hostDatabase = this.Database;
			if (_hostDatabase != null)
			{
				masterResourceCache = (Resource2) _hostDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable)[_joinAttributeValue];
				masterResourceId = _joinAttributeValue; 
			}
			return masterResourceCache;
		}
	}

	#endregion Non-Abstract Joins


	/// <summary>
	/// Static number for this record type, readable without an instance.
	/// </summary>
	public static int IsDetailsEnabled() { return 17; } 
	#endregion

}
