using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The dialog a discussion of the contact form's discussions tab opens in (double click on its
/// row): it lists the discussion's fields and edits them in place.
/// </summary>
public class ItemDetailDialog : Form
{
	private readonly PropertyGrid fieldsGrid = new PropertyGrid();
	private readonly Button closeButton = new Button();

	public ItemDetailDialog(ContactDiscussion discussion)
	{
		fieldsGrid.Dock = DockStyle.Fill;
		fieldsGrid.ToolbarVisible = false;
		fieldsGrid.SelectedObject = discussion;
		closeButton.Dock = DockStyle.Bottom;
		closeButton.Text = "OK";
		closeButton.DialogResult = DialogResult.OK;
		Controls.Add(fieldsGrid);
		Controls.Add(closeButton);
		AcceptButton = closeButton;
		CancelButton = closeButton;
		ClientSize = new Size(400, 360);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		MinimizeBox = false;
		MaximizeBox = false;
	}
}
