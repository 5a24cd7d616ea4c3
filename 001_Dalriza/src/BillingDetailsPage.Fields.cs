using System;

// The designer fields of BillingDetailsPage that its code sets up and uses.
public partial class BillingDetailsPage
{
	private System.Windows.Forms.Label billingInformationLabel;
	private System.Windows.Forms.TextBox billingInformationTextBox;
	private System.Windows.Forms.Label companyLabel;
	private System.Windows.Forms.TextBox companyTextBox;
	private System.Windows.Forms.Label completedLabel;
	private System.Windows.Forms.TextBox completedTextBox;
	private System.Windows.Forms.Label createdLabel;
	private System.Windows.Forms.TextBox createdTextBox;
	private ActionTrackingBase descriptionEditor;
	private System.Windows.Forms.Label descriptionLabel;
	private System.Windows.Forms.Label mileageLabel;
	private System.Windows.Forms.TextBox mileageTextBox;
}
