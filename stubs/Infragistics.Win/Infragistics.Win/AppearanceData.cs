// Stand-in for Infragistics.Win.AppearanceData (vendor base library, not in the tree): only the members this tree calls.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>Resolved appearance values handed to UI elements while they are drawn.</summary>
	public struct AppearanceData
	{
		private AppearancePropFlags setFlags;
		private Color backColor, backColorDisabled, borderColor, foreColor, foreColorDisabled;
		private HAlign textHAlign, imageHAlign;
		private VAlign textVAlign, imageVAlign;
		private FontData fontData;

		public Color BackColor { get { return backColor; } set { backColor = value; setFlags |= AppearancePropFlags.BackColor; } }
		public Color BackColorDisabled { get { return backColorDisabled; } set { backColorDisabled = value; setFlags |= AppearancePropFlags.BackColorDisabled; } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; setFlags |= AppearancePropFlags.BorderColor; } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; setFlags |= AppearancePropFlags.ForeColor; } }
		public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; setFlags |= AppearancePropFlags.ForeColorDisabled; } }
		public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; setFlags |= AppearancePropFlags.TextHAlign; } }
		public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; setFlags |= AppearancePropFlags.TextVAlign; } }
		public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; setFlags |= AppearancePropFlags.ImageHAlign; } }
		public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; setFlags |= AppearancePropFlags.ImageVAlign; } }

		private Color backColor2, borderColor3DBase;
		private GradientStyle backGradientStyle;
		private System.Windows.Forms.Cursor cursor;
		private Alpha themedElementAlpha;
		private object image;

		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; setFlags |= AppearancePropFlags.BackColor2; } }
		public Color BorderColor3DBase { get { return borderColor3DBase; } set { borderColor3DBase = value; setFlags |= AppearancePropFlags.BorderColor3DBase; } }
		public GradientStyle BackGradientStyle { get { return backGradientStyle; } set { backGradientStyle = value; setFlags |= AppearancePropFlags.BackGradientStyle; } }
		public System.Windows.Forms.Cursor Cursor { get { return cursor; } set { cursor = value; setFlags |= AppearancePropFlags.Cursor; } }
		public Alpha ThemedElementAlpha { get { return themedElementAlpha; } set { themedElementAlpha = value; setFlags |= AppearancePropFlags.ThemedElementAlpha; } }

		/// <summary>An <see cref="System.Drawing.Image"/> or an index into an image list.</summary>
		public object Image { get { return image; } set { image = value; setFlags |= AppearancePropFlags.Image; } }

		/// <summary>The image itself, looking an index up in the image list given.</summary>
		public Image GetImage(System.Windows.Forms.ImageList imageList)
		{
			if (image is Image)
				return (Image)image;
			if (image is int && imageList != null && (int)image >= 0 && (int)image < imageList.Images.Count)
				return imageList.Images[(int)image];
			return null;
		}

		public FontData FontData { get { if (fontData == null) fontData = new FontData(); return fontData; } }

		public bool HasPropertyBeenSet(AppearancePropFlags property)
		{
			if ((property & AppearancePropFlags.FontData) != 0 && fontData != null && fontData.NonDefaultSettings != 0)
				return true;
			return (setFlags & property) != 0;
		}

		/// <summary>The font these values give over a base font, or null when they set no font.</summary>
		public Font CreateFont(Font baseFont)
		{
			return fontData == null ? null : fontData.CreateFont(baseFont);
		}
	}
}
