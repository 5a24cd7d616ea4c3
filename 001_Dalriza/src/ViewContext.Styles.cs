using System.Drawing;
using System.Windows.Forms;

/// <summary>The visual style the views of the model give their parts.</summary>
public partial class ViewContext
{
	private ViewStyleSet styleSet;

	public ViewStyleSet StyleSet
	{
		get
		{
			if (styleSet == null)
				styleSet = new ViewStyleSet();
			return styleSet;
		}
	}
}

/// <summary>The colours of the views' parts.</summary>
public partial class ViewStyleSet
{
	/// <summary>Colours a header row: a dark back, its labels in light text.</summary>
	public void ApplyToHeader(Control header)
	{
		header.BackColor = SystemColors.ControlDark;
		foreach (Control child in header.Controls)
		{
			if (child is Label)
				child.ForeColor = SystemColors.ControlLightLight;
		}
	}
}
