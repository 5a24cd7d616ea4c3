namespace Dalriza.Achieve
{
	/// <summary>
	/// TeamRoleType defines an enumeration of all team role types.
	/// </summary>
	public enum TeamRoleType
	{
		/// <summary>
		/// Each ViewFilter string is the label that goes with its member. Values are implicit, from
		/// Mentor = 0 to Other = 5.
		/// </summary>
		[ViewFilter("Mentor")]
		Mentor,
		[ViewFilter("Worker")]
		Worker,
		[ViewFilter("Talent")]
		Talent,
		[ViewFilter("Support")]
		Support,
		[ViewFilter("Partner")]
		Partner,
		[ViewFilter("Other")]
		Other
	}
}
