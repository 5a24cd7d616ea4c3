/*
 * Builds a form holding one formatted link label, anchored on all sides so it stretches with the
 * 800 by 472 window.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;

public class FormattedLinkForm : WizardForm.WizardFormAccessor {
	private IContainer components;
	private UltraFormattedLinkLabel linkLabel;

	public FormattedLinkForm() {
		components = null;
		SyncItemRecord.Initialize();
		InitializeComponent();
	}
	/// <summary>
	/// Releases the component container only when on is true and the container exists.
	/// </summary>
	protected override void Dispose(bool on) {
		if (on &&
			!object.ReferenceEquals(components, null)) {
			components.Dispose();
		}
		base.Dispose(on);
	}
	private void InitializeComponent() {
		linkLabel = new UltraFormattedLinkLabel();
		SuspendLayout();

		linkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		linkLabel.Location = new Point(4, 4);
		linkLabel.Name = StringDecoder.DecodeString("7\n(50?9.\u0016;8?6");
		linkLabel.Size = new Size(792, 464);
		StatusBarHelper.SetStatusBarText(linkLabel, StringDecoder.DecodeString(""));
		linkLabel.TabIndex = 0;
		linkLabel.TabStop = true;
		linkLabel.Value = StringDecoder.DecodeString("");
		BackColor = SystemColors.Window;
		Controls.Add(linkLabel);
		Name = StringDecoder.DecodeString("\u001D\t\0\u0005\n(50?9.)\n;=?");
		Size = new Size(800, 472);

		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));

		ResumeLayout(false);
	}
}
