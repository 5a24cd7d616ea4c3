namespace Dalriza
{
	/// <summary>Orientation of a separator bar.</summary>
	public enum SeparatorBarOrientation
	{
		/// <summary>
		/// Horizontal is 0, so an unset field of this type reads as Horizontal.
		/// </summary>
		Horizontal = 0,
		Vertical = 1,
	}

}
