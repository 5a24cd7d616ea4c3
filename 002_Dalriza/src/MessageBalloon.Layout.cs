using System;
using System.Drawing;

public partial class MessageBalloon
{
	/// <summary>
	/// Measures the font's average character and, in auto-adjust mode, sizes the balloon to its
	/// lines: each line wraps at CharsPerLine average characters, as OnPaint draws them.
	/// </summary>
	private void RecalcLayout()
	{
		SizeF autoScaleSize = System.Windows.Forms.Form.GetAutoScaleSize(Font);
		m_szAverageCharExtent = new Size((int)Math.Ceiling(autoScaleSize.Width), (int)Math.Ceiling(autoScaleSize.Height));
		if (!m_fAutoSize)
			return;

		int wrapWidth = m_szAverageCharExtent.Width * m_nMinWidth;
		float width = 0f;
		float height = m_szAverageCharExtent.Height / 2f;
		using (Graphics g = CreateGraphics())
		{
			foreach (string text in m_arrText)
			{
				SizeF size = g.MeasureString(text, Font, wrapWidth);
				width = Math.Max(width, size.Width);
				height += size.Height;
			}
		}
		Size = new Size((int)Math.Ceiling(width) + m_szAverageCharExtent.Width + m_nWidthOffset, (int)Math.Ceiling(height));
	}
}
