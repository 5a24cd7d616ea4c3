/*
 * Two orientations for a springer, with Horizontal as the default 0.
 */
namespace Dalriza.Common.Layout
{
	/// <summary>Springer orientation.</summary>
	public enum SpringerOrientation
	{
		Horizontal = 0,
		Vertical = 1,
	}
}
