using System;

/// <summary>
/// Looks up enumeration members by name.
/// </summary>
public class EnumNames
{
	/// <summary>
	/// The value (of the enumeration's underlying type) of the member with the name; throws
	/// ArgumentException when the enumeration has no such member.
	/// </summary>
	public static object GetValue(Type enumType, string name)
	{
		object member = Enum.Parse(enumType, name);
		return Convert.ChangeType(member, Enum.GetUnderlyingType(enumType));
	}

	/// <summary>The member's name, the same in every culture.</summary>
	public static string ToString(Enum value)
	{
		return value.ToString();
	}
}
