using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

/// <summary>
/// The button over a grid view that names the selected master record; clicking it drops down the
/// master list (the popup container's control) under the button.
/// </summary>
public class MasterDropDownButton : UltraButton
{
	private ToolStripDropDown dropDown;

	public MasterDropDownButton()
	{
		FlatStyle = FlatStyle.Flat;
		FlatAppearance.BorderSize = 0;
	}

	/// <summary>The container whose control the button drops down.</summary>
	public UltraPopupControlContainer PopupItemProvider { get; set; }

	/// <summary>The key the button's drop-down is known by.</summary>
	public string PopupItemKey { get; set; }

	public SplitButtonDisplayStyle Style { get; set; }

	public UIElementButtonStyle ButtonStyle { get; set; }

	public bool SupportThemes { get; set; }

	/// <summary>Whether the button draws with the system's themes (SupportThemes, by its other name).</summary>
	public DefaultableBoolean UseOsThemes
	{
		get { return SupportThemes ? DefaultableBoolean.True : DefaultableBoolean.False; }
		set { SupportThemes = value != DefaultableBoolean.False; }
	}

	public bool WrapText { get; set; } = true;

	protected override void OnClick(EventArgs e)
	{
		base.OnClick(e);
		ShowDropDown();
	}

	/// <summary>Drops the popup container's control down under the button.</summary>
	public void ShowDropDown()
	{
		Control popup = PopupItemProvider != null ? PopupItemProvider.PopupControl : null;
		if (popup == null)
			return;
		if (dropDown == null)
		{
			dropDown = new ToolStripDropDown();
			dropDown.Padding = Padding.Empty;
		}
		if (dropDown.Items.Count == 0 || ((ToolStripControlHost)dropDown.Items[0]).Control != popup)
		{
			dropDown.Items.Clear();
			ToolStripControlHost host = new ToolStripControlHost(popup);
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			dropDown.Items.Add(host);
		}
		dropDown.Show(this, new Point(0, Height));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && dropDown != null)
		{
			dropDown.Dispose();
			dropDown = null;
		}
		base.Dispose(disposing);
	}
}
