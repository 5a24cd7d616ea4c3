using System;
using System.Windows.Forms;

/// <summary>
/// Edits the heading and the description of one row of a project's lists (issues, objectives,
/// stakeholders, priorities, strategies) opened from the project's detail pages (ProjectForms.cs).
/// The columns are the ones the tables' builders name.
/// </summary>
public class RecordTextDialog : Form
{
	private readonly string headingColumn;
	private readonly string descriptionColumn;
	private Label headingLabel;
	private TextBox headingText;
	private Label descriptionLabel;
	private TextBox descriptionText;
	private Button btnOK;
	private Button btnCancel;

	protected RecordTextDialog(string caption, string headingColumn, string descriptionColumn)
	{
		this.headingColumn = headingColumn;
		this.descriptionColumn = descriptionColumn;
		headingLabel = new Label();
		headingText = new TextBox();
		descriptionLabel = new Label();
		descriptionText = new TextBox();
		btnOK = new Button();
		btnCancel = new Button();
		headingLabel.Text = headingColumn;
		headingLabel.SetBounds(12, 12, 360, 16);
		headingText.SetBounds(12, 30, 360, 20);
		descriptionLabel.Text = descriptionColumn;
		descriptionLabel.SetBounds(12, 58, 360, 16);
		descriptionText.Multiline = true;
		descriptionText.ScrollBars = ScrollBars.Vertical;
		descriptionText.AcceptsReturn = true;
		descriptionText.SetBounds(12, 76, 360, 120);
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Text = "OK";
		btnOK.SetBounds(216, 206, 75, 23);
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Text = "Cancel";
		btnCancel.SetBounds(297, 206, 75, 23);
		AcceptButton = btnOK;
		CancelButton = btnCancel;
		Text = caption;
		ClientSize = new System.Drawing.Size(384, 241);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		Controls.Add(headingLabel);
		Controls.Add(headingText);
		Controls.Add(descriptionLabel);
		Controls.Add(descriptionText);
		Controls.Add(btnOK);
		Controls.Add(btnCancel);
	}

	public void PopulateFields(RecordBase record)
	{
		headingText.Text = Convert.ToString(record[headingColumn]);
		descriptionText.Text = Convert.ToString(record[descriptionColumn]);
	}

	public void ReadFields(RecordBase record)
	{
		record.BeginEdit();
		record[headingColumn] = headingText.Text;
		record[descriptionColumn] = descriptionText.Text;
		record.EndEdit(true);
	}
}

/// <summary>A project issue.</summary>
public class IssueDialog : RecordTextDialog
{
	public IssueDialog() : base("Issue", "Summary", "Description") { }
}

/// <summary>A project objective.</summary>
public class RequirementDialog : RecordTextDialog
{
	public RequirementDialog() : base("Objective", "Title", "Description") { }
}

/// <summary>A project stakeholder.</summary>
public class HeaderEditDialog : RecordTextDialog
{
	public HeaderEditDialog() : base("Stakeholder", "Title", "Description") { }
}

/// <summary>A project strategy.</summary>
public class StrategyEditDialog2 : RecordTextDialog
{
	public StrategyEditDialog2() : base("Strategy", "Title", "Description") { }
}

/// <summary>A project priority.</summary>
public class NoteEditDialog : RecordTextDialog
{
	public NoteEditDialog() : base("Priority", "Title", "Description") { }

	public void LoadNote(RecordBase record)
	{
		PopulateFields(record);
	}

	public void SaveNote(RecordBase record)
	{
		ReadFields(record);
	}
}
