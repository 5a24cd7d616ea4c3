/*
 * Lays out a formatted link label inset four pixels on each side (800x472 control, 792x464 label)
 * and anchored to resize with it.
 */
using Infragistics.Win.FormattedLinkLabel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class FormattedLinkView : Forms2.DisposableBase
{
	protected override void Dispose(bool on)
	{
		// Designer components are released only when disposing explicitly.
		if (on && components != null)
		{
			components.Dispose();
		}
		base.Dispose(on);
	}

	private void InitializeComponent()
	{
		formattedLinkLabel = new UltraFormattedLinkLabel();
		SuspendLayout();
		formattedLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		formattedLinkLabel.Location = new Point(4, 4);
		formattedLinkLabel.Name = StringDecoder.DecodeString("7\n(50?9.\u0016;8?6");
		formattedLinkLabel.Size = new Size(792, 464);
		StatusBarHelper.SetStatusBarText((Component)formattedLinkLabel, StringDecoder.DecodeString(""));
		formattedLinkLabel.TabIndex = 0;
		formattedLinkLabel.TabStop = true;
		((UltraFormattedTextEditorBase)formattedLinkLabel).Value = StringDecoder.DecodeString("");
		BackColor = SystemColors.Window;
		Controls.Add(formattedLinkLabel);
		Name = StringDecoder.DecodeString("\u001D\t\0\u0005\n(50?9.)\n;=?");
		Size = new Size(800, 472);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		ResumeLayout(false);
	}
}
