using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// Chart data read from a DataTable: one chart row per table row, one chart column per table
	/// column except the one that holds the row labels when row labels are used.
	/// </summary>
	public class DataTableToChartAdapter : ChartDataAdapter
	{
		private readonly DataTable table;

		public DataTableToChartAdapter(DataTable table)
		{
			this.table = table;
		}

		protected DataTable Table
		{
			get { return this.table; }
		}

		// The table column that holds chart column i.
		private int TableColumn(int column)
		{
			if (this.useRowLabel && this.rowLabelsColumn >= 0 && column >= this.rowLabelsColumn)
				return column + 1;
			return column;
		}

		public override int GetRowCount()
		{
			return this.table.Rows.Count;
		}

		public override int GetColumnCount()
		{
			int count = this.table.Columns.Count;
			if (this.useRowLabel && this.rowLabelsColumn >= 0 && this.rowLabelsColumn < count)
				count--;
			return count;
		}

		public override object GetObjectValue(int row, int column)
		{
			object value = this.table.Rows[row][this.TableColumn(column)];
			return value == DBNull.Value ? null : value;
		}

		public override double GetValue(int row, int column)
		{
			object value = this.GetObjectValue(row, column);
			if (value == null)
				return 0;
			if (value is DateTime)
				return ((DateTime)value).Ticks;
			try
			{
				return Convert.ToDouble(value, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				return 0;
			}
			catch (InvalidCastException)
			{
				return 0;
			}
		}

		public override string GetStringValue(int row, int column)
		{
			object value = this.GetObjectValue(row, column);
			return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		public override object GetRowLabel(int row)
		{
			if (this.useRowLabel && this.rowLabelsColumn >= 0 && this.rowLabelsColumn < this.table.Columns.Count)
			{
				object label = this.table.Rows[row][this.rowLabelsColumn];
				return label == DBNull.Value ? "" : label;
			}
			return "Row " + (row + 1).ToString(CultureInfo.InvariantCulture);
		}

		public override object GetColumnLabel(int column)
		{
			return this.table.Columns[this.TableColumn(column)].ColumnName;
		}

		public override bool IsColumnNumeric(int column)
		{
			return Util.IsNumeric(this.table.Columns[this.TableColumn(column)].DataType);
		}

		public override bool IsColumnNumeric(int row, int column)
		{
			object value = this.GetObjectValue(row, column);
			return value != null ? Util.IsNumeric(value.GetType()) : this.IsColumnNumeric(column);
		}

		public override bool IsColumnDateTime(int column)
		{
			return this.table.Columns[this.TableColumn(column)].DataType == typeof(DateTime);
		}

		public override bool IsColumnString(int column)
		{
			return this.table.Columns[this.TableColumn(column)].DataType == typeof(string);
		}
	}

	/// <summary>Chart data read from a DataView (its rows in view order).</summary>
	public class DataViewToChartAdapter : DataTableToChartAdapter
	{
		public DataViewToChartAdapter(DataView view) : base(view.ToTable())
		{
		}
	}

	/// <summary>Chart data read from the first table of an XML file.</summary>
	public class XMLToChartAdapter : DataTableToChartAdapter
	{
		public XMLToChartAdapter(DataTable table) : base(table)
		{
		}
	}

	/// <summary>Chart data read from a collection of objects: one row per item, one column per property.</summary>
	public class CollectionToChartAdapter : DataTableToChartAdapter
	{
		public CollectionToChartAdapter(CollectionBase collection) : base(Util.TableFromItems(collection))
		{
		}
	}

	/// <summary>Chart data read from delimited text: the first line names the columns.</summary>
	public class FileStreamToChartAdapter : DataTableToChartAdapter
	{
		public FileStreamToChartAdapter(StreamReader reader) : base(Util.TableFromText(reader))
		{
		}
	}

	/// <summary>Chart data read from a list of values (one row) or of records.</summary>
	public class IListToChartAdapter : DataTableToChartAdapter
	{
		public IListToChartAdapter(IList list) : base(Util.TableFromValues(list))
		{
		}
	}

	/// <summary>Chart data read from a list of records: one row per record, one column per property.</summary>
	public class IListToChartAdapter2 : DataTableToChartAdapter
	{
		public IListToChartAdapter2(IList list) : base(Util.TableFromItems(list))
		{
		}
	}

	/// <summary>Chart data read from an array of numbers: one row, or one row per array row.</summary>
	public class ArrayToChartAdapter : DataTableToChartAdapter
	{
		public ArrayToChartAdapter(Array array) : base(Util.TableFromArray(array))
		{
		}
	}

	/// <summary>Chart data read from an array of records.</summary>
	public class ArrayToChartAdapter2 : DataTableToChartAdapter
	{
		public ArrayToChartAdapter2(object[] items) : base(Util.TableFromItems(items))
		{
		}
	}

	/// <summary>Helpers of the data adapters.</summary>
	internal static class Util
	{
		/// <summary>Numeric element types map to true, other common types to false.</summary>
		public static readonly Hashtable NumericTypes = CreateNumericTypes();

		private static Hashtable CreateNumericTypes()
		{
			Hashtable types = new Hashtable();
			foreach (Type t in new Type[] { typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal) })
				types[t] = true;
			foreach (Type t in new Type[] { typeof(string), typeof(char), typeof(bool), typeof(DateTime), typeof(object) })
				types[t] = false;
			return types;
		}

		public static bool IsNumeric(Type type)
		{
			return NumericTypes[type] is bool && (bool)NumericTypes[type];
		}

		public static DataTable TableFromItems(IEnumerable items)
		{
			DataTable table = new DataTable();
			table.Locale = CultureInfo.InvariantCulture;
			PropertyDescriptorCollection properties = null;
			foreach (object item in items)
			{
				if (properties == null)
				{
					properties = TypeDescriptor.GetProperties(item);
					foreach (PropertyDescriptor p in properties)
						table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
				}
				DataRow row = table.NewRow();
				foreach (PropertyDescriptor p in properties)
					row[p.Name] = p.GetValue(item) ?? DBNull.Value;
				table.Rows.Add(row);
			}
			return table;
		}

		public static DataTable TableFromValues(IList values)
		{
			DataTable table = new DataTable();
			table.Locale = CultureInfo.InvariantCulture;
			for (int i = 0; i < values.Count; i++)
				table.Columns.Add("Column " + (i + 1).ToString(CultureInfo.InvariantCulture), values[i] == null ? typeof(double) : values[i].GetType());
			DataRow row = table.NewRow();
			for (int i = 0; i < values.Count; i++)
				row[i] = values[i] ?? DBNull.Value;
			table.Rows.Add(row);
			return table;
		}

		public static DataTable TableFromArray(Array array)
		{
			if (array.Rank == 1)
				return TableFromValues(array);
			DataTable table = new DataTable();
			table.Locale = CultureInfo.InvariantCulture;
			int rows = array.GetLength(0), columns = array.GetLength(1);
			for (int c = 0; c < columns; c++)
				table.Columns.Add("Column " + (c + 1).ToString(CultureInfo.InvariantCulture), array.GetType().GetElementType());
			for (int r = 0; r < rows; r++)
			{
				DataRow row = table.NewRow();
				for (int c = 0; c < columns; c++)
					row[c] = array.GetValue(r, c);
				table.Rows.Add(row);
			}
			return table;
		}

		public static DataTable TableFromText(TextReader reader)
		{
			DataTable table = new DataTable();
			table.Locale = CultureInfo.InvariantCulture;
			string line = reader.ReadLine();
			if (line == null)
				return table;
			foreach (string name in line.Split(','))
				table.Columns.Add(name.Trim(), typeof(string));
			while ((line = reader.ReadLine()) != null)
			{
				string[] cells = line.Split(',');
				DataRow row = table.NewRow();
				for (int i = 0; i < cells.Length && i < table.Columns.Count; i++)
					row[i] = cells[i].Trim();
				table.Rows.Add(row);
			}
			return table;
		}
	}

	/// <summary>Messages of the data adapters.</summary>
	internal static class DataConstString
	{
		public static readonly string DataExcpText = Infragistics.UltraChart.Resources.SR.GetString("SR_DataExcpText");
	}
}
