using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The filter dialog of the notes window: the text a note's title must contain, and whether the
/// note's text is searched too.
/// </summary>
public class FilterDialog2 : Form
{
	private readonly TextBox filterTextBox = new TextBox();
	private readonly CheckBox includeNoteTextCheckBox = new CheckBox();
	private readonly Button okButton = new Button();
	private readonly Button cancelButton = new Button();

	public FilterDialog2()
	{
		filterTextBox.SetBounds(8, 8, 280, 20);
		includeNoteTextCheckBox.SetBounds(8, 36, 280, 20);
		includeNoteTextCheckBox.Text = "Search the note text too";
		okButton.SetBounds(132, 68, 75, 23);
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		cancelButton.SetBounds(213, 68, 75, 23);
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		Controls.AddRange(new Control[] { filterTextBox, includeNoteTextCheckBox, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new Size(296, 99);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MinimizeBox = false;
		MaximizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
	}

	public void LoadFilter(NoteFilter filter)
	{
		filterTextBox.Text = filter.Text;
		includeNoteTextCheckBox.Checked = filter.IncludeNoteText;
	}

	public void SaveFilter(NoteFilter filter)
	{
		filter.Text = filterTextBox.Text;
		filter.IncludeNoteText = includeNoteTextCheckBox.Checked;
	}
}
