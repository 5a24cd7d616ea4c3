using System.Drawing;

/// <summary>Rectangle helpers for drawing.</summary>
public class RectangleHelper
{
	/// <summary>
	/// The rectangle to hand to DrawRectangle so that the outline stays inside the given area
	/// (DrawRectangle covers one pixel more than the width and height).
	/// </summary>
	public static Rectangle ToDrawingRect(Rectangle area)
	{
		return new Rectangle(area.X, area.Y, area.Width - 1, area.Height - 1);
	}

	/// <summary>The border of a control's client area, as DrawRectangle needs it.</summary>
	public static Rectangle GetBorderRectangle(Rectangle clientArea)
	{
		return ToDrawingRect(clientArea);
	}
}
