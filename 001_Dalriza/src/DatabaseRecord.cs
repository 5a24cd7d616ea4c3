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
	public DatabaseRecord(DataSetBase database) : base(database)
	{
		DataColumn mappingIDColumn = ColumnForField("MappingID",false);
		if (null != mappingIDColumn)
		{
			if (null == this["MappingID"] || ! (this["MappingID"] is System.Guid))
				this["MappingID"] = System.Guid.NewGuid();
		}
	}

	//--------------------------------------------------------
	public DatabaseRecord (DatabaseRecord r) : base(r)
	{
		PlannerDatabase db=r.Database;
		if ( null != db)
		{
			db.CollectionForType(r.GetType()).CopyInto(r,this);
		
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
		DatabaseRecord u = new DatabaseRecord(this);
		return(u);
	}

	//--------------------------------------------------------
	public override RecordBase CopyDeep(Hashtable map)
	{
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
		return (PlannerItem)database.CollectionForType(typeof(DatabaseRecord)).FindByRecordId(mappingId);
	}

	//--------------------------------------------------------
	public static ArrayList SelectRecords(DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.CollectionForType(typeof(DatabaseRecord)).Select(criteria);
	}

	//--------------------------------------------------------
	public static object GetNullableValue(DataRow drow)
	{
		object value = drow[StringDecoder.DecodeString("")];
		if (value is DBNull)
			return null;
		return value;
	}

	//--------------------------------------------------------
	public static object GetNullableValueByVersion(DataRow drow, DataRowVersion version)
	{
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
			PlannerDatabase db = (PlannerDatabase)data.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (null != db)
				SetDatabaseTable(db.CollectionForType(typeof(DatabaseRecord)).Table);
		}
	}

	#endregion

	#region Properties

	//--------------------------------------------------------
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get { return MappingID; }
		set { MappingID = (System.Guid)value; }
	}

	//--------------------------------------------------------
	public override int RecordType
	{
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
