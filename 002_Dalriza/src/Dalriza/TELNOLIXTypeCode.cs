/*
 * Type codes for wrapped values, numbered implicitly from Boolean as 0 to ModelSerializable as 20.
 */
namespace Dalriza
{

	using System;

	/// <summary>Dalriza standard wrapper type codes.</summary>
	public enum TELNOLIXTypeCode
	{
		Boolean,
		Byte,
		Char,
		DateTime,
		DBNull,
		Decimal,
		Double,
		Empty,
		Guid,
		Int16,
		Int32,
		Int64,
		SByte,
		Single,
		String,
		UInt16,
		UInt32,
		UInt64,
		TimeSpan,
		ByteArray,
		ModelSerializable,
		/// <summary>
		/// Set explicitly to 21, the same value the next implicit number would have.
		/// </summary>
		Internal = 21,
	}

}
