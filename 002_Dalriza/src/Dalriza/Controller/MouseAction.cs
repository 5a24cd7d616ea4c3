/*
 * Kinds of mouse input a controller receives, with values 0 to 5.
 */
namespace Dalriza.Controller
{
	public enum MouseAction
	{
		Down = 0,
		Move = 1,
		Up = 2,
		Wheel = 3,
		DoubleClick = 4,
		Leave = 5,
	}
}
