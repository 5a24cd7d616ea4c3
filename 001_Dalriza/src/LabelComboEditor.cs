using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

/// <summary>
/// A list of labels, each a text with the value it stands for, drawn in its colours; the value of
/// the chosen label is SelectedLabelValue. Further values a label stands for (synonyms) are kept
/// with it (its Tag).
/// </summary>
public class LabelComboEditor : UltraComboEditor
{
	public ValueListItem AddLabel(string text, object value, Color foreColor)
	{
		ValueListItem item = Items.Add(value, text);
		item.Appearance.ForeColor = foreColor;
		return item;
	}

	public ValueListItem AddLabel(string text, object value, Color foreColor, Color backColor, HatchStyle hatchStyle)
	{
		ValueListItem item = AddLabel(text, value, foreColor);
		item.Appearance.BackColor = backColor;
		return item;
	}

	/// <summary>A label for the value, keeping the further values it stands for.</summary>
	public ValueListItem AddLabel(string text, object value, params object[] synonyms)
	{
		ValueListItem item = Items.Add(value, text);
		item.Tag = synonyms;
		return item;
	}

	/// <summary>The value of the chosen label, or null.</summary>
	public object SelectedLabelValue
	{
		get { return SelectedItem is ValueListItem ? Value : null; }
	}
}
