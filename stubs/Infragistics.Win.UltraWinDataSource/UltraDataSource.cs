// Stand-in for Infragistics.Win.UltraWinDataSource (vendor control library, not in the tree): UltraDataSource, its band,
// columns and rows. It is a list source: controls bound to it see a table of its columns and rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        public UltraDataSource()
        {
            Band = new UltraDataBand();
            Rows = new UltraDataRowsCollection();
        }

        public UltraDataSource(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public UltraDataBand Band { get; private set; }

        public UltraDataRowsCollection Rows { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        bool IListSource.ContainsListCollection { get { return false; } }

        /// <summary>A view of a table with a column per data column and a row per data row.</summary>
        IList IListSource.GetList()
        {
            DataTable table = new DataTable();
            foreach (UltraDataColumn column in Band.Columns.List) table.Columns.Add(column.Key, column.DataType);
            foreach (UltraDataRow row in Rows.List)
            {
                DataRow r = table.NewRow();
                foreach (KeyValuePair<string, object> cell in row.Cells)
                {
                    if (table.Columns.Contains(cell.Key)) r[cell.Key] = cell.Value ?? DBNull.Value;
                }
                table.Rows.Add(r);
            }
            return table.DefaultView;
        }
    }

    public class UltraDataBand
    {
        internal UltraDataBand() { Columns = new UltraDataColumnsCollection(); }

        public UltraDataColumnsCollection Columns { get; private set; }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
            DataType = typeof(string);
        }

        internal string Key { get; private set; }

        internal Type DataType { get; private set; }
    }

    public class UltraDataColumnsCollection
    {
        internal readonly List<UltraDataColumn> List = new List<UltraDataColumn>();

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn c in columns) List.Add(c);
        }
    }

    public class UltraDataRow
    {
        internal readonly List<KeyValuePair<string, object>> Cells = new List<KeyValuePair<string, object>>();

        /// <summary>A row from alternating column keys and values: key, value, key, value, ...</summary>
        public UltraDataRow(object[] keysAndValues)
        {
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                Cells.Add(new KeyValuePair<string, object>(Convert.ToString(keysAndValues[i]), keysAndValues[i + 1]));
            }
        }
    }

    public class UltraDataRowsCollection
    {
        internal readonly List<UltraDataRow> List = new List<UltraDataRow>();

        public void AddRange(object[] rows)
        {
            foreach (UltraDataRow r in rows) List.Add(r);
        }
    }
}
