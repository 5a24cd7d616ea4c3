/*
 * Wraps one DataRow of the field-customization table, with each property mapping a fixed slot
 * index to a typed value and a default for DBNull. InitializeDatabaseTable binds the record to its
 * table through the PlannerDatabase in the DataSet's extended properties. RecordViewCustomization
 * follows RecordViewCustomizationEntryId to the owning view record and caches it, looking the
 * record up again only when that id changes. The static helpers work on raw DataRows and need no
 * wrapped record.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class RecordViewField : RecordBase
{
	public RecordViewField(DataRow row) : base(row)
	{
	}

	public static RecordViewField FindRecord(DataSetBase context, System.Guid entryId) { return (RecordViewField) context.TableOf(DataSetBase.RecordType.RecordViewFieldCustomizationsTable)[entryId]; }
	public static RecordViewField[] FindRecords(DataSetBase context, Dalriza.Record.RecordSelectCriteria rsc) { return (RecordViewField[]) context.TableOf(DataSetBase.RecordType.RecordViewFieldCustomizationsTable).Select(rsc).ToArray(typeof(RecordViewField));}	

	#region RecordViewField Methods (generic)
	public override global::System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		return Database.TableOf(DataSetBase.RecordType.RecordViewFieldCustomizationsTable).GetPropertyInfo(propertyName);
	}
	public override global::System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		return Database.TableOf(DataSetBase.RecordType.RecordViewFieldCustomizationsTable).GetPropertyInfo(propertyNames);
	}
	/// <summary>
	/// Maps DBNull in the column named by StringDecoder.DecodeString to null; the overload below
	/// reads a chosen DataRowVersion and throws if the row does not hold that version.
	/// </summary>
	public static object GetColumnValueOrNull(DataRow source)
	{
		object value = source[ StringDecoder.DecodeString("\u001F4.(#\u0013>") ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	public static object GetColumnValueOrNull(DataRow source, DataRowVersion version)
	{
		object value = source[ StringDecoder.DecodeString("\u001F4.(#\u0013>"), version ];
		if (value is System.DBNull) 
		{
			return null;
		}

		return value;
	}
	#endregion
	
	#region RecordViewField Methods (internal)
	private void PerformMergeTranslations(RecordViewField newRecord, System.Collections.Hashtable registry)
	{
	}
	/// <summary>
	/// Binds to the table only when the DataSet, its extended properties and a PlannerDatabase
	/// entry are all present; otherwise no table is set.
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
					SetDatabaseTable(localDatabaseSource.TableOf(DataSetBase.RecordType.RecordViewFieldCustomizationsTable));
				}
			}
		}
	}
	#endregion RecordViewField Methods (internal)

	#region RecordViewField Properties (generic)
	[RecurringCalendarEvent("RecordId")]
	public override object            RecordId                              	
	{
		// Aliases EntryId; the setter unboxes to Guid, so null or a non-Guid value throws.
		get { return EntryId; }
		set { EntryId = (System.Guid) value; }
	}
	#endregion

	#region RecordViewField Properties (concrete)
	//RECORDVIEWFIELDID
	[PropertyMapping("RecordViewFieldId")]
	[FieldMapping("RecordViewFieldId")]
	public virtual Guid RecordViewFieldId  
	{
		get
		{
			Object value = this[ 2 ];
			if (value is System.DBNull)
			{
				return Guid.Empty;
			}
			return (Guid) value;
		}
		set
		{
			// Guid.Empty is written as DBNull and any other Guid as itself; with the getter's
			// DBNull-to-Empty mapping the pair round-trips, so setting Guid.Empty and reading back
			// yields Guid.Empty while the slot holds no value.
			System.Guid temp = System.Guid.Empty;
			if (temp.Equals(value))
			{
				this[ 2 ] = System.DBNull.Value;
			}
			else
			{
				this[ 2 ] = ((object) value);
			}
		}
	}
	//VISIBLE
	[PropertyMapping("Visible")]
	[FieldMapping("Visible")]
	public virtual bool Visible  
	{
		get
		{
			// An unset slot reads as visible.
			object temp = ((object) this[ 3 ]);
			if (temp is System.DBNull)
			{
				return true;
			}
			return (bool) temp;
		}
		set
		{
			this[ 3 ] = ((object) value);
		}
	}
	//VISIBLEPOSITION
	[FieldMapping("VisiblePosition")]
	[PropertyMapping("VisiblePosition")]
	public virtual int VisiblePosition  
	{
		get
		{
			// DBNull reads as 0, the same as a stored 0, so the getter cannot tell an unset
			// position from an explicit zero.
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
	//LABEL
	[FieldMapping("Label")]
	[PropertyMapping("Label")]
	public virtual string Label  
	{
		get
		{
			// DBNull reads as string.Empty, so an unset label and an empty label look the same to
			// callers.
			object temp = ((object) this[ 5 ]);
			if (temp is System.DBNull)
			{
				return string.Empty;
			}
			return (string) temp;
		}
		set
		{
			this[ 5 ] = ((object) value);
		}
	}
	//DESCRIPTION
	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description  
	{
		get
		{
			object temp = ((object) this[ 6 ]);
			if (temp is System.DBNull)
			{
				return string.Empty;
			}
			return (string) temp;
		}
		set
		{
			this[ 6 ] = ((object) value);
		}
	}
	//MAXWIDTH
	[FieldMapping("MaxWidth")]
	[PropertyMapping("MaxWidth")]
	public virtual double MaxWidth  
	{
		get
		{
			// The three width getters map DBNull to 0.0, so an unset width and an explicit 0.0
			// read alike; a stored value must be boxed as double, since unboxing any other numeric
			// type throws InvalidCastException.
			object temp = ((object) this[ 7 ]);
			if (temp is System.DBNull)
			{
				return 0.0;
			}
			return (double) temp;
		}
		set
		{
			this[ 7 ] = ((object) value);
		}
	}
	//MINWIDTH
	[FieldMapping("MinWidth")]
	[PropertyMapping("MinWidth")]
	public virtual double MinWidth  
	{
		get
		{
			object temp = ((object) this[ 8 ]);
			if (temp is System.DBNull)
			{
				return 0.0;
			}
			return (double) temp;
		}
		set
		{
			this[ 8 ] = ((object) value);
		}
	}
	//WIDTH
	[FieldMapping("Width")]
	[PropertyMapping("Width")]
	public virtual double Width  
	{
		get
		{
			object temp = ((object) this[ 9 ]);
			if (temp is System.DBNull)
			{
				return 0.0;
			}
			return (double) temp;
		}
		set
		{
			this[ 9 ] = ((object) value);
		}
	}
	//ALLOWROWFILTERING
	[FieldMapping("AllowRowFiltering")]
	[PropertyMapping("AllowRowFiltering")]
	public virtual bool AllowRowFiltering  
	{
		get
		{
			// Defaults to true on DBNull, the same default as the view-level AllowRowFiltering.
			object temp = ((object) this[ 10 ]);
			if (temp is System.DBNull)
			{
				return true;
			}
			return (bool) temp;
		}
		set
		{
			this[ 10 ] = ((object) value);
		}
	}
	#endregion

	#region RecordViewField get-only properties (metadata/composite)

	#region Non-Abstract Joins

	/// <summary>
	/// Cached view record together with the join id it was loaded for; RecordViewCustomization
	/// updates the two together.
	/// </summary>
	private RecordView recordViewCustomizationCache;
	private object recordViewCustomizationId;

	/// <summary>
	/// Attempts to return the RecordViewCustomization that is attached to this record
	/// <pre>
	/// CONTEXT:
	/// 	Joint recordViewCustomization / recordViewFieldCustomization(recordViewCustomizationEntryId)
	/// </pre>
	/// </summary>
	public virtual RecordView RecordViewCustomization
	{
		get
		{
			// The join id is read on every call. A non-null cache is reused only when that id is
			// non-null and equals the stored id; otherwise the cache is dropped. For example, with
			// the cache loaded for id A and the entry id changed to B, the cache is cleared and B
			// is looked up. A null id never matches, so each read goes back to the table, and with
			// no Database any read that does not reuse the cache returns null.
			object _joinAttributeValue = RecordViewCustomizationEntryId;
        
			if (recordViewCustomizationCache != null)
			{
				if (_joinAttributeValue != null && _joinAttributeValue.Equals(recordViewCustomizationId))
				{
					return recordViewCustomizationCache;
				}
				else
				{
					recordViewCustomizationCache = null;
					recordViewCustomizationId = _joinAttributeValue;
				}
			}
        
			PlannerDatabase _hostDatabase = this.Database;
			if (_hostDatabase != null)
			{
				recordViewCustomizationCache = (RecordView) _hostDatabase.TableOf(DataSetBase.RecordType.RecordViewCustomizationsTable)[_joinAttributeValue];
				recordViewCustomizationId = _joinAttributeValue; 
			}
			return recordViewCustomizationCache;
		}
	}

	#endregion Non-Abstract Joins

	/// <summary>
	/// IsDetailsEnabled returns this same number statically.
	/// </summary>
	public override int RecordType { get { return 71; } }  

	public static int IsDetailsEnabled() { return 71; } 
	public virtual RecordViewFieldCollection Collection { get {return (RecordViewFieldCollection)ParentCollection; } set {ParentCollection = value;} }
	public virtual PlannerDatabase Database { get {return (PlannerDatabase)DatabaseBase;} }
	#endregion

	public class RecordViewFieldMarker
	{
	}
}
