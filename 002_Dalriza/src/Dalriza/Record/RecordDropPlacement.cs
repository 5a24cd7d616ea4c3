namespace Dalriza.Record
{
	/// <summary>Record drop placement.</summary>
	public enum RecordDropPlacement
	{
		/// <summary>
		/// Before 0, Child 1 and After 2 match the ActionsRecordDrop commands.
		/// </summary>
		Before = 0,
		Child = 1,
		After = 2,
		}
}
