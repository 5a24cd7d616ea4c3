/// <summary>The controls of the getting started page with the feature list (laid out by its InitializeComponent).</summary>
public partial class FeatureListPanel
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.CheckBox OptionCheckBox11;
	private System.Windows.Forms.CheckBox OptionCheckBox12;
	private System.Windows.Forms.CheckBox OptionCheckBox13;
	private System.Windows.Forms.CheckBox OptionCheckBox14;
	private System.Windows.Forms.CheckBox OptionCheckBox15;
	private System.Windows.Forms.CheckBox OptionCheckBox16;
	private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel formattedTextView;
	private System.Windows.Forms.Label captionLabel;
}
