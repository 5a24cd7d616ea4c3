using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The filter dialog of the links and files window: the text a link's title or location must
/// contain, and whether closed files are hidden.
/// </summary>
public class FilterEditorDialog : Form
{
	private readonly TextBox quickFilterTextBox = new TextBox();
	private readonly CheckBox hideClosedCheckBox = new CheckBox();
	private readonly Button okButton = new Button();
	private readonly Button cancelButton = new Button();

	public FilterEditorDialog()
	{
		quickFilterTextBox.SetBounds(8, 8, 280, 20);
		hideClosedCheckBox.SetBounds(8, 36, 280, 20);
		hideClosedCheckBox.Text = "Hide closed files";
		okButton.SetBounds(132, 68, 75, 23);
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		cancelButton.SetBounds(213, 68, 75, 23);
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		Controls.AddRange(new Control[] { quickFilterTextBox, hideClosedCheckBox, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new Size(296, 99);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MinimizeBox = false;
		MaximizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
	}

	public void LoadFilter(FileItemFilter filter)
	{
		quickFilterTextBox.Text = filter.GetQuickFilterText();
		hideClosedCheckBox.Checked = filter.HideClosedFiles();
	}

	public void SaveFilter(FileItemFilter filter)
	{
		filter.SetQuickFilterText(quickFilterTextBox.Text);
		filter.SetHideClosedFiles(hideClosedCheckBox.Checked);
	}
}
