// Stand-in for the band and column classes of the grid library Infragistics.Win.UltraWinGrid (UltraGridBand, UltraGridColumn, ColumnHeader, ColumnsCollection, SortedColumnsCollection, UltraGridChildBand; vendor library, not in the tree): only the members this tree calls.
using System;
using System.Collections;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>A level of the grid's rows with its columns, sort and filters.</summary>
	public class UltraGridBand
	{
		private readonly string key;
		private readonly ColumnsCollection columns;
		private readonly SortedColumnsCollection sortedColumns;
		private readonly ColumnFiltersCollection columnFilters;
		private UltraGridOverride overrideSettings;

		public UltraGridBand(string key, int parentIndex)
		{
			this.key = key;
			columns = new ColumnsCollection(this);
			sortedColumns = new SortedColumnsCollection(this);
			columnFilters = new ColumnFiltersCollection(this);
		}

		public string Key { get { return key; } }
		public UltraGridLayout Layout { get; internal set; }
		public ColumnsCollection Columns { get { return columns; } }
		public SortedColumnsCollection SortedColumns { get { return sortedColumns; } }
		public ColumnFiltersCollection ColumnFilters { get { return columnFilters; } }
		public UltraGridOverride Override { get { return overrideSettings ?? (overrideSettings = new UltraGridOverride()); } }
		/// <summary>The column whose value shows in the scroll tip.</summary>
		public string ScrollTipField { get; set; }

		internal UltraGridBase Grid { get { return Layout != null ? Layout.Grid : null; } }

		private bool applyingPositions;

		/// <summary>
		/// Puts the grid's columns in the order of their positions (columns without one after them,
		/// in their present order), giving every column its place at once: one column moved alone
		/// need not land where the others expect it.
		/// </summary>
		internal void ApplyPositions()
		{
			if (applyingPositions || Grid != null && Grid.PlacesColumnsLater)
				return;
			applyingPositions = true;
			try
			{
				ArrayList placed = new ArrayList();
				foreach (UltraGridColumn c in columns)
					if (c.GridColumn != null && Grid != null && Grid.BaseColumns.Contains(c.GridColumn))
						placed.Add(c);
				placed.Sort(new PositionOrder());
				// The runtime's grid sorts its columns by display index at each change, two with the same
				// index in no set order: the columns from the first out of place on go to the end in turn
				// (an index no other column holds).
				int first = 0;
				while (first < placed.Count && ((UltraGridColumn)placed[first]).GridColumn.DisplayIndex == first)
					first++;
				for (int i = first; i < placed.Count; i++)
					((UltraGridColumn)placed[i]).GridColumn.DisplayIndex = placed.Count;
			}
			finally
			{
				applyingPositions = false;
			}
		}

		private class PositionOrder : IComparer
		{
			public int Compare(object x, object y)
			{
				UltraGridColumn a = (UltraGridColumn)x, b = (UltraGridColumn)y;
				int pa = a.Header.PresetPosition, pb = b.Header.PresetPosition;
				if (pa >= 0 && pb >= 0 && pa != pb) return pa.CompareTo(pb);
				if (pa >= 0 && pb < 0) return -1;
				if (pa < 0 && pb >= 0) return 1;
				return a.GridColumn.DisplayIndex.CompareTo(b.GridColumn.DisplayIndex);
			}
		}

		/// <summary>The first visible column in display order (null when none is).</summary>
		public UltraGridColumn GetFirstVisibleCol(ColScrollRegion region, bool includeAllBands)
		{
			UltraGridColumn first = null;
			foreach (UltraGridColumn c in columns)
				if (!c.Hidden && (first == null || c.Header.VisiblePosition < first.Header.VisiblePosition))
					first = c;
			return first;
		}
	}

	/// <summary>The caption and position of a column.</summary>
	public class ColumnHeader
	{
		private readonly UltraGridColumn column;
		private string caption;
		private int visiblePosition = -1;

		internal ColumnHeader(UltraGridColumn column) { this.column = column; }

		public string Caption
		{
			get { return caption ?? column.Key; }
			set { caption = value; column.Apply(); }
		}

		/// <summary>Position among the columns (-1 until the grid has placed it).</summary>
		public int VisiblePosition
		{
			get { return column.GridColumn != null ? column.GridColumn.DisplayIndex : visiblePosition; }
			set { visiblePosition = value; column.Apply(); }
		}

		/// <summary>Position among the band's visible columns.</summary>
		public int VisiblePositionWithinBand
		{
			get
			{
				int n = 0;
				if (column.Band != null)
					foreach (UltraGridColumn c in column.Band.Columns)
						if (!c.Hidden && c.Header.VisiblePosition < VisiblePosition)
							n++;
				return n;
			}
		}

		internal int PresetPosition { get { return visiblePosition; } }
	}

	/// <summary>A column of a band; shown by a column of the grid.</summary>
	public class UltraGridColumn
	{
		private readonly string key;
		private readonly ColumnHeader header;
		private bool hidden;
		private int width;
		private string format, nullText;
		private IValueList valueList;
		private DataGridViewColumn gridColumn;

		public UltraGridColumn(string key)
		{
			this.key = key;
			header = new ColumnHeader(this);
		}

		public string Key { get { return key; } }
		public UltraGridBand Band { get; internal set; }
		public ColumnHeader Header { get { return header; } }
		public int Index { get { return Band != null ? Band.Columns.IndexOf(this) : -1; } }
		public object Tag { get; set; }
		public Type DataType { get { return gridColumn != null && gridColumn.ValueType != null ? gridColumn.ValueType : typeof(string); } }

		public bool Hidden { get { return hidden; } set { hidden = value; Apply(); } }

		public int Width
		{
			get { return gridColumn != null ? gridColumn.Width : width; }
			set { width = value; Apply(); }
		}

		public int MinWidth { get; set; }
		public int MaxWidth { get; set; }
		public string Format { get { return format; } set { format = value; Apply(); } }
		public string NullText { get { return nullText; } set { nullText = value; Apply(); } }
		public string MaskInput { get; set; }
		public object MinValue { get; set; }
		public object MaxValue { get; set; }
		public Nullable Nullable { get; set; }
		public ColumnStyle Style { get; set; }
		public bool AutoEdit { get; set; }
		public DefaultableBoolean CellMultiLine { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public IComparer RowFilterComparer { get; set; }
		public EmbeddableEditorBase Editor { get; set; }
		public Control EditorControl { get; set; }

		/// <summary>A <see cref="ValueList"/> or a drop-down grid giving the texts shown for the values.</summary>
		public IValueList ValueList { get { return valueList; } set { valueList = value; if (gridColumn != null && gridColumn.DataGridView != null) gridColumn.DataGridView.InvalidateColumn(gridColumn.Index); } }

		/// <summary>True when the column cannot be edited (the grid or its data make it read-only).</summary>
		public bool IsReadOnly { get { return gridColumn != null && gridColumn.ReadOnly; } }

		/// <summary>True when the rows are grouped by this column.</summary>
		public bool IsGroupByColumn { get { return Band != null && Band.SortedColumns.IsGroupBy(this); } }

		/// <summary>The grid's column that shows this one (null until the grid is bound).</summary>
		internal DataGridViewColumn GridColumn
		{
			get { return gridColumn; }
			set { gridColumn = value; Apply(); }
		}

		/// <summary>Passes the settings to the grid's column.</summary>
		internal void Apply()
		{
			if (gridColumn == null)
				return;
			gridColumn.Visible = !hidden;
			gridColumn.HeaderText = header.Caption;
			if (width > 0) gridColumn.Width = width;
			if (format != null) gridColumn.DefaultCellStyle.Format = format;
			if (nullText != null) gridColumn.DefaultCellStyle.NullValue = nullText;
			if (header.PresetPosition >= 0 && gridColumn.DataGridView != null && gridColumn.DisplayIndex != header.PresetPosition && Band != null)
				Band.ApplyPositions();
		}
	}

	/// <summary>The columns of a band, by position or key.</summary>
	public class ColumnsCollection : IEnumerable
	{
		private readonly UltraGridBand band;
		private readonly ArrayList columns = new ArrayList();

		internal ColumnsCollection(UltraGridBand band) { this.band = band; }

		public int Count { get { return columns.Count; } }
		public UltraGridColumn this[int index] { get { return (UltraGridColumn)columns[index]; } }

		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn c = Find(key);
				if (c == null) throw new ArgumentException("No column with key " + key);
				return c;
			}
		}

		public bool Exists(string key) { return Find(key) != null; }

		/// <summary>Adds pre-set columns (designer code).</summary>
		public void AddRange(object[] newColumns)
		{
			foreach (UltraGridColumn c in newColumns)
				Add(c);
		}

		internal void Add(UltraGridColumn column)
		{
			column.Band = band;
			columns.Add(column);
		}

		internal int IndexOf(UltraGridColumn column) { return columns.IndexOf(column); }

		internal UltraGridColumn Find(string key)
		{
			foreach (UltraGridColumn c in columns)
				if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase))
					return c;
			return null;
		}

		public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
	}

	/// <summary>The columns a band is sorted (and grouped) by, in order.</summary>
	public class SortedColumnsCollection : IEnumerable
	{
		private readonly UltraGridBand band;
		private readonly ArrayList columns = new ArrayList();
		private readonly Hashtable descending = new Hashtable();
		private readonly Hashtable groupBy = new Hashtable();

		internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }

		public int Count { get { return columns.Count; } }
		public UltraGridColumn this[int index] { get { return (UltraGridColumn)columns[index]; } }

		public bool Exists(string key) { return Find(key) != null; }

		public void Add(string key, bool descending, bool groupBy)
		{
			UltraGridColumn column = band.Columns.Find(key);
			if (column != null)
				Add(column, descending, groupBy);
		}

		public void Add(UltraGridColumn column, bool descending, bool groupBy)
		{
			if (!columns.Contains(column))
				columns.Add(column);
			this.descending[column] = descending;
			this.groupBy[column] = groupBy;
			RefreshSort(false);
		}

		public void Add(string key, bool descending) { Add(key, descending, false); }

		public void Remove(string key)
		{
			UltraGridColumn column = Find(key);
			if (column != null)
			{
				columns.Remove(column);
				descending.Remove(column);
				groupBy.Remove(column);
			}
		}

		public void Clear()
		{
			columns.Clear();
			descending.Clear();
			groupBy.Clear();
		}

		/// <summary>Sorts the grid's rows again by the first sorted column.</summary>
		public void RefreshSort(bool regroup)
		{
			UltraGridBase grid = band.Grid;
			if (grid != null && columns.Count > 0)
				grid.SortBy((UltraGridColumn)columns[0], (bool)descending[columns[0]]);
		}

		internal bool IsGroupBy(UltraGridColumn column) { return groupBy.ContainsKey(column) && (bool)groupBy[column]; }

		private UltraGridColumn Find(string key)
		{
			foreach (UltraGridColumn c in columns)
				if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase))
					return c;
			return null;
		}

		public IEnumerator GetEnumerator() { return columns.GetEnumerator(); }
	}

	/// <summary>A child band of a row, with the child rows.</summary>
	public class UltraGridChildBand
	{
		private readonly RowsCollection rows;
		internal UltraGridChildBand(RowsCollection rows) { this.rows = rows; }
		public RowsCollection Rows { get { return rows; } }
	}
}
