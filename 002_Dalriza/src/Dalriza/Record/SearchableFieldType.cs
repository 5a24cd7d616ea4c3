namespace Dalriza.Record
{
	/// <summary>Searchable field types.</summary>
	public enum SearchableFieldType
	{
		/// <summary>The field is a standard text field.</summary>
		TextField = 0,

		/// <summary>The field is a date field.</summary>
		DateField = 1,

		/// <summary>The field is a big text note field.</summary>
		NoteField = 2,

		/// <summary>The field is an enumerated value.</summary>
		EnumField = 3,

		/// <summary>The field is a numeric value.</summary>
		NumericField = 4,

		/// <summary>The field is an other type of value.</summary>
		OtherField = 5,
	}

}
