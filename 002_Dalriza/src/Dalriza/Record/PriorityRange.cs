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
	}
}
