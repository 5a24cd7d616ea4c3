/*
 * Gives this partial class a method matching the Infragistics formatted link label's link-clicked
 * event signature.
 */
using Infragistics.Win.FormattedLinkLabel;


public partial class LinkLabelClickHandler : WizardForm.WizardFormAccessor
{
	private void HandleLinkClicked(object sender, LinkClickedEventArgs e)
	{
	}
}
