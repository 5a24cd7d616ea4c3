/*
 * Completion state, where Unspecified as 0 is the default value.
 */
namespace Dalriza.WeekView
{
	public enum CompletionState
	{
		Unspecified = 0,
		Completed = 1,
		NotCompleted = 2,
	}
}
