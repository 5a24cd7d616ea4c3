/*
 * Six states a data tip controller passes through, numbered 0 to 5.
 */
namespace Dalriza.Controller
{
	public enum DataTipControllerState
	{
		Ready = 0,
		PotentialHover = 1,
		DisplayingDataTip = 2,
		Popped = 3,
		ReshowAllowed = 4,
		PotentialReshow = 5,
	}
}
