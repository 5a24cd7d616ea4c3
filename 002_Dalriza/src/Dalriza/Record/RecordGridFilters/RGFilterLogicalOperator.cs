namespace Dalriza.Record.RecordGridFilters
{
	/// <summary>logical operator.</summary>
	/// <remarks>setting the logical operator to AND causes an "anding" with the previously defined parenthesized expression.
	/// setting the logical operator to OR causes an "oring" with the parenthesized expression.</remarks>
	public enum RGFilterLogicalOperator
	{
		/// <summary>
		/// And is 0, so an unset operator combines with the previous parenthesized expression by
		/// AND.
		/// </summary>
		And,
		Or,
	}
}
