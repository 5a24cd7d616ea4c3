// Stand-in for the row filters of the grid library Infragistics.Win.UltraWinGrid (ColumnFilter, FilterCondition, FilterConditionsCollection, ColumnFiltersCollection; vendor library, not in the tree): only the members this tree calls.
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>One test of a column filter: an operator and its operand.</summary>
	public class FilterCondition
	{
		private readonly FilterComparisionOperator comparisionOperator;
		private readonly object compareValue;

		public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
		{
			this.comparisionOperator = comparisionOperator;
			this.compareValue = compareValue;
		}

		public FilterComparisionOperator ComparisionOperator { get { return comparisionOperator; } }
		public object CompareValue { get { return compareValue; } }

		/// <summary>Whether a cell value passes this test.</summary>
		internal bool Matches(object value, IComparer comparer)
		{
			string text = value == null || value is DBNull ? string.Empty : value.ToString();
			string operand = compareValue == null || compareValue is DBNull ? string.Empty : compareValue.ToString();
			switch (comparisionOperator)
			{
				case FilterComparisionOperator.Match:
					return Regex.IsMatch(text, operand, RegexOptions.IgnoreCase);
				case FilterComparisionOperator.StartsWith:
					return text.StartsWith(operand, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.DoesNotStartWith:
					return !text.StartsWith(operand, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.Contains:
					return text.IndexOf(operand, StringComparison.CurrentCultureIgnoreCase) >= 0;
			}
			int c = Compare(value, compareValue, comparer);
			switch (comparisionOperator)
			{
				case FilterComparisionOperator.Equals: return c == 0;
				case FilterComparisionOperator.NotEquals: return c != 0;
				case FilterComparisionOperator.LessThan: return c < 0;
				case FilterComparisionOperator.LessThanOrEqualTo: return c <= 0;
				case FilterComparisionOperator.GreaterThan: return c > 0;
				default: return c >= 0;
			}
		}

		private static int Compare(object value, object operand, IComparer comparer)
		{
			if (comparer != null)
				return comparer.Compare(value, operand);
			bool valueEmpty = value == null || value is DBNull, operandEmpty = operand == null || operand is DBNull;
			if (valueEmpty || operandEmpty)
				return valueEmpty == operandEmpty ? 0 : (valueEmpty ? -1 : 1);
			if (value.GetType() != operand.GetType() && value is IConvertible && operand is IConvertible)
			{
				try { operand = Convert.ChangeType(operand, value.GetType()); }
				catch (Exception) { return string.Compare(value.ToString(), operand.ToString(), StringComparison.CurrentCultureIgnoreCase); }
			}
			if (value is string)
				return string.Compare((string)value, operand.ToString(), StringComparison.CurrentCultureIgnoreCase);
			IComparable comparable = value as IComparable;
			return comparable != null ? comparable.CompareTo(operand) : (value.Equals(operand) ? 0 : 1);
		}
	}

	/// <summary>The conditions of a column filter.</summary>
	public class FilterConditionsCollection : IEnumerable
	{
		private readonly ColumnFilter filter;
		private readonly ArrayList conditions = new ArrayList();

		internal FilterConditionsCollection(ColumnFilter filter) { this.filter = filter; }

		public int Count { get { return conditions.Count; } }
		public FilterCondition this[int index] { get { return (FilterCondition)conditions[index]; } }

		public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
		{
			FilterCondition condition = new FilterCondition(comparisionOperator, compareValue);
			conditions.Add(condition);
			filter.OnChanged();
			return condition;
		}

		public void Clear()
		{
			conditions.Clear();
			filter.OnChanged();
		}

		public IEnumerator GetEnumerator() { return conditions.GetEnumerator(); }
	}

	/// <summary>The conditions a column's values must meet for their rows to show.</summary>
	public class ColumnFilter
	{
		private readonly UltraGridColumn column;
		private readonly FilterConditionsCollection filterConditions;
		private FilterLogicalOperator logicalOperator;

		public ColumnFilter(UltraGridColumn column, FilterLogicalOperator logicalOperator)
		{
			this.column = column;
			this.logicalOperator = logicalOperator;
			filterConditions = new FilterConditionsCollection(this);
		}

		public UltraGridColumn Column { get { return column; } }
		public FilterConditionsCollection FilterConditions { get { return filterConditions; } }

		public FilterLogicalOperator LogicalOperator
		{
			get { return logicalOperator; }
			set { logicalOperator = value; OnChanged(); }
		}

		public void ClearFilterConditions() { filterConditions.Clear(); }

		/// <summary>Whether a value passes the filter (always, when it has no conditions).</summary>
		internal bool Matches(object value)
		{
			if (filterConditions.Count == 0)
				return true;
			bool and = logicalOperator == FilterLogicalOperator.And;
			foreach (FilterCondition condition in filterConditions)
			{
				bool m = condition.Matches(value, column.RowFilterComparer);
				if (and && !m) return false;
				if (!and && m) return true;
			}
			return and;
		}

		/// <summary>Filters the grid's rows again (only for a filter the band holds).</summary>
		internal void OnChanged()
		{
			UltraGridBand band = column.Band;
			if (band != null && band.ColumnFilters.Holds(this) && band.Grid != null)
				band.Grid.ApplyFilters(column);
		}
	}

	/// <summary>The column filters of a band, one per column, and how they are combined.</summary>
	public class ColumnFiltersCollection : IEnumerable
	{
		private readonly UltraGridBand band;
		private readonly Hashtable filters = new Hashtable();
		private FilterLogicalOperator logicalOperator;

		internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }

		public FilterLogicalOperator LogicalOperator
		{
			get { return logicalOperator; }
			set { logicalOperator = value; if (band.Grid != null) band.Grid.ApplyFilters(null); }
		}

		/// <summary>The filter of a column (made when first asked for).</summary>
		public ColumnFilter this[UltraGridColumn column]
		{
			get
			{
				ColumnFilter filter = (ColumnFilter)filters[column];
				if (filter == null)
				{
					filter = new ColumnFilter(column, FilterLogicalOperator.And);
					filters[column] = filter;
				}
				return filter;
			}
		}

		public ColumnFilter this[string key] { get { return this[band.Columns[key]]; } }

		/// <summary>Whether the band has a column of this key to filter.</summary>
		public bool Exists(string key) { return band.Columns.Exists(key); }

		public void ClearAllFilters()
		{
			foreach (ColumnFilter filter in filters.Values)
				filter.FilterConditions.Clear();
		}

		public IEnumerator GetEnumerator() { return filters.Values.GetEnumerator(); }

		internal bool Holds(ColumnFilter filter) { return filters[filter.Column] == filter; }

		/// <summary>Whether a row's values pass all (or, with Or, any) of the filters that have conditions.</summary>
		internal bool Matches(UltraGridRow row)
		{
			bool and = logicalOperator == FilterLogicalOperator.And, any = false;
			foreach (ColumnFilter filter in filters.Values)
			{
				if (filter.FilterConditions.Count == 0)
					continue;
				any = true;
				bool m = filter.Matches(row.GetCellValue(filter.Column));
				if (and && !m) return false;
				if (!and && m) return true;
			}
			return and || !any;
		}
	}
}
