using System;
using System.Collections;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using Dalriza.Record;

public abstract partial class DataSetBase
{
	private static Hashtable recordClasses = new Hashtable();

	/// <summary>
	/// Names the record class whose objects stand for the rows of a table (by its RecordType);
	/// handlers made afterwards create records of that class.
	/// </summary>
	public static void RegisterRecordClass(RecordType table, Type recordClass)
	{
		recordClasses[(int) table] = recordClass;
	}

	/// <summary>
	/// The record table of the given table.
	/// </summary>
	public DataTableHandler TableOf(RecordType table)
	{
		return (DataTableHandler) this.Data.GetHandler((int) table);
	}

	/// <summary>
	/// The record table over one DataTable of the database: the DataTable CreateTables built under
	/// the handler's table name, the record class of its rows, and the field numbers the records
	/// use (this[n]) mapped to column names.
	/// </summary>
	public abstract class DataTableHandler : RecordTable, IDataTableHandler
	{
		private int recordTypeCode;
		private string[] fieldNames;

		public event EventHandler DataChanged;

		protected DataTableHandler(DataSetBase owner, DataSetBase.RecordType recordType, string tableName, string[] fieldNames)
			: base(owner, owner.DataSet.Tables[tableName], TableIdForName(tableName), tableName, PrimaryKeyName(owner.DataSet.Tables[tableName]), (Type) recordClasses[(int) recordType])
		{
			this.recordTypeCode = (int) recordType;
			this.fieldNames = fieldNames;
			this.InitColumnMappingTable();
		}

		/// <summary>
		/// The same id for the same table name in every run, so ids stored in data files (e.g. by
		/// sync items) keep pointing at their table.
		/// </summary>
		private static Guid TableIdForName(string tableName)
		{
			using (MD5 md5 = MD5.Create())
			{
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(tableName)));
			}
		}

		private static string PrimaryKeyName(DataTable table)
		{
			if (table.PrimaryKey.Length == 1)
			{
				return table.PrimaryKey[0].ColumnName;
			}
			return null;
		}

		public override int RecordType
		{
			get { return this.recordTypeCode; }
		}

		protected override int ColumnMappingTableSize
		{
			get
			{
				if (this.fieldNames == null)
				{
					return 1;
				}
				return this.fieldNames.Length;
			}
		}

		protected override DataColumn BuildDataColumnMappingTable(DataTable table, int dataField)
		{
			if (table == null || this.fieldNames == null || dataField < 0 || dataField >= this.fieldNames.Length || this.fieldNames[dataField] == null)
			{
				return null;
			}
			return table.Columns[this.fieldNames[dataField]];
		}

		protected override void OnDataChanged()
		{
			if (this.DataChanged != null)
			{
				this.DataChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Points the handler at the same-named table of the database's current DataSet (after the
		/// DataSet was replaced, e.g. by loading a file).
		/// </summary>
		public virtual void RefreshDatabase(DataSetBase dataSet)
		{
			DataTable newTable = dataSet.DataSet.Tables[this.Name];
			this.SetTable(newTable);
			if (newTable != null && newTable.PrimaryKey.Length == 1)
			{
				this.InitializeIdIndex(newTable);
			}
		}

		/// <summary>
		/// The records of the table that meet the criteria (all of them for null).
		/// </summary>
		public ArrayList Select(RecordSelectCriteria criteria)
		{
			return this.SelectBase(criteria);
		}

		/// <summary>
		/// Takes the rows of the same table of another database (the main data) that meet the
		/// criteria into this table (a form's copy of the data); nothing to do when both are one table.
		/// </summary>
		public void CopyFrom(RecordTable source, RecordSelectCriteria criteria)
		{
			if (source == null || source.Table == null || this.Table == null || source.Table == this.Table)
			{
				return;
			}
			this.Table.BeginLoadData();
			foreach (object item in source.SelectBase(criteria))
			{
				DataRowRecord record = item as DataRowRecord;
				if (record != null && record.DataRow != null)
				{
					this.Table.LoadDataRow(record.DataRow.ItemArray, LoadOption.OverwriteChanges);
				}
			}
			this.Table.EndLoadData();
		}

		/// <summary>
		/// The record with the id, or null.
		/// </summary>
		public GridRecord this[object id]
		{
			get { return this.GetBaseRecordWithId(id); }
		}

		public bool HasId(object id)
		{
			return this.Table != null && id != null && this.FindRowByPrimaryKey(this.Table, id) != null;
		}

		public DataTable DataTable
		{
			get { return this.Table; }
		}

		/// <summary>
		/// Gives a new record its row: the key values the record sets in InitializeRowPk, a new id
		/// for a single Guid key it leaves empty, and the columns' defaults.
		/// </summary>
		public void InitializeRecord(DataRowRecord record)
		{
			DataRow row = this.Table.NewRow();
			record.InitializeRowPk(row);
			if (this.Table.PrimaryKey.Length == 1)
			{
				DataColumn key = this.Table.PrimaryKey[0];
				if (key.DataType == typeof(Guid) && row[key] is DBNull)
				{
					row[key] = Guid.NewGuid();
				}
			}
			this.Table.Rows.Add(row);
			record.AssociateRow(row);
		}

		/// <summary>
		/// Gives a copy of a record its own row: the source row's values under a new id (for a
		/// single Guid key).
		/// </summary>
		public void DuplicateRecord(DataRowRecord source, DataRowRecord copy)
		{
			DataRow row = this.Table.NewRow();
			CopyValues(source.DataRow, row);
			if (this.Table.PrimaryKey.Length == 1 && this.Table.PrimaryKey[0].DataType == typeof(Guid))
			{
				row[this.Table.PrimaryKey[0]] = Guid.NewGuid();
			}
			this.Table.Rows.Add(row);
			copy.AssociateRow(row);
		}

		/// <summary>
		/// The record that stands for a row of this table.
		/// </summary>
		public GridRecord GetRecordForRow(DataRow row)
		{
			return this.GetBaseRecord(row, false);
		}

		/// <summary>
		/// Points a record list at this table: a view over the table's rows that the criteria
		/// (when given) filter.
		/// </summary>
		public void InitializeList(DataViewRecordList list, RecordSelectCriteria criteria)
		{
			if (criteria != null)
			{
				list.AddSelectCriteria(criteria);
			}
			list.SetDataView(new DataView(this.Table));
		}

		public virtual void HookMasterTables()
		{
		}

		public virtual void HookDetailTables()
		{
		}

		/// <summary>
		/// Copies the rows of the same table of another database into this one: a row whose key is
		/// here already takes the other's values, any other row is added. The record of every row
		/// merged goes into mergedRecords.
		/// </summary>
		public virtual void Merge(TableCollection mergeQueue, ArrayList mergedRecords)
		{
			DataTableHandler source = mergeQueue.FindByTableId(this.TableId) as DataTableHandler;
			if (source == null || source.Table == null || this.Table == null)
			{
				return;
			}
			foreach (DataRow sourceRow in source.Table.Rows)
			{
				if (sourceRow.RowState == DataRowState.Deleted)
				{
					continue;
				}
				DataRow row = null;
				if (this.Table.PrimaryKey.Length > 0)
				{
					object[] key = new object[this.Table.PrimaryKey.Length];
					for (int i = 0; i < key.Length; i++)
					{
						key[i] = sourceRow[this.Table.PrimaryKey[i].ColumnName];
					}
					row = this.Table.Rows.Find(key);
				}
				bool added = row == null;
				if (added)
				{
					row = this.Table.NewRow();
				}
				CopyValues(sourceRow, row);
				if (added)
				{
					this.Table.Rows.Add(row);
				}
				GridRecord record = this.GetBaseRecord(row, false);
				if (record != null)
				{
					mergedRecords.Add(record);
				}
			}
		}

		/// <summary>
		/// Adds the rows of the same-named table of a DataSet read from a file; columns the file
		/// has and this table has not are left out, columns it lacks keep their defaults.
		/// </summary>
		public virtual void Load(DataSet dataSet, bool alreadyContainsData)
		{
			DataTable sourceTable = dataSet.Tables[this.Name];
			if (sourceTable == null || this.Table == null)
			{
				return;
			}
			this.BeginLoadData();
			try
			{
				foreach (DataRow sourceRow in sourceTable.Rows)
				{
					if (sourceRow.RowState == DataRowState.Deleted)
					{
						continue;
					}
					DataRow row = this.Table.NewRow();
					CopyValues(sourceRow, row);
					this.Table.Rows.Add(row);
				}
			}
			finally
			{
				this.EndLoadData();
			}
		}

		private static void CopyValues(DataRow from, DataRow to)
		{
			foreach (DataColumn column in from.Table.Columns)
			{
				DataColumn target = to.Table.Columns[column.ColumnName];
				if (target != null && !target.ReadOnly)
				{
					to[target] = from[column];
				}
			}
		}
	}
}
