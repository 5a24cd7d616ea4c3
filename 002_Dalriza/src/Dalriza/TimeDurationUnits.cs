namespace Dalriza
{
	/// <summary>Time duration units value.</summary>
	public enum TimeDurationUnits
	{
		/// <summary>
		/// Percentage sits beside the time units. It is not a length of time, so code that converts
		/// units needs a separate case for it.
		/// </summary>
		Minutes = 0,
		Hours = 1,
		Days = 2,
		Weeks = 3,
		Months = 4,
		Percentage = 5,
	}
}
