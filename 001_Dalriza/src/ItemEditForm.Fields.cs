// The controls of the time chart item page that InitializeComponent (ItemEditForm.cs) creates
// but no file declares.
public partial class ItemEditForm
{
	private System.Windows.Forms.Label nameLabel;
	private System.Windows.Forms.TextBox nameTextBox;
	private System.Windows.Forms.Label descriptionLabel;
	private ActionTrackingBase descriptionEditor;
}
