namespace Dalriza
{
	/// <summary>Specifies a defaultable boolean value.</summary>
	/// <remarks>This enumeration type is serializable to a string.</remarks>
	public enum DefaultableBoolean
	{
		/// <summary>Default value.</summary>
		[FieldMetadataAttribute("Default")]
		Default = 0,

		/// <summary>True value.</summary>
		[FieldMetadataAttribute("True")]
		True = 1,

		/// <summary>False value.</summary>
		[FieldMetadataAttribute("False")]
		False = 2,
	}
}
