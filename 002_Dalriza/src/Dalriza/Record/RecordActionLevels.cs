namespace Dalriza.Record
{
	/// <summary>Level of record action impact level.</summary>
	public enum RecordActionLevels
	{
		/// <summary>Non-impact (does not affect an item).</summary>
		NonUpdateRecordChange = 0,

		/// <summary>Affects an item's values.</summary>
		UpdateRecordChange = 10,

		/// <summary>Affects an item's structure.</summary>
		StructuralRecordChange = 100,
	}
}
