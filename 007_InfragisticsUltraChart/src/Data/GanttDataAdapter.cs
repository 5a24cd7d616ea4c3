using System;
using Infragistics.UltraChart.Resources;

namespace Infragistics.UltraChart.Data
{
	/// <summary>
	/// GanttDataAdapter class is ChartDataAdapter for Gantt data.
	/// </summary>
	public class GanttDataAdapter : ChartDataAdapter
	{
		#region Private members

		private GanttDataSource _ganttData;

		#endregion //Private members

		#region Public methods



		/// <summary>
		/// Returns the maximum value contained in <see cref="IChartData"/>.
		/// </summary>
		/// <returns>A double containing the maximum value in <see cref="IChartData"/></returns>
		public override double GetDataMax()
		{
			// Extremes are single time entry lengths in ticks, not the per-cell totals GetValue
			// returns, and no cached values are used. With no entries the sentinels are returned,
			// converted to double.
			long ticks = long.MinValue;
			foreach(GanttSeries series in GanttData.Series)
			{
				foreach(GanttItem item in series.Items)
					foreach(GanttTimeEntry time in item.Times)
						ticks = Math.Max(ticks, time.Length.Ticks);
			}
			return ticks;
		}

		/// <summary>
		/// Returns the minimum value contained in <see cref="IChartData"/>.
		/// </summary>
		/// <returns>A double containing the minimum value in <see cref="IChartData"/></returns>
		public override double GetDataMin()
		{
			long ticks = long.MaxValue;
			foreach(GanttSeries series in GanttData.Series)
			{
				foreach(GanttItem item in series.Items)
					foreach(GanttTimeEntry time in item.Times)
						ticks = Math.Min(ticks, time.Length.Ticks);
			}
			return ticks;
		}

		#endregion Public methods

		/// <summary>
		/// Gantt data
		/// </summary>
		public GanttDataSource GanttData
		{
			get
			{
				return _ganttData;
			}

			set
			{
				_ganttData = value ;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="data"></param>
		public GanttDataAdapter(GanttDataSource data)
		{
			GanttData = data;
		}

		/// <summary>
		/// Returns the number of data columns in <see cref="IChartData"/>. This value does not include a column of row headers,
		/// if one exists.
		/// </summary>
		/// <returns></returns>
		public override int GetColumnCount()
		{
			// Columns are the items that every series has, as in SeriesCollection, so
			// GetObjectValue and GetValue hold for every row and column.
			int count = GanttData.Series.Count == 0 ? 0 : int.MaxValue;
			foreach(GanttSeries series in GanttData.Series)
				count = Math.Min(count, series.Items.Count);
			return count;
		}

		/// <summary>
		/// Returns a value from <see cref="IChartData"/> of the label associated with <paramref name="index"/>.
		/// </summary>
		/// <param name="index"></param>
		public override object GetColumnLabel(int index)
		{
			return GanttData.Series.GetItemLabel(index);			
		}


		/// <summary>
		/// Returns a value from <see cref="IChartData"/> of the label associated with row <paramref name="index"/>.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override object GetRowLabel(int index)
		{
			return GanttData.Series[index].Key;
		}

		/// <summary>
		/// Returns the object value from <see cref="IChartData"/> at <paramref name="rowIndex"/> and <paramref name="columnIndex"/>.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="columnIndex"></param>
		/// <returns></returns>
		public override object GetObjectValue(int rowIndex, int columnIndex)
		{
			return GanttData.Series[rowIndex].Items[columnIndex];
		}

		/// <summary>
		/// Returns the number of data rows in <see cref="IChartData"/>. This value does not include a row of column headers,
		/// if one exists.
		/// </summary>
		/// <returns></returns>
		public override int GetRowCount()
		{
			return GanttData.Series.Count;
		}

		/// <summary>
		/// Returns the string value from <see cref="IChartData"/> at <paramref name="rowIndex"/> and <paramref name="columnIndex"/>.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="columnIndex"></param>
		/// <returns></returns>
		public override string GetStringValue(int rowIndex, int columnIndex)
		{
			return "";
		}

		/// <summary>
		/// Returns the total length in ticks of the time entries at <paramref name="rowIndex"/> and <paramref name="columnIndex"/>.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="columnIndex"></param>
		/// <returns></returns>
		public override double GetValue(int rowIndex, int columnIndex)
		{
			// A cell's value is the sum of its entries' lengths. Example: entries of 2 and 3 hours
			// give 5 hours in ticks, 180,000,000,000.
			double total = 0;
			foreach(GanttTimeEntry time in GanttData.Series[rowIndex].Items[columnIndex].Times)
				total += time.Length.Ticks;
			return total;
		}

		/// <summary>
		/// Returns true if <see cref="IChartData"/> column at <paramref name="index"/> contains datetime data.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override bool IsColumnDateTime(int index)
		{
			return true;
		}
		/// <summary>
		/// Returns true if <see cref="IChartData"/> column at <paramref name="index"/> contains numeric data.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override bool IsColumnNumeric(int index)
		{
			// Every cell reports non-numeric, so the base min/max pass skips all of them; the
			// overrides of GetDataMax and GetDataMin supply the range instead.
			return false;
		}

		/// <summary>
		/// Returns true if data point at <paramref name="rowIndex"/>, <paramref name="colIndex"/> contains numeric data.
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <param name="colIndex"></param>
		/// <returns></returns>
		public override bool IsColumnNumeric(int rowIndex, int colIndex)
		{
			return false;
		}

		/// <summary>
		/// Returns true if <see cref="IChartData"/> column at <paramref name="index"/> contains string data.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public override bool IsColumnString(int index)
		{
			return false;
		}
	}
}
