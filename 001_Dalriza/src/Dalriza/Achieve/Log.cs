namespace Dalriza.Achieve
{
	/// <summary>
	/// LogFeature defines an enumeration of all logged features.
	/// </summary>
	public enum LogFeature
	{
		/// <summary>
		/// Members use implicit values, so BaseFeature is 0; add new features at the end to keep
		/// existing values.
		/// </summary>
		BaseFeature,
		TaskScheduling,
		TaskPrioritization,
		ResourceAllocation,
		ResourceReservation
	}

	/// <summary>
	/// LogModule defines an enumeration of all logged modules.
	/// </summary>
	public enum LogModule
	{
		/// <summary>
		/// Implicitly 0; it is the only module.
		/// </summary>
		TaskScheduler
	}
}
