namespace Dalriza.Model.Persistence
{
	public enum StoreStructureLayout : byte
	{
		/// <summary>
		/// The byte base keeps each value to one byte. Values run 0 to 2 implicitly.
		/// </summary>
		Fixed = 0,
		Variable,
		VariableNonDescribed,
	}
}
