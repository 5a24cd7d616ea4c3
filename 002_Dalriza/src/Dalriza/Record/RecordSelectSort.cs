using System;

namespace Dalriza.Record
{
	/// <summary>One sort key of a select criteria: a field and its direction.</summary>
	public class RecordSelectSort
	{
		private string fieldName;
		private bool ascending;

		public RecordSelectSort(string fieldName, bool ascending)
		{
			this.fieldName = fieldName;
			this.ascending = ascending;
		}

		/// <summary>The name of the sorted field.</summary>
		public string GetFieldHandle()
		{
			return fieldName;
		}

		public bool GetAscending()
		{
			return ascending;
		}

		public RecordSelectSort Clone()
		{
			return new RecordSelectSort(fieldName, ascending);
		}

		/// <summary>Orders two values of the field in this key's direction.</summary>
		public int Compare(object value1, object value2)
		{
			int result = RecordSelectFilter.Compare(value1, value2);
			return ascending ? result : -result;
		}

		/// <summary>The key as a data view sort clause.</summary>
		public string ToExpression()
		{
			return "[" + fieldName.Replace("]", "\\]") + "]" + (ascending ? " ASC" : " DESC");
		}
	}
}
