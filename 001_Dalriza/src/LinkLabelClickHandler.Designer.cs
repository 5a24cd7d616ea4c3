using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;

/// <summary>
/// The designer part of a getting started page: a formatted text with links over the whole page.
/// </summary>
public partial class LinkLabelClickHandler
{
	private System.ComponentModel.IContainer components;
	private UltraFormattedLinkLabel linkLabel;

	private void InitializeComponent()
	{
		this.linkLabel = new UltraFormattedLinkLabel();
		this.SuspendLayout();
		this.linkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.linkLabel.Location = new Point(4, 4);
		this.linkLabel.Size = new Size(792, 464);
		this.linkLabel.TabIndex = 0;
		this.linkLabel.TabStop = true;
		this.linkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.HandleLinkClicked);
		this.BackColor = SystemColors.Window;
		this.Controls.Add(this.linkLabel);
		this.Size = new Size(800, 472);
		this.ResumeLayout(false);
	}
}
