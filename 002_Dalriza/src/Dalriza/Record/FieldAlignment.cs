namespace Dalriza.Record
{
	/// <summary>Alignment of field.</summary>
	public enum FieldAlignment
	{
		/// <summary>DEFAULT</summary>
		[FieldMetadataAttribute("Default")]
		Default = 0,
		/// <summary>LEFT</summary>
		[FieldMetadataAttribute("Left")]
		Left = 1,
		/// <summary>CENTER</summary>
		[FieldMetadataAttribute("Center")]
		Center = 2,
		/// <summary>RIGHT</summary>
		[FieldMetadataAttribute("Right")]
		Right = 3,
	}
}
