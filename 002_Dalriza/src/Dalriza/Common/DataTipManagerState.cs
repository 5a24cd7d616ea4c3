/*
 * Six states for showing and reshowing a data tip, numbered 0 to 5.
 */
namespace Dalriza.Common
{
	public enum DataTipManagerState
	{
		Ready = 0,
		Hovering = 1,
		DisplayDataTip = 2,
		Popped = 3,
		ReshowAllowed = 4,
		PotentialReshow = 5,
	}
}
