using System.Windows.Forms;

/// <summary>
/// The dialog that edits one contact of a project (its name and association), opened from the
/// contacts page of the project form (RecordGridForm).
/// </summary>
public class RecordEditDialog3 : GoalPlanItemDialog
{
	private TextBox nameBox = new TextBox();
	private TextBox associationBox = new TextBox();

	public RecordEditDialog3()
	{
		AddRow("Name", nameBox, 20);
		AddRow("Association", associationBox, 20);
	}

	/// <summary>Shows the project contact's values.</summary>
	public void LoadRecord(ProjectContact contact)
	{
		Text = contact.Name;
		nameBox.Text = contact.Name;
		associationBox.Text = contact.Association;
	}

	/// <summary>Writes the edited values into the project contact.</summary>
	public void SaveRecord(ProjectContact contact)
	{
		contact.Name = nameBox.Text;
		contact.Association = associationBox.Text;
	}
}
