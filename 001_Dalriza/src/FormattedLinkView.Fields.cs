using Infragistics.Win.FormattedLinkLabel;

/// <summary>The panel's lost designer part: its link label and the constructor that builds it.</summary>
public partial class FormattedLinkView
{
	private UltraFormattedLinkLabel formattedLinkLabel;

	public FormattedLinkView()
	{
		InitializeComponent();
	}
}
