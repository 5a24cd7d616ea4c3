using System.Data;

public abstract partial class DataSetBase
{
	/// <summary>
	/// The record table of a table whose records read their fields by number in the table's column
	/// order (field n is column n), so the handler names no columns.
	/// </summary>
	public abstract class OrdinalTableHandler : DataTableHandler
	{
		protected OrdinalTableHandler(DataSetBase owner, DataSetBase.RecordType recordType, string tableName, string[] fieldNames)
			: base(owner, recordType, tableName, fieldNames)
		{
		}

		protected override int ColumnMappingTableSize
		{
			get { return Table != null ? Table.Columns.Count : 1; }
		}

		protected override DataColumn BuildDataColumnMappingTable(DataTable table, int dataField)
		{
			return table != null && dataField >= 0 && dataField < table.Columns.Count ? table.Columns[dataField] : null;
		}
	}
}
