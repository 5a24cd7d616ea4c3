/*
 * Lists the kinds of change an outline reports, including a full Reset.
 */
namespace Dalriza.Achieve.Outline
{
	#region OutlineChangeType enumeration

	public enum OutlineChangeType
	{
		NodeAdded,
		NodeDeleted,
		NodeChanged,
		Reset,
	}

	#endregion
}
