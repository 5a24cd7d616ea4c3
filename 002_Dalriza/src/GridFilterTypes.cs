using System;
using System.Collections;
using System.IO;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// The conditions of one column's filter, as a grid filter snapshot keeps and stores them: the
/// column key, how the conditions combine, and each condition's operator and value.
/// </summary>
public class ColumnFilterEntry
{
	private string columnKey;
	private FilterLogicalOperator logicalOperator;
	private readonly ArrayList operators = new ArrayList();
	private readonly ArrayList values = new ArrayList();

	private ColumnFilterEntry()
	{
	}

	public ColumnFilterEntry(ColumnFilter filter)
	{
		columnKey = filter.Column.Key;
		logicalOperator = filter.LogicalOperator;
		foreach (FilterCondition condition in filter.FilterConditions)
		{
			operators.Add(condition.ComparisionOperator);
			values.Add(condition.CompareValue);
		}
	}

	public string ColumnKey
	{
		get { return columnKey; }
	}

	/// <summary>Puts the kept conditions into the grid's filter of the column, in place of its own.</summary>
	public void WriteToColumnFilter(ColumnFilter filter)
	{
		filter.ClearFilterConditions();
		filter.LogicalOperator = logicalOperator;
		for (int i = 0; i < operators.Count; i++)
			filter.FilterConditions.Add((FilterComparisionOperator)operators[i], values[i]);
	}

	public void Write(BinaryWriter writer)
	{
		writer.Write(columnKey);
		writer.Write((int)logicalOperator);
		writer.Write(operators.Count);
		for (int i = 0; i < operators.Count; i++)
		{
			writer.Write((int)(FilterComparisionOperator)operators[i]);
			WriteValue(writer, values[i]);
		}
	}

	/// <summary>Reads an entry that Write wrote (format version 0).</summary>
	public static ColumnFilterEntry ReadColumnFilterInfo(BinaryReader reader, int version)
	{
		ColumnFilterEntry entry = new ColumnFilterEntry();
		entry.columnKey = reader.ReadString();
		entry.logicalOperator = (FilterLogicalOperator)reader.ReadInt32();
		int count = reader.ReadInt32();
		for (int i = 0; i < count; i++)
		{
			entry.operators.Add((FilterComparisionOperator)reader.ReadInt32());
			entry.values.Add(ReadValue(reader));
		}
		return entry;
	}

	// A value is written as its type code and its invariant text; null and DBNull by their code alone.
	private static void WriteValue(BinaryWriter writer, object value)
	{
		TypeCode code = value == null ? TypeCode.Empty : Convert.GetTypeCode(value);
		if (code == TypeCode.Object)
		{
			code = TypeCode.String;
			value = value.ToString();
		}
		writer.Write((int)code);
		if (code != TypeCode.Empty && code != TypeCode.DBNull)
			writer.Write(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
	}

	private static object ReadValue(BinaryReader reader)
	{
		TypeCode code = (TypeCode)reader.ReadInt32();
		if (code == TypeCode.Empty)
			return null;
		if (code == TypeCode.DBNull)
			return DBNull.Value;
		return Convert.ChangeType(reader.ReadString(), code, System.Globalization.CultureInfo.InvariantCulture);
	}
}

/// <summary>
/// Named values (a property bag) that remember whether one changed since the last ResetDirty. Views
/// keep their settings in one; a change that marks it dirty raises DataChanged.
/// </summary>
public class DirtyTracker
{
	private readonly Hashtable properties = new Hashtable();
	private bool dirty;

	public event EventHandler DataChanged;

	public bool IsDirty
	{
		get { return dirty; }
	}

	public void ResetDirty()
	{
		dirty = false;
	}

	public bool HasProperty(string name)
	{
		return properties.ContainsKey(name);
	}

	public bool GetBool(string name)
	{
		object value = properties[name];
		return value != null && Convert.ToBoolean(value);
	}

	public bool GetBoolProperty(string name)
	{
		return GetBool(name);
	}

	public bool GetBooleanProperty(string name)
	{
		return GetBool(name);
	}

	public object GetProperty(string name)
	{
		return properties[name];
	}

	/// <summary>Sets the value; with markDirty a changed value makes the tracker dirty.</summary>
	public void SetProperty(string name, object value, bool markDirty)
	{
		bool changed = !Equals(properties[name], value);
		properties[name] = value;
		if (markDirty && changed)
			MarkDirty();
	}

	/// <summary>Removes the value; with markDirty removing one that was there makes the tracker dirty.</summary>
	public void RemoveProperty(string name, bool markDirty)
	{
		bool changed = properties.ContainsKey(name);
		properties.Remove(name);
		if (markDirty && changed)
			MarkDirty();
	}

	private void MarkDirty()
	{
		dirty = true;
		if (DataChanged != null)
			DataChanged(this, EventArgs.Empty);
	}
}

/// <summary>The messages of errors met while reading or writing stored settings.</summary>
public class SettingsErrorStrings
{
	private static readonly Hashtable messages = new Hashtable();

	static SettingsErrorStrings()
	{
		messages["#ERROR_WHILE_READING"] = "An error occurred while reading or writing the stored settings.";
	}

	/// <summary>The message for the key; the key itself when there is none.</summary>
	public static string GetString(string key)
	{
		return (string)messages[key] ?? key;
	}
}

/// <summary>The messages of argument exceptions.</summary>
public class ArgExceptStrings
{
	private static readonly Hashtable messages = new Hashtable();

	static ArgExceptStrings()
	{
		messages["NOT_FOUND"] = "The item was not found.";
	}

	/// <summary>The message for the key; the key itself when there is none.</summary>
	public static string GetString(string key)
	{
		return (string)messages[key] ?? key;
	}
}
