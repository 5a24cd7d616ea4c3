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
		[LocalizedDescription("Mentor")]
		Mentor,
		[LocalizedDescription("Worker")]
		Worker,
		[LocalizedDescription("Talent")]
		Talent,
		[LocalizedDescription("Support")]
		Support,
		[LocalizedDescription("Partner")]
		Partner,
		[LocalizedDescription("Other")]
		Other
	}
}
