using System;

/// <summary>
/// Reads and writes the values of date, id and flag fields of a record's row: a missing date
/// reads as DateTime.MinValue and a missing id as Guid.Empty, and writing those clears the field.
/// </summary>
internal static class RecordFieldValues
{
	public static DateTime GetDate(object o)
	{
		return o is DateTime ? (DateTime)o : DateTime.MinValue;
	}

	public static object SetDate(DateTime value)
	{
		return value == DateTime.MinValue ? (object)DBNull.Value : value;
	}

	public static Guid GetGuid(object o)
	{
		return o is Guid ? (Guid)o : Guid.Empty;
	}

	public static object SetGuid(Guid value)
	{
		return value == Guid.Empty ? (object)DBNull.Value : value;
	}

	public static bool GetBool(object o)
	{
		return o is bool && (bool)o;
	}
}
