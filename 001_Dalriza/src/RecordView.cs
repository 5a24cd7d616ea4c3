/*
 * Wraps one DataRow of the record-view customization table as a typed record. Static finders look
 * rows up by Guid or by criteria, and property getters turn DBNull slots into fixed defaults.
 * InitializeDatabaseTable binds the record to its table through the PlannerDatabase kept in the
 * owning DataSet's extended properties. FieldCustomizations lazily builds a nested collection that
 * captures this record's Database and RecordId once, then queries the field-customization table
 * filtered to that id. Database should therefore be available before FieldCustomizations is first
 * read, because neither the collection nor its filter is rebuilt later.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Dalriza.Record;

#pragma warning disable 1591

public partial class RecordView : RecordBase
{
	public RecordView(DataRow row) : base(row)
	{
	}

	public static RecordView FindRecord(DataSetBase context, System.Guid entryId) { return (RecordView) context.TableOf(DataSetBase.RecordType.RecordViewCustomizationsTable)[entryId]; }
	public static RecordView[] FindRecords(DataSetBase context, Dalriza.Record.RecordSelectCriteria rsc) { return (RecordView[]) context.TableOf(DataSetBase.RecordType.RecordViewCustomizationsTable).Select(rsc).ToArray(typeof(RecordView));}	

	#region RecordView Methods (generic)
	public override global::System.Reflection.PropertyInfo GetProperty(string propertyName)
	{
		return Database.TableOf(DataSetBase.RecordType.RecordViewCustomizationsTable).GetPropertyInfo(propertyName);
	}
	public override global::System.Reflection.PropertyInfo[] GetProperties(params string[] propertyNames)
	{
		return Database.TableOf(DataSetBase.RecordType.RecordViewCustomizationsTable).GetPropertyInfo(propertyNames);
	}
	/// <summary>
	/// Reads the column named by StringDecoder.DecodeString and maps DBNull to null, so callers can
	/// use a plain null check on a raw DataRow without wrapping it.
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
	/// <summary>
	/// Same mapping for a chosen row version; asking a DataRow for a version it does not hold, such
	/// as Original on a newly added row, throws rather than returning null.
	/// </summary>
	public static object GetColumnValueOrNull(DataRow source, DataRowVersion version)
	{
		object value = source[ StringDecoder.DecodeString("\u001F4.(#\u0013>"), version ];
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
	
	#region RecordView Methods (internal)
	/// <summary>
	/// Binding happens only when the DataSet, its extended properties and a PlannerDatabase entry
	/// under the key from StringDecoder.DecodeString are all present; if any is missing, no table
	/// is set. A value of another type under that key makes the cast throw.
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
					SetDatabaseTable(localDatabaseSource.TableOf(DataSetBase.RecordType.RecordViewCustomizationsTable));
				}
			}
		}
	}
	#endregion RecordView Methods (internal)

	#region RecordView Properties (generic)
	[RecurringCalendarEvent("RecordId")]
	public override object            RecordId                              	
	{
		// RecordId is an alias for EntryId; the setter unboxes to Guid, so a null value throws
		// NullReferenceException and any other type throws InvalidCastException.
		get { return EntryId; }
		set { EntryId = (System.Guid) value; }
	}
	#endregion

	#region RecordView Properties (concrete)
	//RECORDVIEWID
	[FieldMapping("RecordViewId")]
	[PropertyMapping("RecordViewId")]
	public virtual long RecordViewId  
	{
		get
		{
			// A DBNull slot reads as -1; a stored value must be boxed as exactly long, since
			// unboxing a boxed int to long throws InvalidCastException.
			object temp = ((object) this[ 1 ]);
			if (temp is System.DBNull)
			{
				return -1;
			}
			return (long) temp;
		}
		set
		{
			this[ 1 ] = ((object) value);
		}
	}
	//ALLOWROWFILTERING
	[FieldMapping("AllowRowFiltering")]
	[PropertyMapping("AllowRowFiltering")]
	public virtual bool AllowRowFiltering  
	{
		get
		{
			// Both flag getters here treat DBNull as true, so an unset row reads as enabled; once
			// a setter stores a bool, the default no longer applies.
			object temp = ((object) this[ 2 ]);
			if (temp is System.DBNull)
			{
				return true;
			}
			return (bool) temp;
		}
		set
		{
			this[ 2 ] = ((object) value);
		}
	}
	//AUTOFITCOLUMNS
	[FieldMapping("AutofitColumns")]
	[PropertyMapping("AutofitColumns")]
	public virtual bool AutofitColumns  
	{
		get
		{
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
	#endregion

	#region RecordView Children (collections)
	
	private FieldCustomizationCollection fieldCustomizations = null;
	public virtual FieldCustomizationCollection FieldCustomizations
	{
		// Built on first read through the overridable factory and reused afterwards, so every
		// later read shares one collection and its filter.
		get
		{
			if (fieldCustomizations == null)
			{
				fieldCustomizations = CreateFieldCustomizationsCollection();
			}
			return fieldCustomizations;
		}
	}
	protected virtual FieldCustomizationCollection CreateFieldCustomizationsCollection()
	{ 
		return new FieldCustomizationCollection(this);
	}

	#endregion

	#region RecordView get-only properties (metadata/composite)

	/// <summary>
	/// IsDetailsEnabled below returns this same number statically, without needing an instance.
	/// </summary>
	public override int RecordType { get { return 70; } }  

	public static int IsDetailsEnabled() { return 70; } 
	public virtual RecordViewCollection Collection { get {return (RecordViewCollection)ParentCollection; } set {ParentCollection = value;} }
	public virtual PlannerDatabase Database { get {return (PlannerDatabase)DatabaseBase;} }
	
	#endregion

	public class RecordViewMarker
	{
	}

	public partial class FieldCustomizationCollection : RecordCollectionBase
	{
		/// <summary>
		/// Returns null when the parent had no Database at construction, while FindMatching uses
		/// database directly and needs it set.
		/// </summary>
		public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.RecordViewFieldCustomizationsTable); }
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() { return criteria; }
		private PlannerDatabase database;
		private RecordView owner;
		private Dalriza.Record.RecordSelectCriteria criteria;

		/// <summary>
		/// Captures the parent's Database and RecordId once; the filter compares a column named by
		/// StringDecoder.DecodeString against that id using the decoded operator string, and
		/// nothing refreshes them if the parent changes later.
		/// </summary>
		public FieldCustomizationCollection(RecordView parent)
		{
			database = parent.Database;
			owner = parent;
			criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354\u001F4.(#\u0013>"), StringDecoder.DecodeString("g"), (object) owner.RecordId);
		}
		public RecordViewField[] FindMatching(Dalriza.Record.RecordSelectCriteria filter)
		{
			// A fresh criteria object receives the caller's filter and then the owner filter, so a
			// query never reassigns the stored criteria field.
			Dalriza.Record.RecordSelectCriteria combined = new Dalriza.Record.RecordSelectCriteria(true);
			combined.AddCriteria(filter);
			combined.AddCriteria(criteria);
			return (RecordViewField[]) database.TableOf(DataSetBase.RecordType.RecordViewFieldCustomizationsTable).Select(combined).ToArray(typeof(RecordViewField));
		}
		public void RemoveRecord(RecordViewField record)
		{
			CheckCache();
			int index = IndexOfRecord(record);
			if (index >= 0)
			{
				RemoveAt(index);
			}
		}
		public bool ContainsRecord(RecordViewField record)
		{
			return IndexOfRecord(record) >= 0;
		}
		public void AddRecord(RecordViewField record)
		{
			AssociateRecord(record);
			InvalidateCache();
		}
	}
}
