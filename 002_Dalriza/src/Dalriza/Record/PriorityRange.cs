namespace Dalriza.Record
{
	/// <summary>Priority ranges.</summary>
	public enum PriorityRange
	{
		/// <summary>"A" priority</summary>
		As = 0,
		/// <summary>"B" priority</summary>
		Bs = 1,
		/// <summary>"C" priority</summary>
		Cs = 2,
		/// <summary>"D" priority</summary>
		Ds = 3,
		/// <summary>None priority</summary>
		Unprioritized = 4,
		/// <summary>Put off until later</summary>
		Later = 5,
		/// <summary>To be reassessed</summary>
		Reassess = 6,
		/// <summary>Cancelled</summary>
		Cancelled = 7,
	}
}
