/*
 * What caused edit mode to start: mouse, keyboard or another cause.
 */
namespace Dalriza.Controller
{
	public enum EnterEditModeReason
	{
		Mouse = 0,
		Keyboard = 1,
		Other = 2,
	}
}
