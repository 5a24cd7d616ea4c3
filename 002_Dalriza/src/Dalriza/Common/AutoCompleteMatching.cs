namespace Dalriza.Common
{
	/// <summary>Automatically complete matching.</summary>
	public enum AutoCompleteMatching
	{
		/// <summary>
		/// StartsWith is 0, so it is the value of an unset field.
		/// </summary>
		StartsWith = 0,
		Contains = 1,
	}
}
