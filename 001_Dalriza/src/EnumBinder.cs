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
}
