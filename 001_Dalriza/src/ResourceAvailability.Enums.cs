using System;

/// <summary>The text form of the enum values the records store as text.</summary>
public partial class ResourceAvailability
{
	/// <summary>The name of the enum value.</summary>
	public static string ValueOf(Enum value)
	{
		return value.ToString();
	}

	/// <summary>The value of the enum type that the text names; throws when it names none.</summary>
	public static object Parse(Type enumType, string text)
	{
		return Enum.Parse(enumType, text);
	}
}
