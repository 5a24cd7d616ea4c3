/*
 * Comparison operators for grid filters, numbered implicitly from Equals as 0 to Custom as 16.
 */
namespace Dalriza.Record.RecordGridFilters
{
	/// <summary>comparison operator.</summary>
	public enum RGFilterComparisonOperator
	{
		Equals,
		NotEquals,
		LessThan,
		LessThanOrEqualTo,
		GreaterThan,
		GreaterThanOrEqualTo,
		Like,
		Match,
		NotLike,
		DoesNotMatch,
		StartsWith,
		DoesNotStartWith,
		EndsWith,
		DoesNotEndWith,
		Contains,
		DoesNotContain,
		Custom,
	}
}
