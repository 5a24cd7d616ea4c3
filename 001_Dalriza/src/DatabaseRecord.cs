/*
 * A record kept in the ActiveSyncIDMappingTable of a DataSetBase and identified by a Guid stored
 * in its MappingID field. There are three ways to build one: a new record from the table, a copy
 * of another record, or a wrapper over an existing DataRow. Once the record has a row whose table
 * has a MappingID column, the constructor gives it a new Guid unless a Guid is already there.
 * RecordId reads and writes that same Guid, and the static helpers look records up in, or select
 * them from, the same table.
 */
using System;
using System.Data;
using Dalriza.Record;
using System.Runtime.CompilerServices;
using System.Collections;


#region DatabaseRecord class

//================================================================

/// <summary>
/// Summary description for DatabaseRecord.
/// </summary>
public class DatabaseRecord : RecordBase
{
	#region Constructors

	//--------------------------------------------------------
	public DatabaseRecord(DataSetBase database)
	{
		// The MappingID check below reads the record's DataRow, so the table must set the record
		// up first; when no row is bound, ColumnForField returns null and no id is assigned.
		database.TableOf(DataSetBase.RecordType.ActiveSyncIDMappingTable).InitializeRecord(this);
		DataColumn mappingIDColumn = ColumnForField("MappingID",false);
		if (null != mappingIDColumn)
		{
			// A missing value, or one of another type, is replaced with a fresh Guid so that
			// MappingID and RecordId can rely on a Guid; an existing Guid is kept.
			if (null == this["MappingID"] || ! (this["MappingID"] is System.Guid))
				this["MappingID"] = System.Guid.NewGuid();
		}
	}

	//--------------------------------------------------------
	public DatabaseRecord (DatabaseRecord r)
	{
		PlannerDatabase db=r.Database;
		if ( null != db)
		{
			// The source's own database supplies the table that duplicates the record, so a source
			// with no database cannot be copied and the else branch throws.
			db.TableOf(DataSetBase.RecordType.ActiveSyncIDMappingTable).DuplicateRecord(r,this);
		
			DataColumn mappingIDColumn = ColumnForField("MappingID",false);
			if (null != mappingIDColumn)
			{
				if (null == this["MappingID"] || ! (this["MappingID"] is System.Guid))
					this["MappingID"] = System.Guid.NewGuid();
			}
		}
		else
		{
			throw new ArgumentException("The source record must be linked to a database before it can be copied.");
		}
	}

	//--------------------------------------------------------
	public DatabaseRecord(DataRow drow) : base(drow)
	{
		// A record wrapping an existing row gets the same check, so a loaded row lacking a Guid in
		// MappingID receives one here.
		DataColumn mappingIDColumn = ColumnForField("MappingID",false);
		if (null != mappingIDColumn)
		{
			if (null == this["MappingID"] || ! (this["MappingID"] is System.Guid))
				this["MappingID"] = System.Guid.NewGuid();
		}

	}

	#endregion

	#region Copying

	//--------------------------------------------------------
	public override RecordBase CopyShallow()
	{
		// This goes through the copy constructor, so copying a record that has no database throws
		// ArgumentException.
		DatabaseRecord u = new DatabaseRecord(this);
		return(u);
	}

	//--------------------------------------------------------
	public override RecordBase CopyDeep(Hashtable map)
	{
		// A null map is replaced before use so the reference-field step always receives a map.
		if(null == map)
			map = new Hashtable();

		RecordBase u = CopyShallow();
		CopyDeepReferenceFields((DatabaseRecord)u,map);

		return(u);
	}

	//--------------------------------------------------------
	private void CopyDeepReferenceFields(DatabaseRecord u, Hashtable map)
	{
	}

	#endregion

	#region Lookup

	//--------------------------------------------------------
	public static PlannerItem FindByMappingId(DataSetBase database, System.Guid mappingId)
	{
		return (PlannerItem)database.TableOf(DataSetBase.RecordType.ActiveSyncIDMappingTable)[mappingId];
	}

	//--------------------------------------------------------
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf(DataSetBase.RecordType.ActiveSyncIDMappingTable).Select(criteria);
	}

	//--------------------------------------------------------
	public static object GetNullableValue(DataRow drow)
	{
		object value = drow[StringDecoder.DecodeString("")];
		// DBNull from the row comes back as null, so callers need only one null check.
		if (value is DBNull)
			return null;
		return value;
	}

	//--------------------------------------------------------
	public static object GetNullableValueByVersion(DataRow drow, DataRowVersion version)
	{
		// Works like GetNullableValue but reads the given row version, for example
		// DataRowVersion.Original for the value a changed row had before the edit.
		object value = drow[StringDecoder.DecodeString(""), version];
		if (value is DBNull)
			return null;
		return value;
	}

	#endregion

	#region Database

	//--------------------------------------------------------
	public override void PerformMergeConsistencyCheck()
	{
		base.PerformMergeConsistencyCheck();
	}

	//--------------------------------------------------------
	protected override void InitializeDatabaseTable()
	{
		DataSet data = this.DataSet;
		if (null != data)
		{
			// The PlannerDatabase is looked up in the DataSet's ExtendedProperties; when the
			// DataSet or that entry is missing, no table is set.
			PlannerDatabase db = (PlannerDatabase)data.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (null != db)
				SetDatabaseTable(db.TableOf(DataSetBase.RecordType.ActiveSyncIDMappingTable));
		}
	}

	#endregion

	#region Properties

	//--------------------------------------------------------
	/// <summary>The record's id, kept in its MappingID field.</summary>
	public virtual System.Guid MappingID
	{
		get { return RecordFieldValues.GetGuid(this["MappingID"]); }
		set { this["MappingID"] = value; }
	}

	//--------------------------------------------------------
	/// <summary>The column of the record's row that holds the field; null when the row's table has none (the callers pass mustExist false).</summary>
	private DataColumn ColumnForField(string field, bool mustExist)
	{
		DataRow row = DataRow;
		if (row != null && row.Table.Columns.Contains(field))
			return row.Table.Columns[field];
		return null;
	}

	//--------------------------------------------------------
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		// The setter unboxes, so a value that is not a Guid throws InvalidCastException and null
		// throws NullReferenceException.
		get { return MappingID; }
		set { MappingID = (System.Guid)value; }
	}

	//--------------------------------------------------------
	public override int RecordType
	{
		// RecordType and GetRecordTypeCode return the same code, one for an instance and one for
		// callers without a record, so a change to one must be made to both.
		get { return 69; }
	}

	//--------------------------------------------------------
	public static int GetRecordTypeCode()
	{
		return 69;
	}

	//--------------------------------------------------------
	public virtual RecordCollection3 Collection
	{
		get { return (RecordCollection3)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}

	//--------------------------------------------------------
	public virtual PlannerDatabase Database
	{
		// A record with no database gives null here, which the copy constructor checks before
		// duplicating.
		get { return (PlannerDatabase)DatabaseBase; }
	}

	//--------------------------------------------------------
	public override string RecordTypeDisplayName
	{
		get { return StringDecoder.DecodeString("\u001B9.3,?\t#49\u0013\u001E\u0017;*\u001F4.(#"); }
	}

	//--------------------------------------------------------
	public override string RecordDisplayName
	{
		// Always empty, so these records show no per-record name.
		get { return string.Empty; }
	}

	#endregion

	#region EmptyRecordTag class

	//--------------------------------------------------------
	public class EmptyRecordTag
	{
	}

	#endregion
}

#endregion
