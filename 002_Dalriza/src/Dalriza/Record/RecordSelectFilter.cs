using System;
using System.Globalization;

namespace Dalriza.Record
{
	/// <summary>
	/// One condition of a select criteria: a field, an operator and the value the field is tested against.
	/// </summary>
	public class RecordSelectFilter
	{
		private string fieldName;
		private RecordFilterOperator op;
		private object value;

		public RecordSelectFilter(string fieldName, RecordFilterOperator op, object value)
		{
			this.fieldName = fieldName;
			this.op = op;
			this.value = value;
		}

		public string FieldName
		{
			get { return fieldName; }
		}

		public RecordFilterOperator Operator
		{
			get { return op; }
		}

		public object Value
		{
			get { return value; }
		}

		public RecordSelectFilter Copy()
		{
			return new RecordSelectFilter(fieldName, op, value);
		}

		/// <summary>True when a field holding fieldValue meets this filter.</summary>
		public bool Matches(object fieldValue)
		{
			switch (op)
			{
				case RecordFilterOperator.Equal:
					return Compare(fieldValue, value) == 0;
				case RecordFilterOperator.NotEqual:
					return Compare(fieldValue, value) != 0;
				case RecordFilterOperator.GT:
					return !IsNull(fieldValue) && !IsNull(value) && Compare(fieldValue, value) > 0;
				case RecordFilterOperator.LT:
					return !IsNull(fieldValue) && !IsNull(value) && Compare(fieldValue, value) < 0;
				case RecordFilterOperator.GTE:
					return !IsNull(fieldValue) && !IsNull(value) && Compare(fieldValue, value) >= 0;
				case RecordFilterOperator.LTE:
					return !IsNull(fieldValue) && !IsNull(value) && Compare(fieldValue, value) <= 0;
				case RecordFilterOperator.Contains:
					return !IsNull(fieldValue) && !IsNull(value)
						&& Convert.ToString(fieldValue, CultureInfo.InvariantCulture).IndexOf(Convert.ToString(value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase) >= 0;
				case RecordFilterOperator.Like:
					return !IsNull(fieldValue) && !IsNull(value)
						&& IsLike(Convert.ToString(fieldValue, CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture));
			}
			return false;
		}

		/// <summary>The filter as a data view row filter expression.</summary>
		public string ToExpression()
		{
			string column = "[" + fieldName.Replace("]", "\\]") + "]";
			if (IsNull(value))
			{
				if (op == RecordFilterOperator.NotEqual)
					return column + " IS NOT NULL";
				return column + " IS NULL";
			}
			switch (op)
			{
				case RecordFilterOperator.NotEqual: return column + " <> " + Literal(value);
				case RecordFilterOperator.GT: return column + " > " + Literal(value);
				case RecordFilterOperator.LT: return column + " < " + Literal(value);
				case RecordFilterOperator.GTE: return column + " >= " + Literal(value);
				case RecordFilterOperator.LTE: return column + " <= " + Literal(value);
				case RecordFilterOperator.Contains:
					return column + " LIKE '%" + EscapeLike(Convert.ToString(value, CultureInfo.InvariantCulture)) + "%'";
				case RecordFilterOperator.Like:
					return column + " LIKE '" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
				default: return column + " = " + Literal(value);
			}
		}

		/// <summary>Reads an operator written as text ("=", "&lt;&gt;", "&gt;=", "like", ...).</summary>
		public static RecordFilterOperator ParseOperator(string text)
		{
			switch ((text ?? String.Empty).Trim().ToLowerInvariant())
			{
				case "=": case "==": return RecordFilterOperator.Equal;
				case "<>": case "!=": return RecordFilterOperator.NotEqual;
				case ">": return RecordFilterOperator.GT;
				case "<": return RecordFilterOperator.LT;
				case ">=": return RecordFilterOperator.GTE;
				case "<=": return RecordFilterOperator.LTE;
				case "contains": return RecordFilterOperator.Contains;
				case "like": return RecordFilterOperator.Like;
			}
			throw new ArgumentException(text, "text");
		}

		internal static bool IsNull(object v)
		{
			return v == null || v is DBNull;
		}

		/// <summary>Orders two field values; nulls come first, numbers compare by value whatever their type.</summary>
		internal static int Compare(object a, object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull)
				return aNull == bNull ? 0 : (aNull ? -1 : 1);
			if (IsNumber(a) && IsNumber(b))
				return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
			if (a is string || b is string)
			{
				if (a is string && b is string)
					return String.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase);
				if (a is Guid || b is Guid)
					return String.Compare(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
			}
			if (a.GetType() != b.GetType())
			{
				try
				{
					b = a is Enum ? Enum.ToObject(a.GetType(), b) : Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					return String.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal);
				}
			}
			IComparable ca = a as IComparable;
			if (ca != null)
				return ca.CompareTo(b);
			return a.Equals(b) ? 0 : String.Compare(a.ToString(), b.ToString(), StringComparison.Ordinal);
		}

		private static bool IsNumber(object v)
		{
			return v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float
				|| v is uint || v is ulong || v is ushort || v is sbyte || v is Enum;
		}

		private static bool IsLike(string text, string pattern)
		{
			string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("%", ".*").Replace("\\*", ".*") + "$";
			return System.Text.RegularExpressions.Regex.IsMatch(text, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
		}

		private static string EscapeLike(string text)
		{
			return text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
		}

		private static string Literal(object v)
		{
			if (v is string)
				return "'" + ((string)v).Replace("'", "''") + "'";
			if (v is bool)
				return (bool)v ? "true" : "false";
			if (v is DateTime)
				return "#" + ((DateTime)v).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
			if (v is Guid)
				return "CONVERT('" + v + "', 'System.Guid')";
			if (v is Enum)
				return Convert.ToInt64(v, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			IFormattable f = v as IFormattable;
			if (f != null)
				return f.ToString(null, CultureInfo.InvariantCulture);
			return "'" + v.ToString().Replace("'", "''") + "'";
		}
	}
}
