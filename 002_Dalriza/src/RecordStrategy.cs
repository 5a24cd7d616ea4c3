using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Dalriza.Record;

/// <summary>
/// Makes and keeps the records of a database's tables: one main record object per data row,
/// created on first use, and the selection of records by criteria.
/// </summary>
public partial class RecordStrategy
{
	/// <summary>Per-table record settings a table hands back to its strategy.</summary>
	public class RecordDescriptor
	{
	}

	private Hashtable records = new Hashtable();

	/// <summary>The record already made for the row, or null.</summary>
	public GridRecord GetRecord(DataRow row)
	{
		return row != null ? (GridRecord)records[row] : null;
	}

	/// <summary>Makes the record object of recordType for the row (its constructor takes the row) and keeps it as the row's record.</summary>
	public GridRecord CreateRecord(DataRow row, Type recordType, RecordDescriptor descriptor, object sharedData, bool isNew)
	{
		if (row == null || recordType == null)
			return null;
		GridRecord record = (GridRecord)Activator.CreateInstance(recordType, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { row }, null);
		records[row] = record;
		return record;
	}

	public GridRecord GetRecordWithId(RecordTable table, string recordIdName, object id, Type recordType, RecordDescriptor descriptor)
	{
		DataTable data = table.Table;
		if (data == null)
			return null;
		DataRow row = null;
		if (data.PrimaryKey.Length == 1 && (recordIdName == null || data.PrimaryKey[0].ColumnName == recordIdName))
		{
			row = data.Rows.Find(id);
		}
		else if (recordIdName != null && data.Columns.Contains(recordIdName))
		{
			foreach (DataRow candidate in data.Rows)
			{
				if (candidate.RowState != DataRowState.Deleted && id.Equals(candidate[recordIdName]))
				{
					row = candidate;
					break;
				}
			}
		}
		if (row == null || row.RowState == DataRowState.Deleted)
			return null;
		return GetRecord(row) ?? CreateRecord(row, recordType, descriptor, null, false);
	}

	/// <summary>The records of the table that meet the criteria (all with none), in the criteria's sort order.</summary>
	public ArrayList Select(RecordTable table, RecordSelectCriteria criteria, Type recordType, RecordDescriptor descriptor)
	{
		DataTable data = table.Table;
		if (data == null)
			return new ArrayList(0);
		if (criteria == null)
			criteria = new RecordSelectCriteria(true);
		ArrayList rows = criteria.SelectRows(data);
		ArrayList result = new ArrayList(rows.Count);
		foreach (DataRow row in rows)
			result.Add(GetRecord(row) ?? CreateRecord(row, recordType, descriptor, null, false));
		return result;
	}

	public ArrayList GetAllTableRecords(RecordTable table, Type recordType, RecordDescriptor descriptor)
	{
		return Select(table, null, recordType, descriptor);
	}

	/// <summary>Copies the record's row into the table; without keepId the copy gets a new id.</summary>
	public GridRecord ImportRecord(GridRecord record, RecordTable table, Type recordType, RecordDescriptor descriptor, bool keepId)
	{
		DataRowRecord source = record as DataRowRecord;
		DataTable data = table.Table;
		if (source == null || source.DataRow == null || data == null)
			return null;
		DataRow row = data.NewRow();
		foreach (DataColumn column in source.DataRow.Table.Columns)
		{
			if (data.Columns.Contains(column.ColumnName) && !data.Columns[column.ColumnName].ReadOnly)
				row[column.ColumnName] = source.DataRow[column];
		}
		if (!keepId && data.PrimaryKey.Length == 1)
		{
			DataColumn key = data.PrimaryKey[0];
			if (key.DataType == typeof(Guid))
				row[key] = Guid.NewGuid();
			else if (key.AutoIncrement)
				row[key] = DBNull.Value;
		}
		data.Rows.Add(row);
		return GetRecord(row) ?? CreateRecord(row, recordType, descriptor, null, true);
	}

	/// <summary>The main record of the record's row, which copies of the record share.</summary>
	public object GetSharedRecordData(GridRecord record)
	{
		DataRowRecord rowRecord = record as DataRowRecord;
		return rowRecord != null ? GetRecord(rowRecord.DataRow) : null;
	}
}
