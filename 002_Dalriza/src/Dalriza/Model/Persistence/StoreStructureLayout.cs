namespace Dalriza.Model.Persistence
{
	public enum StoreStructureLayout : byte
	{
		/// <summary>
		/// The byte base keeps each value to one byte. Values run 0 to 3 implicitly.
		/// </summary>
		Fixed = 0,
		Variable,
		VariableNonDescribed,
		TwoLevel,
	}
}
