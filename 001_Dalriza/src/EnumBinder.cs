using System;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// Fills a drop-down list with the values of an enumeration: each item's data value is the enum
/// value, its text the value's name.
/// </summary>
public static class EnumBinder
{
	public static void Bind(UltraComboEditor combo, Type enumType)
	{
		combo.Items.Clear();
		foreach (object value in Enum.GetValues(enumType))
			combo.Items.Add(value, Enum.GetName(enumType, value));
	}

	public static void FillItems(UltraComboEditor combo, Type enumType)
	{
		Bind(combo, enumType);
	}

	public static void AddItemsForEnum(UltraComboEditor combo, Type enumType)
	{
		Bind(combo, enumType);
	}

	/// <summary>
	/// Adds an item for each value of the enumeration (to the items the list has): the enum value as
	/// data, as text the value's LocalizedDescription, or its name where it has none.
	/// </summary>
	public static void AddCustomizedItems(UltraComboEditor combo, Type enumType)
	{
		foreach (object value in Enum.GetValues(enumType))
		{
			string name = Enum.GetName(enumType, value);
			LocalizedDescriptionAttribute description = (LocalizedDescriptionAttribute)Attribute.GetCustomAttribute(enumType.GetField(name), typeof(LocalizedDescriptionAttribute));
			combo.Items.Add(value, description != null ? description.Description : name);
		}
	}

	/// <summary>Adds an item for each record: the record's id as data, as text the value of its column.</summary>
	public static void LoadEditor(UltraComboEditor combo, Array records, string textColumn)
	{
		foreach (RecordBase record in records)
			combo.Items.Add(record.RecordId, Convert.ToString(record[textColumn]));
	}
}
