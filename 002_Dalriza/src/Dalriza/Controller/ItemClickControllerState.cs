/*
 * Four click-tracking states, with PotentialDoubleClick following a completed click.
 */
namespace Dalriza.Controller
{
	public enum ItemClickControllerState
	{
		Ready = 0,
		PotentialClick = 1,
		Clicked = 2,
		PotentialDoubleClick = 3,
	}
}
