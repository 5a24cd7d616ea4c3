using System;
using System.Collections;
using System.Data;
using System.Text;

namespace Dalriza.Record
{
	/// <summary>
	/// Which records to select and in what order: field filters, nested criteria and sort keys.
	/// With MatchAll every filter and nested criteria is required; without it each is optional and
	/// one that holds is enough. A criteria without filters or nested criteria selects every record.
	/// </summary>
	public class RecordSelectCriteria : IDisposable
	{
		private string name;
		private bool matchAll;
		private ArrayList filters = new ArrayList();
		private ArrayList criteria = new ArrayList();
		private ArrayList sorts = new ArrayList();

		public RecordSelectCriteria(bool matchAll) : this(String.Empty, matchAll)
		{
		}

		public RecordSelectCriteria(string name, bool matchAll)
		{
			this.name = name;
			this.matchAll = matchAll;
		}

		#region Properties

		public string Name
		{
			get { return name; }
		}

		public bool MatchAll
		{
			get { return matchAll; }
		}

		/// <summary>The field filters (RecordSelectFilter).</summary>
		public ArrayList Filters
		{
			get { return filters; }
		}

		/// <summary>The nested criteria (RecordSelectCriteria).</summary>
		public ArrayList Criteria
		{
			get { return criteria; }
		}

		public int FilterCount
		{
			get { return filters.Count; }
		}

		public int CriteriaCount
		{
			get { return criteria.Count; }
		}

		/// <summary>True when there is any filter, here or in nested criteria.</summary>
		public bool HasFilters
		{
			get { return filters.Count > 0 || criteria.Count > 0; }
		}

		/// <summary>True when the criteria is exactly one filter.</summary>
		public bool HasSingleFilter
		{
			get { return filters.Count == 1 && criteria.Count == 0; }
		}

		#endregion

		#region Building

		/// <summary>Adds the condition "fieldName op value".</summary>
		public void AddFilter(string fieldName, RecordFilterOperator op, object value)
		{
			filters.Add(new RecordSelectFilter(fieldName, op, value));
		}

		/// <summary>Adds a condition whose operator is written as text ("=", "&lt;&gt;", "&gt;", ...).</summary>
		public void AddFilter(string fieldName, string op, object value)
		{
			AddFilter(fieldName, RecordSelectFilter.ParseOperator(op), value);
		}

		/// <summary>Nests another criteria; a null criteria is ignored.</summary>
		public void AddCriteria(RecordSelectCriteria subCriteria)
		{
			if (subCriteria != null && subCriteria != this)
				criteria.Add(subCriteria);
		}

		public void AddSort(string fieldName, bool ascending)
		{
			AddSort(new RecordSelectSort(fieldName, ascending));
		}

		public void AddSort(RecordSelectSort sort)
		{
			if (sort != null)
				sorts.Add(sort);
		}

		public void SelectCriteriaClear()
		{
			criteria.Clear();
		}

		/// <summary>Removes the nested criteria of that name.</summary>
		public void SelectCriteriaRemove(string criteriaName)
		{
			for (int i = criteria.Count - 1; i >= 0; i--)
			{
				if (((RecordSelectCriteria)criteria[i]).Name == criteriaName)
					criteria.RemoveAt(i);
			}
		}

		/// <summary>Removes the sort keys on that field.</summary>
		public void SelectSortRemove(string fieldName)
		{
			for (int i = sorts.Count - 1; i >= 0; i--)
			{
				if (((RecordSelectSort)sorts[i]).GetFieldHandle() == fieldName)
					sorts.RemoveAt(i);
			}
		}

		public void Dispose()
		{
			filters.Clear();
			criteria.Clear();
			sorts.Clear();
		}

		#endregion

		#region Reading

		public RecordSelectFilter GetFilter(int index)
		{
			return (RecordSelectFilter)filters[index];
		}

		public RecordSelectCriteria GetCriteria(int index)
		{
			return (RecordSelectCriteria)criteria[index];
		}

		public int GetSortCount()
		{
			return sorts.Count;
		}

		public ArrayList GetSorts()
		{
			return sorts;
		}

		/// <summary>True when there is a sort key, here or in nested criteria.</summary>
		public bool HasSorts()
		{
			if (sorts.Count > 0)
				return true;
			foreach (RecordSelectCriteria sub in criteria)
			{
				if (sub.HasSorts())
					return true;
			}
			return false;
		}

		#endregion

		#region Matching

		/// <summary>True when the row meets the filters and nested criteria.</summary>
		public bool Matches(DataRow row)
		{
			foreach (RecordSelectFilter filter in filters)
			{
				object value = DBNull.Value;
				if (row.Table.Columns.Contains(filter.FieldName))
					value = row[filter.FieldName];
				if (filter.Matches(value))
				{
					if (!matchAll)
						return true;
				}
				else if (matchAll)
				{
					return false;
				}
			}
			foreach (RecordSelectCriteria sub in criteria)
			{
				if (sub.Matches(row))
				{
					if (!matchAll)
						return true;
				}
				else if (matchAll)
				{
					return false;
				}
			}
			if (filters.Count == 0 && criteria.Count == 0)
				return true;
			return matchAll;
		}

		/// <summary>Orders two rows by the sort keys (this criteria's first, then those of nested criteria).</summary>
		public int CompareRows(DataRow row1, DataRow row2)
		{
			foreach (RecordSelectSort sort in sorts)
			{
				string field = sort.GetFieldHandle();
				if (!row1.Table.Columns.Contains(field))
					continue;
				int result = sort.Compare(row1[field], row2[field]);
				if (result != 0)
					return result;
			}
			foreach (RecordSelectCriteria sub in criteria)
			{
				int result = sub.CompareRows(row1, row2);
				if (result != 0)
					return result;
			}
			return 0;
		}

		/// <summary>The rows of the table that meet the criteria, in its sort order (ties keep table order).</summary>
		public ArrayList SelectRows(DataTable table)
		{
			ArrayList rows = new ArrayList();
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached && Matches(row))
					rows.Add(row);
			}
			if (HasSorts())
			{
				// A stable sort: ArrayList.Sort is not.
				DataRow[] ordered = (DataRow[])rows.ToArray(typeof(DataRow));
				int[] position = new int[ordered.Length];
				for (int i = 0; i < position.Length; i++)
					position[i] = i;
				Array.Sort(position, delegate(int a, int b)
				{
					int result = CompareRows(ordered[a], ordered[b]);
					return result != 0 ? result : a.CompareTo(b);
				});
				rows.Clear();
				foreach (int i in position)
					rows.Add(ordered[i]);
			}
			return rows;
		}

		/// <summary>The filters as a data view row filter expression; empty when nothing is filtered.</summary>
		public string Where()
		{
			ArrayList parts = new ArrayList();
			foreach (RecordSelectFilter filter in filters)
				parts.Add(filter.ToExpression());
			foreach (RecordSelectCriteria sub in criteria)
			{
				string part = sub.Where();
				if (part.Length == 0 && !matchAll)
					return String.Empty;
				if (part.Length > 0)
					parts.Add("(" + part + ")");
			}
			return String.Join(matchAll ? " AND " : " OR ", (string[])parts.ToArray(typeof(string)));
		}

		/// <summary>The sort keys as a data view sort clause; empty when unsorted.</summary>
		public string OrderBy()
		{
			StringBuilder text = new StringBuilder();
			AppendOrderBy(text);
			return text.ToString();
		}

		private void AppendOrderBy(StringBuilder text)
		{
			foreach (RecordSelectSort sort in sorts)
			{
				if (text.Length > 0)
					text.Append(", ");
				text.Append(sort.ToExpression());
			}
			foreach (RecordSelectCriteria sub in criteria)
				sub.AppendOrderBy(text);
		}

		#endregion
	}
}
