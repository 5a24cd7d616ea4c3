// Stand-in for Infragistics.Win.Appearance (vendor base library, not in the tree): only the members this tree calls.
using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>A set of colours, font, image and alignments; remembers which of them were set and tells its listeners of each change.</summary>
	[Serializable]
	public class Appearance : AppearanceBase
	{
		private AppearancePropFlags setFlags;
		private Color backColor, backColor2, backColorDisabled, borderColor, foreColor, foreColorDisabled;
		private object image;
		private HAlign textHAlign, imageHAlign;
		private VAlign textVAlign, imageVAlign;
		private readonly FontData fontData = new FontData();

		public Appearance() { fontData.SubObjectPropChanged += SubObjectPropChangeHandler; }

		public Appearance(string key) : this() { Key = key; }

		public string Key { get; set; }

		public Color BackColor { get { return backColor; } set { backColor = value; Mark(AppearancePropFlags.BackColor, !value.IsEmpty); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; Mark(AppearancePropFlags.BackColor2, !value.IsEmpty); } }
		public Color BackColorDisabled { get { return backColorDisabled; } set { backColorDisabled = value; Mark(AppearancePropFlags.BackColorDisabled, !value.IsEmpty); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; Mark(AppearancePropFlags.BorderColor, !value.IsEmpty); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; Mark(AppearancePropFlags.ForeColor, !value.IsEmpty); } }
		public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; Mark(AppearancePropFlags.ForeColorDisabled, !value.IsEmpty); } }

		/// <summary>An <see cref="System.Drawing.Image"/> or an index into the owner's image list.</summary>
		public object Image { get { return image; } set { image = value; Mark(AppearancePropFlags.Image, value != null); } }

		public Alpha ImageAlpha { get; set; }

		public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; Mark(AppearancePropFlags.TextHAlign, value != HAlign.Default); } }
		public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; Mark(AppearancePropFlags.TextVAlign, value != VAlign.Default); } }
		public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; Mark(AppearancePropFlags.ImageHAlign, value != HAlign.Default); } }
		public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; Mark(AppearancePropFlags.ImageVAlign, value != VAlign.Default); } }

		public string TextHAlignAsString { get { return textHAlign.ToString(); } set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }
		public string TextVAlignAsString { get { return textVAlign.ToString(); } set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }

		public FontData FontData { get { return fontData; } }

		public bool HasPropertyBeenSet(AppearancePropFlags property)
		{
			if ((property & AppearancePropFlags.FontData) != 0 && fontData.NonDefaultSettings != 0)
				return true;
			return (setFlags & property) != 0;
		}

		public void ResetBackColor() { BackColor = Color.Empty; }
		public void ResetForeColor() { ForeColor = Color.Empty; }
		public void ResetFontData() { fontData.Reset(); }

		/// <summary>Copies the properties set here that are still requested into the data, and takes them off the request.</summary>
		public override void MergeData(ref AppearanceData data, ref AppearancePropFlags requestedProps)
		{
			if ((requestedProps & AppearancePropFlags.BackColor) != 0 && HasPropertyBeenSet(AppearancePropFlags.BackColor)) { data.BackColor = backColor; requestedProps &= ~AppearancePropFlags.BackColor; }
			if ((requestedProps & AppearancePropFlags.BackColor2) != 0 && HasPropertyBeenSet(AppearancePropFlags.BackColor2)) { data.BackColor2 = backColor2; requestedProps &= ~AppearancePropFlags.BackColor2; }
			if ((requestedProps & AppearancePropFlags.BackColorDisabled) != 0 && HasPropertyBeenSet(AppearancePropFlags.BackColorDisabled)) { data.BackColorDisabled = backColorDisabled; requestedProps &= ~AppearancePropFlags.BackColorDisabled; }
			if ((requestedProps & AppearancePropFlags.BorderColor) != 0 && HasPropertyBeenSet(AppearancePropFlags.BorderColor)) { data.BorderColor = borderColor; requestedProps &= ~AppearancePropFlags.BorderColor; }
			if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && HasPropertyBeenSet(AppearancePropFlags.ForeColor)) { data.ForeColor = foreColor; requestedProps &= ~AppearancePropFlags.ForeColor; }
			if ((requestedProps & AppearancePropFlags.ForeColorDisabled) != 0 && HasPropertyBeenSet(AppearancePropFlags.ForeColorDisabled)) { data.ForeColorDisabled = foreColorDisabled; requestedProps &= ~AppearancePropFlags.ForeColorDisabled; }
			if ((requestedProps & AppearancePropFlags.Image) != 0 && HasPropertyBeenSet(AppearancePropFlags.Image)) { data.Image = image; requestedProps &= ~AppearancePropFlags.Image; }
		}

		private void Mark(AppearancePropFlags flag, bool set)
		{
			if (set) setFlags |= flag; else setFlags &= ~flag;
			NotifyPropChange(flag);
		}
	}
}
