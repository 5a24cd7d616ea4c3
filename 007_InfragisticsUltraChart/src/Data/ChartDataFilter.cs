using System;
using System.Collections;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// A view of chart data that leaves out excluded columns, can swap rows and columns and can
	/// replace the row and column labels.
	/// </summary>
	public class ChartDataFilter : IChartData, IChartDataFilter
	{
		private readonly IChartData source;
		private readonly bool swap;
		private readonly ArrayList excluded = new ArrayList();
		private string[] rowLabels;
		private string[] columnLabels;

		public ChartDataFilter(IChartData source, bool swapRowsAndColumns)
		{
			this.source = source;
			this.swap = swapRowsAndColumns;
		}

		public IChartData Source
		{
			get { return this.source; }
		}

		public void SetRowLabels(string[] labels)
		{
			this.rowLabels = labels;
		}

		public void SetColumnLabels(string[] labels)
		{
			this.columnLabels = labels;
		}

		// The source column behind visible (unswapped) column i.
		private int SourceColumn(int column)
		{
			int visible = -1;
			int count = this.source.GetColumnCount();
			for (int c = 0; c < count; c++)
			{
				if (this.excluded.Contains(c))
					continue;
				if (++visible == column)
					return c;
			}
			return -1;
		}

		private int VisibleColumnCount()
		{
			int count = 0;
			int all = this.source.GetColumnCount();
			for (int c = 0; c < all; c++)
				if (!this.excluded.Contains(c))
					count++;
			return count;
		}

		private void Map(ref int row, ref int column)
		{
			if (this.swap)
			{
				int r = row;
				row = column;
				column = r;
			}
			column = this.SourceColumn(column);
		}

		public int GetFilteredColumnNumber(int column)
		{
			if (this.excluded.Contains(column))
				return -1;
			int filtered = 0;
			for (int c = 0; c < column; c++)
				if (!this.excluded.Contains(c))
					filtered++;
			return filtered;
		}

		public void IncludeColumn(int column, bool include)
		{
			if (include)
				this.excluded.Remove(column);
			else if (!this.excluded.Contains(column))
				this.excluded.Add(column);
		}

		public int GetRowCount()
		{
			return this.swap ? this.VisibleColumnCount() : this.source.GetRowCount();
		}

		public int GetColumnCount()
		{
			return this.swap ? this.source.GetRowCount() : this.VisibleColumnCount();
		}

		public double GetValue(int row, int column)
		{
			this.Map(ref row, ref column);
			return this.source.GetValue(row, column);
		}

		public string GetStringValue(int row, int column)
		{
			this.Map(ref row, ref column);
			return this.source.GetStringValue(row, column);
		}

		public object GetObjectValue(int row, int column)
		{
			this.Map(ref row, ref column);
			return this.source.GetObjectValue(row, column);
		}

		public bool IsColumnNumeric(int row, int column)
		{
			this.Map(ref row, ref column);
			return this.source.IsColumnNumeric(row, column);
		}

		public object GetRowLabel(int row)
		{
			if (this.rowLabels != null && row < this.rowLabels.Length)
				return this.rowLabels[row];
			return this.swap ? this.source.GetColumnLabel(this.SourceColumn(row)) : this.source.GetRowLabel(row);
		}

		public object GetColumnLabel(int column)
		{
			if (this.columnLabels != null && column < this.columnLabels.Length)
				return this.columnLabels[column];
			return this.swap ? this.source.GetRowLabel(column) : this.source.GetColumnLabel(this.SourceColumn(column));
		}

		public void SetRowLabelsColumn(int column)
		{
			this.source.SetRowLabelsColumn(column);
		}

		public int GetRowLabelsColumn()
		{
			return this.source.GetRowLabelsColumn();
		}

		public void SetUseRowLabels(bool use)
		{
			this.source.SetUseRowLabels(use);
		}

		public bool GetUseRowLabels()
		{
			return this.source.GetUseRowLabels();
		}

		public double GetDataMax()
		{
			double max = double.MinValue;
			for (int r = 0; r < this.GetRowCount(); r++)
				max = Math.Max(max, this.GetDataMaxRow(r));
			return max;
		}

		public double GetDataMin()
		{
			double min = double.MaxValue;
			for (int r = 0; r < this.GetRowCount(); r++)
				min = Math.Min(min, this.GetDataMinRow(r));
			return min;
		}

		public double GetDataMaxColumn(int column)
		{
			double max = double.MinValue;
			for (int r = 0; r < this.GetRowCount(); r++)
				if (this.IsColumnNumeric(r, column))
					max = Math.Max(max, this.GetValue(r, column));
			return max;
		}

		public double GetDataMinColumn(int column)
		{
			double min = double.MaxValue;
			for (int r = 0; r < this.GetRowCount(); r++)
				if (this.IsColumnNumeric(r, column))
					min = Math.Min(min, this.GetValue(r, column));
			return min;
		}

		public double GetDataMaxRow(int row)
		{
			double max = double.MinValue;
			for (int c = 0; c < this.GetColumnCount(); c++)
				if (this.IsColumnNumeric(row, c))
					max = Math.Max(max, this.GetValue(row, c));
			return max;
		}

		public double GetDataMinRow(int row)
		{
			double min = double.MaxValue;
			for (int c = 0; c < this.GetColumnCount(); c++)
				if (this.IsColumnNumeric(row, c))
					min = Math.Min(min, this.GetValue(row, c));
			return min;
		}

		public bool IsColumnNumeric(int column)
		{
			if (this.swap)
			{
				for (int r = 0; r < this.GetRowCount(); r++)
					if (!this.IsColumnNumeric(r, column))
						return false;
				return true;
			}
			return this.source.IsColumnNumeric(this.SourceColumn(column));
		}

		public bool IsColumnDateTime(int column)
		{
			return !this.swap && this.source.IsColumnDateTime(this.SourceColumn(column));
		}

		public bool IsColumnString(int column)
		{
			return !this.swap && this.source.IsColumnString(this.SourceColumn(column));
		}
	}

	/// <summary>Sample data the chart shows before it is bound to data.</summary>
	public class ChartDemoData : ChartDataAdapter
	{
		private static readonly double[,] values =
		{
			{ 10, 25, 15, 30, 20 },
			{ 20, 15, 35, 25, 40 },
			{ 5, 10, 20, 15, 25 },
		};

		public ChartDemoData()
		{
			this.calculateMinMax();
		}

		public override int GetRowCount() { return values.GetLength(0); }
		public override int GetColumnCount() { return values.GetLength(1); }
		public override double GetValue(int row, int column) { return values[row, column]; }
		public override object GetObjectValue(int row, int column) { return values[row, column]; }
		public override string GetStringValue(int row, int column) { return values[row, column].ToString(); }
		public override object GetRowLabel(int row) { return "Series " + (char)('A' + row); }
		public override object GetColumnLabel(int column) { return "Item " + (column + 1); }
		public override bool IsColumnNumeric(int column) { return true; }
		public override bool IsColumnNumeric(int row, int column) { return true; }
		public override bool IsColumnDateTime(int column) { return false; }
		public override bool IsColumnString(int column) { return false; }
	}
}
