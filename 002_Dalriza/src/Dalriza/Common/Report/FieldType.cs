namespace Dalriza.Common.Report
{
	/// <summary>Specifies the type of a template field.</summary>
	public enum FieldType
	{
		/// <summary>A substitute normal field.</summary>
		Substitute = 0,

		/// <summary>A substitute special field.</summary>
		SubstituteSpecial,

		/// <summary>A call field.</summary>
		Call,

		/// <summary>An if field.</summary>
		If,

		/// <summary>An if not field.</summary>
		IfNot,

		/// <summary>An else field.</summary>
		Else,

		/// <summary>An elseif field.</summary>
		ElseIf,

		/// <summary>An elseif not field.</summary>
		ElseIfNot,

		/// <summary>An endif field.</summary>
		Endif,

		/// <summary>An endif eat next field.</summary>
		EndifEatNext,

		/// <summary>A custom defined field.</summary>
		Custom,
	}
}
